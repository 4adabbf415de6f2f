/*
 * CreateName returns the type name, appending 1, 2 and so on until no component in the container
 * has that name. Every name is accepted as valid.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;


namespace Elsanex{
	/// 
	/// Summary description for NameCreationService.
	/// 
	class NameCreationService : INameCreationService{
     
		public string CreateName(IContainer container, Type dataType){
			string name = dataType.Name;
			int i = 1;
			while (container != null && container.Components[name] != null){
				name = dataType.Name + i;
				i++;
			}
			return name;
		}
     
		public void ValidateName(string name){
		}
     
		public bool IsValidName(string name)
		{
			return true;
		}
	}
}
