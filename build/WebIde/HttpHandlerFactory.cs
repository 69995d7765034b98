using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Web;

namespace GeneXus.Programs
{
	/// <summary>
	/// Serves the web IDE's generated programs as the query viewer's site serves its services: the site's
	/// web.config registers it for "*.aspx" and "*.ashx", and a request for NAME.aspx is answered by the handler
	/// class GeneXus.Programs.NAME (the generated names are lower case). A name with no such handler is not
	/// found (404).
	/// </summary>
	public class HttpHandlerFactory : IHttpHandlerFactory
	{
		const string PROGRAMS_NSPACE = "GeneXus.Programs";

		static Dictionary<string, Type> s_LoadedTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

		public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
		{
			string fileName = Path.GetFileNameWithoutExtension(url.Substring(url.LastIndexOf('/') + 1));
			Type type;
			lock (s_LoadedTypes)
			{
				if (!s_LoadedTypes.TryGetValue(fileName, out type))
				{
					type = typeof(HttpHandlerFactory).Assembly.GetType(PROGRAMS_NSPACE + "." + fileName.ToLowerInvariant(), false, true);
					if (type != null && !typeof(IHttpHandler).IsAssignableFrom(type))
						type = null;
					if (type != null)
						s_LoadedTypes[fileName] = type;
				}
			}
			if (type == null)
				throw new HttpException(404, "Not found: " + url);
			return (IHttpHandler)Activator.CreateInstance(type);
		}

		public void ReleaseHandler(IHttpHandler handler)
		{
		}
	}
}
