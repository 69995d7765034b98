using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_QueryInfo : GxUserType
	{
		public Sdtgxpl_QueryInfo( ) { }
		public Sdtgxpl_QueryInfo( IGxContext context ) { this.context = context; }
	}
}
