// Stand-in for the generated programs' runtime: the members of web objects (web procedures, pages, web
// components, master pages) that the web IDE's programs call. Written from what the generated code calls.
using System;
using System.IO;
using System.Web;

namespace GeneXus.Http
{
	public abstract partial class GXHttpHandler
	{
		/// <summary>Whether the program asks to run on a thread with a larger stack; the stand-in runs it on the request's thread.</summary>
		public virtual bool UseBigStack()
		{
			return false;
		}
	}
}

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		bool isAjaxRequest();
	}

	public partial class GxContext
	{
		/// <summary>Whether the request was sent by a page's script (header X-Requested-With: XMLHttpRequest).</summary>
		public bool isAjaxRequest()
		{
			return Web != null && string.Equals(Web.Request.Headers["X-Requested-With"], "XMLHttpRequest", StringComparison.OrdinalIgnoreCase);
		}
	}
}

namespace GeneXus.Http.Server
{
	public partial class GxHttpResponse
	{
		public void AppendHeader(string name, string value)
		{
			AddHeader(name, value);
		}
	}
}

namespace GeneXus.Utils
{
	public static partial class DateTimeUtil
	{
		public static DateTime AddYr(DateTime date, int years)
		{
			return date == DateTime.MinValue ? date : date.AddYears(years);
		}
	}

	public static class FileUtil
	{
		/// <summary>A new file name in the folder: PREFIX plus a unique suffix, with the extension.</summary>
		public static string getTempFileName(string baseDir, string name, string extension)
		{
			Directory.CreateDirectory(baseDir);
			return Path.Combine(baseDir, name + Guid.NewGuid().ToString("N") + (string.IsNullOrEmpty(extension) ? "" : "." + extension));
		}
	}
}

namespace GeneXus.Configuration
{
	public static partial class Preferences
	{
		/// <summary>The folder of uploaded and temporary media files: setting TMPMEDIA_DIR, else the system's temporary folder.</summary>
		public static string getTMP_MEDIA_PATH()
		{
			string dir = Config.GetValue("TMPMEDIA_DIR");
			return string.IsNullOrEmpty(dir) ? Path.GetTempPath() : dir;
		}
	}
}
