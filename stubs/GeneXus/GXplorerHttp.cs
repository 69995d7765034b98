// Stand-in for the generated programs' runtime: the HTTP request and response of a web procedure
// and the file object, as the query viewer's services (parts 006-008) call them.
using System;
using System.IO;
using System.Web;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public class GxFile
	{
		public GxFile(string baseDirectory) { }
	}
}

namespace GeneXus.Http.Server
{
	public class GxHttpRequest
	{
		public GxHttpRequest(IGxContext context) { }
	}

	public class GxHttpResponse
	{
		public GxHttpResponse(IGxContext context) { }
	}
}
