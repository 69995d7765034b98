using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_Axis : GxUserType
	{
		public Sdtgxpl_Axis( ) { }
		public Sdtgxpl_Axis( IGxContext context ) { this.context = context; }
	}
}
