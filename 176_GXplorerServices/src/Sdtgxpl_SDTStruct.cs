using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_SDTStruct : GxUserType
	{
		public Sdtgxpl_SDTStruct( ) { }
		public Sdtgxpl_SDTStruct( IGxContext context ) { this.context = context; }
	}
}
