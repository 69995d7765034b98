using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_Parameter : GxUserType
	{
		public Sdtgxpl_Parameter( ) { }
		public Sdtgxpl_Parameter( IGxContext context ) { this.context = context; }
	}
}
