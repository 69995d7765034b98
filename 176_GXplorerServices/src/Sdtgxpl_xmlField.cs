using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_xmlField : GxUserType
	{
		public Sdtgxpl_xmlField( ) { }
		public Sdtgxpl_xmlField( IGxContext context ) { this.context = context; }
	}
}
