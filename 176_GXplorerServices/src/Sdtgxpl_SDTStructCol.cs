using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_SDTStructCol : GxUserType
	{
		public Sdtgxpl_SDTStructCol( ) { }
		public Sdtgxpl_SDTStructCol( IGxContext context ) { this.context = context; }
	}
}
