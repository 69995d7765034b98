using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_URI : GxUserType
	{
		public Sdtgxpl_URI( ) { }
		public Sdtgxpl_URI( IGxContext context ) { this.context = context; }
	}
}
