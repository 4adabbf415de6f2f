#pragma warning disable 108
#pragma warning restore 108
namespace Elsanex
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Utilities;
	using DataBaseControlers;

	
	public partial class BrowseSearchChekF9 : Amin8Form
	{
		
		
		
		
		
		
		
		
		
		
		
		

		
		
		
		
		

		
		
		
		
		

	}

}
