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
		/// <summary>Whether the request was sent by a page's script (header X-Requested-With: XMLHttpRequest, or an event of its script).</summary>
		public bool isAjaxRequest()
		{
			return Web != null && (string.Equals(Web.Request.Headers["X-Requested-With"], "XMLHttpRequest", StringComparison.OrdinalIgnoreCase) || IsAjaxEventRequest);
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
	public partial class DateTimeUtil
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

namespace GeneXus.Utils
{
	public static partial class GxRegex
	{
		/// <summary>The pieces of the text between the pattern's matches, as a collection of strings.</summary>
		public static GxSimpleCollection Split(string text, string pattern)
		{
			var result = new GxSimpleCollection();
			foreach (string piece in System.Text.RegularExpressions.Regex.Split(text ?? "", pattern ?? ""))
				result.Add(piece, 0);
			return result;
		}
	}

	public partial interface IGxCollection
	{
		void Sort(string order);
	}

	public partial class GxSimpleCollection
	{
		/// <summary>
		/// Sorts the items by the fields named (separated by commas or blanks); a field in brackets, [Name], sorts
		/// descending. Items that are structures are compared by their fields, other items by their values.
		/// </summary>
		public void Sort(string order)
		{
			var keys = new System.Collections.Generic.List<System.Tuple<string, bool>>();
			foreach (string part in (order ?? "").Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				bool descending = part.StartsWith("[") && part.EndsWith("]");
				keys.Add(System.Tuple.Create(descending ? part.Substring(1, part.Length - 2) : part, descending));
			}
			var sorted = new System.Collections.Generic.List<System.Tuple<object, int>>();
			for (int i = 0; i < Count; i++) sorted.Add(System.Tuple.Create(this[i], i));
			sorted.Sort((a, b) =>
			{
				foreach (var key in keys)
				{
					int c = System.Collections.Comparer.Default.Compare(SortValue(a.Item1, key.Item1), SortValue(b.Item1, key.Item1));
					if (c != 0) return key.Item2 ? -c : c;
				}
				return a.Item2.CompareTo(b.Item2);
			});
			Clear();
			foreach (var x in sorted) base.Add(x.Item1);
		}

		static object SortValue(object item, string field)
		{
			if (!(item is GxUserType)) return item;
			var p = item.GetType().GetProperty("gxTpr_" + field, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
			return p?.GetValue(item, null);
		}
	}
}

namespace GeneXus.Utils
{
	/// <summary>Marks a program that an outside caller builds with its own context (the constructor that takes one).</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class GXExternalCtorAttribute : Attribute
	{
	}
}

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		GeneXus.Http.HttpAjaxContext httpAjaxContext { get; }
		string GetTheme();
		string GetImagePath(string imageId, string kbId, string theme);
		string convertURL(string url);
	}

	public partial class GxContext
	{
		GeneXus.Http.HttpAjaxContext ajaxContext;

		/// <summary>What a program hands back to the page's script in an ajax request.</summary>
		public GeneXus.Http.HttpAjaxContext httpAjaxContext
		{
			get { return ajaxContext ?? (ajaxContext = new GeneXus.Http.HttpAjaxContext()); }
		}

		public string GetTheme()
		{
			return Theme;
		}

		/// <summary>The path of an image of the theme, in the site: Resources/THEME/IMAGEID.png.</summary>
		public string GetImagePath(string imageId, string kbId, string theme)
		{
			return "Resources/" + (string.IsNullOrEmpty(theme) ? "" : theme + "/") + imageId + ".png";
		}

		/// <summary>A path of the site as a URL from the site's root (the application's path before it).</summary>
		public string convertURL(string url)
		{
			if (string.IsNullOrEmpty(url) || url.Contains("://") || url.StartsWith("/")) return url;
			string root = Web?.Request.ApplicationPath ?? "/";
			return root.TrimEnd('/') + "/" + url;
		}
	}
}

namespace GeneXus.Http
{
	/// <summary>
	/// The values a program assigns for the page's script in an ajax request: each SDT assigned under its name,
	/// in its JSON form (the last assignment of a name wins).
	/// </summary>
	public partial class HttpAjaxContext
	{
		readonly System.Collections.Generic.Dictionary<string, string> values = new System.Collections.Generic.Dictionary<string, string>();

		public void ajax_rsp_assign_sdt_attri(string cmpContext, bool isMasterPage, string name, object value)
		{
			values[cmpContext + name] = value is GeneXus.Utils.GxUserType sdt ? sdt.ToJSonString() : Convert.ToString(value);
		}
	}
}

namespace GeneXus.Utils
{
	public partial class GxSimpleCollection
	{
		/// <summary>The collection as JavaScript source (its JSON array).</summary>
		public string ToJavascriptSource()
		{
			return ToJSonString();
		}
	}

	/// <summary>
	/// A collection of external objects (SDTs that wrap an outside object, IGxExternalObject): its
	/// ExternalInstance is the list of the outside objects, each item the SDT (named by its type name) that
	/// wraps one.
	/// </summary>
	[Serializable]
	public class GxExternalCollection : GxSimpleCollection
	{
		[NonSerialized] readonly GeneXus.Application.IGxContext context;
		readonly Type itemType;

		public GxExternalCollection(GeneXus.Application.IGxContext context, string typeName, string typeNamespace)
		{
			this.context = context;
			itemType = GeneXus.Metadata.ClassLoader.FindType(typeNamespace, typeNamespace + "." + typeName);
		}

		public override Type ItemType => itemType ?? typeof(object);

		public override object NewItem()
		{
			if (itemType == null) return null;
			System.Reflection.ConstructorInfo c = itemType.GetConstructor(new[] { typeof(GeneXus.Application.IGxContext) });
			return c != null ? c.Invoke(new object[] { context }) : Activator.CreateInstance(itemType);
		}

		public object ExternalInstance
		{
			get
			{
				var list = new System.Collections.ArrayList();
				foreach (object o in this) list.Add(o is IGxExternalObject e ? e.ExternalInstance : o);
				return list;
			}
			set
			{
				Clear();
				if (value == null) return;
				foreach (object o in (System.Collections.IEnumerable)value)
				{
					var item = (IGxExternalObject)NewItem();
					item.ExternalInstance = o;
					base.Add(item);
				}
			}
		}
	}
}

namespace GeneXus.Utils
{
	public partial class StringUtil
	{
		/// <summary>Whether the text matches the pattern: '%' stands for any run of characters, '_' for one; trailing blanks of the text are ignored.</summary>
		public static bool Like(string text, string pattern)
		{
			var regex = new System.Text.StringBuilder("^");
			foreach (char c in pattern ?? "")
				regex.Append(c == '%' ? ".*" : c == '_' ? "." : System.Text.RegularExpressions.Regex.Escape(c.ToString()));
			regex.Append("$");
			return System.Text.RegularExpressions.Regex.IsMatch((text ?? "").TrimEnd(), regex.ToString(), System.Text.RegularExpressions.RegexOptions.Singleline);
		}
	}
}
