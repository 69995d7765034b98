using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_Field : GxUserType
	{
		public Sdtgxpl_Field( ) { }
		public Sdtgxpl_Field( IGxContext context ) { this.context = context; }
	}
}
