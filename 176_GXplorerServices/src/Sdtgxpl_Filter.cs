using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_Filter : GxUserType
	{
		public Sdtgxpl_Filter( ) { }
		public Sdtgxpl_Filter( IGxContext context ) { this.context = context; }
	}
}
