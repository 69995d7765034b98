/*
 * Maps a request URL to a handler by the bare file name of its last path segment, looking for a
 * type named after the namespace plus that name in lower case. It checks a static cache first,
 * then loaded assemblies whose name ends with the file name, then a DLL in the private bin search
 * path. Found types are cached and a new instance serves each request. Otherwise any exception is
 * swallowed and the URL is compiled as an ordinary page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Web.UI;
using System.Web;

namespace PelnoDor.Programs
{
	public class WFHttpHandlerFactory : IHttpHandlerFactory
	{
		const string PELNODOR_NSPACE = "PelnoDor.Programs";

		static Dictionary<string, Type> s_LoadedTypes = new Dictionary<string, Type>();

		public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
		{
			string fileName = url.Substring(url.LastIndexOf('/') + 1);
			// For "/app/Report.aspx" the segment "Report.aspx" becomes "Report".
			fileName = fileName.Substring(0, fileName.LastIndexOf('.'));
			Type type = null;

			//First : try to get in the current appdomain
			try
			{
				lock (s_LoadedTypes)
				{
					s_LoadedTypes.TryGetValue(fileName, out type);
				}
				if (type == null)
				{
					foreach (Assembly item in AppDomain.CurrentDomain.GetAssemblies())
					{
						if (item.GetName().Name.EndsWith(fileName, StringComparison.InvariantCultureIgnoreCase))
						{
							// Stops at the first matching assembly even if it holds no such type,
							// e.g. "PelnoDor.Programs.report".
							type = item.GetType(PELNODOR_NSPACE + "." + fileName.ToLower());
							break;
						}
					}
					// Rejecting invalid file-name characters keeps the name from steering path
					// building beyond the search directory.
					if (type == null && fileName.Length > 0 && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
					{
						string searchPath = AppDomain.CurrentDomain.RelativeSearchPath;
						string filePath = Path.Combine(searchPath, fileName + ".dll");
						if (!File.Exists(filePath))
						{
							filePath = Path.Combine(searchPath, PELNODOR_NSPACE + "." + fileName + ".dll");
							if (!File.Exists(filePath))
							{
								// Last resort: the first file whose name contains the file name.
								string[] fileNames = Directory.GetFiles(searchPath, "*" + fileName + "*");
								if (fileNames.Length > 0) filePath = Path.Combine(searchPath,fileNames[0]);
							}
						}
						Assembly a = Assembly.LoadFile(filePath);
						type = a.GetType(PELNODOR_NSPACE + "." + fileName.ToLower());
					}
					if (type != null)
					{
						lock (s_LoadedTypes)
						{
							s_LoadedTypes[fileName] = type;
						}
					}
				}
			}
			catch
			{
			}
			if (type != null)
			{
				return (IHttpHandler)Activator.CreateInstance(type);
			}
			else
			{
				return PageParser.GetCompiledPageInstance(url, pathTranslated, context);
			}
		}
		public void ReleaseHandler(IHttpHandler handler)
		{
		}
	}
}
