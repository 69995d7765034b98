// Stand-in for the generated programs' runtime: what the web IDE's upload handler (131 auploadrequest) and history
// grid (010 ahistorygridloader) use beyond the others: the ASP.NET request whose files the upload saves, a time's
// conversion from a named time zone, and namespaces opened with using directives that nothing is called from
// (empty markers so the directives resolve, as Namespaces.cs does for the others).
using System;

namespace GeneXus.Http.Server
{
	public partial class GxHttpRequest
	{
		/// <summary>The ASP.NET request (null outside a request).</summary>
		public System.Web.HttpRequest Request
		{
			get { return request; }
		}
	}
}

namespace GeneXus.Utils
{
	public partial class DateTimeUtil
	{
		/// <summary>
		/// The time DATE of the time zone named (e.g. "Etc/UTC") as a time of the program's time zone (here the
		/// server's: the context holds no client's time zone).
		/// </summary>
		public static DateTime FromTimeZone(DateTime date, string timeZone, GeneXus.Application.IGxContext context)
		{
			if (date == DateTime.MinValue)
				return date;
			TimeZoneInfo from = TimeZoneInfo.FindSystemTimeZoneById(timeZone);
			return TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(date, DateTimeKind.Unspecified), from, TimeZoneInfo.Local);
		}
	}
}

namespace GeneXus.Web.Security.OpenIDConnect { internal static class NamespaceMarker { } }
namespace GeneXus.WebSocket { internal static class NamespaceMarker { } }
namespace GeneXus.WebSocket.Actions { internal static class NamespaceMarker { } }
