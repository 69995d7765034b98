using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>The external object gxpl_URI: decodes the URI-encoded values the client posts.</summary>
	[Serializable]
	public class Sdtgxpl_URI : GxUserType
	{
		public Sdtgxpl_URI( )
		{
		}

		public Sdtgxpl_URI( IGxContext context )
		{
			this.context = context;
		}

		public string decode( string value )
		{
			return Uri.UnescapeDataString(value ?? "");
		}
	}
}
