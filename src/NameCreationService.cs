using System;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;


namespace Elsanex{
	/// 
	/// Summary description for NameCreationService.
	/// 
	class NameCreationService : INameCreationService{
     
		public string CreateName(IContainer container, Type dataType){
			return dataType.Name;
		}
     
		public void ValidateName(string name){
		}
     
		public bool IsValidName(string name)
		{
			return true;
		}
	}
}
