using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_ConnectionInfo : GxUserType
	{
		public Sdtgxpl_ConnectionInfo( ) { }
		public Sdtgxpl_ConnectionInfo( IGxContext context ) { this.context = context; }
	}
}
