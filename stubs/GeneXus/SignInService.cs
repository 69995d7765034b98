// Stand-in for the outside sign-in service that the web IDE asks who a token belongs to (the web
// service gxpws001 of the vendor's user site, which can't be had here) and for the runtime's web service
// locations. The service answers no user for every token, so a secure server lets no one in through it.
using GeneXus.Application;

namespace GeneXus.Utils
{
	/// <summary>Where a web service is called: the flags the programs set on it.</summary>
	public class GxLocation
	{
		public string Name { get; set; } = "";
		public short Secure { get; set; }
		public short CancelOnError { get; set; }
	}

	public static class SoapParm
	{
		/// <summary>The location of the named web service.</summary>
		public static GxLocation getlocation(IGxContext context, string name)
		{
			return new GxLocation { Name = name };
		}
	}
}

namespace GeneXus.Programs
{
	/// <summary>The client of the sign-in service gxpws001: the user of a token, as XML (USERLOGIN).</summary>
	public class Sdtgxpws001
	{
		public Sdtgxpws001(IGxContext context)
		{
		}

		/// <summary>The service's answer for the token: none here (no USERLOGIN), i.e. no user.</summary>
		public string execute(string token)
		{
			return "";
		}
	}
}
