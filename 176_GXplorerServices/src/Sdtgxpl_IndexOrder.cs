using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_IndexOrder : GxUserType
	{
		public Sdtgxpl_IndexOrder( ) { }
		public Sdtgxpl_IndexOrder( IGxContext context ) { this.context = context; }
	}
}
