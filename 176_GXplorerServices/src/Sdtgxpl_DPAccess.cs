using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_DPAccess : GxUserType
	{
		public Sdtgxpl_DPAccess( ) { }
		public Sdtgxpl_DPAccess( IGxContext context ) { this.context = context; }
	}
}
