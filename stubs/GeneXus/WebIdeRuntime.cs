using System.Web;

// Stand-in for the generated programs' runtime: the members the web IDE's web form handler (005
// agetwebformservice) calls beyond the others: the ASP.NET response a program writes to.
namespace GeneXus.Http.Server
{
	public partial class GxHttpResponse
	{
		/// <summary>The current request's ASP.NET response (null outside a request).</summary>
		public HttpResponse Response
		{
			get { return HttpContext.Current == null ? null : HttpContext.Current.Response; }
		}
	}
}
