using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_SDTColPointer : GxUserType
	{
		public Sdtgxpl_SDTColPointer( ) { }
		public Sdtgxpl_SDTColPointer( IGxContext context ) { this.context = context; }
	}
}
