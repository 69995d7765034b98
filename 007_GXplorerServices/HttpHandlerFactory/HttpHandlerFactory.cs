using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Web;

namespace GXplorer.Services
{
	/// <summary>
	/// Serves the query viewer's services: the web.config of an application registers it for
	/// "agxpl_*.aspx", and a request for agxpl_NAME.aspx is answered by the handler class
	/// GXplorer.Services.agxpl_NAME, from the assemblies already loaded or from
	/// GXplorer.Services.dll in the application's bin folder. A name with no such handler is not
	/// found (404).
	/// </summary>
	public class HttpHandlerFactory : IHttpHandlerFactory
	{
		const string SERVICES_NSPACE = "GXplorer.Services";

		static Dictionary<string, Type> s_LoadedTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

		public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
		{
			string fileName = Path.GetFileNameWithoutExtension(url.Substring(url.LastIndexOf('/') + 1));
			Type type;
			lock (s_LoadedTypes)
			{
				if (!s_LoadedTypes.TryGetValue(fileName, out type))
				{
					type = FindType(SERVICES_NSPACE + "." + fileName.ToLowerInvariant());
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

		static Type FindType(string typeName)
		{
			foreach (Assembly item in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = item.GetType(typeName, false, true);
				if (t != null && typeof(IHttpHandler).IsAssignableFrom(t))
					return t;
			}
			string searchPath = AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory;
			string filePath = Path.Combine(searchPath, SERVICES_NSPACE + ".dll");
			if (!File.Exists(filePath))
				return null;
			Type found = Assembly.LoadFrom(filePath).GetType(typeName, false, true);
			return found != null && typeof(IHttpHandler).IsAssignableFrom(found) ? found : null;
		}
	}
}
