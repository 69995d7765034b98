using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_Field_Order : GxUserType
	{
		public Sdtgxpl_Field_Order( ) { }
		public Sdtgxpl_Field_Order( IGxContext context ) { this.context = context; }
	}
}
