using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_ObjectInfo : GxUserType
	{
		public Sdtgxpl_ObjectInfo( ) { }
		public Sdtgxpl_ObjectInfo( IGxContext context ) { this.context = context; }
	}
}
