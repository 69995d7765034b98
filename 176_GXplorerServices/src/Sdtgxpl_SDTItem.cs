using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_SDTItem : GxUserType
	{
		public Sdtgxpl_SDTItem( ) { }
		public Sdtgxpl_SDTItem( IGxContext context ) { this.context = context; }
	}
}
