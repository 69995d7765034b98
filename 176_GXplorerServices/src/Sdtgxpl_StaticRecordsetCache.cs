using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_StaticRecordsetCache : GxUserType
	{
		public Sdtgxpl_StaticRecordsetCache( ) { }
		public Sdtgxpl_StaticRecordsetCache( IGxContext context ) { this.context = context; }
	}
}
