using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_SpecialFieldsInfo : GxUserType
	{
		public Sdtgxpl_SpecialFieldsInfo( ) { }
		public Sdtgxpl_SpecialFieldsInfo( IGxContext context ) { this.context = context; }
	}
}
