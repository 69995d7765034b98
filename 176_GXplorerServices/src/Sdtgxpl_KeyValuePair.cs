using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	[Serializable]
	public class Sdtgxpl_KeyValuePair : GxUserType
	{
		public Sdtgxpl_KeyValuePair( ) { }
		public Sdtgxpl_KeyValuePair( IGxContext context ) { this.context = context; }
	}
}
