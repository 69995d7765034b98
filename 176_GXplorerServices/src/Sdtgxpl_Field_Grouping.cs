using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_Field_Grouping : GxUserType
	{
		public Sdtgxpl_Field_Grouping( ) { }
		public Sdtgxpl_Field_Grouping( IGxContext context ) { this.context = context; }
	}
}
