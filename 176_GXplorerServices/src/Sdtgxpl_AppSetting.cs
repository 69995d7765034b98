using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_AppSetting : GxUserType
	{
		public Sdtgxpl_AppSetting( ) { }
		public Sdtgxpl_AppSetting( IGxContext context ) { this.context = context; }
	}
}
