using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_DataproviderInfo : GxUserType
	{
		public Sdtgxpl_DataproviderInfo( ) { }
		public Sdtgxpl_DataproviderInfo( IGxContext context ) { this.context = context; }
	}
}
