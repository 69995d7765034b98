using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_ChartFormat : GxUserType
	{
		public Sdtgxpl_ChartFormat( ) { }
		public Sdtgxpl_ChartFormat( IGxContext context ) { this.context = context; }
	}
}
