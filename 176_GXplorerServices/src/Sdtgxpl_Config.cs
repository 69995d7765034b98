using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_Config : GxUserType
	{
		public Sdtgxpl_Config( ) { }
		public Sdtgxpl_Config( IGxContext context ) { this.context = context; }
	}
}
