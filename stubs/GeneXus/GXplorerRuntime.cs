// Stand-in for the generated programs' runtime: members that the query viewer's services (parts
// 006-008, 139, 176) call beyond the rest of this stand-in - collection access by position and
// JSON/XML form, cookies, web session and redirect of a web request, string and date helpers,
// settings, XML file reading and writing, and the dynamic connection of a data store.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;
using GeneXus.Http;
using MySql.Data.MySqlClient;

namespace GeneXus.Utils
{
	/// <summary>A collection of SDTs whose item class is named by its type name and namespace (the base of
	/// the generated SDT collections; the query objects' styles build theirs on it).</summary>
	[Serializable]
	public class GxObjectCollectionBase : GxObjectCollection
	{
		public GxObjectCollectionBase(GeneXus.Application.IGxContext context, string xmlName, string xmlNamespace, string typeName, string typeNamespace)
			: base(context, xmlName, xmlNamespace, typeName, typeNamespace)
		{
		}
	}

	public partial interface IGxCollection
	{
		/// <summary>The 1-based position of the value; 0 when it is not there.</summary>
		new int IndexOf(object value);
		string GetString(int index);
		decimal GetNumeric(int index);
		void RemoveItem(int index);
		string ToJSonString();
		string ToJSonString(bool includeState);
		void FromJSonString(string json);
	}

	public partial class GxSimpleCollection
	{
		/// <summary>The 1-based position of the value; 0 when it is not there.</summary>
		public new int IndexOf(object value) { return base.IndexOf(value) + 1; }

		/// <summary>The index-th (1-based) item as text; "" past the end.</summary>
		public string GetString(int index)
		{
			if (index < 1 || index > Count) return "";
			return Convert.ToString(this[index - 1], CultureInfo.InvariantCulture) ?? "";
		}

		/// <summary>The index-th (1-based) item as a number; 0 past the end.</summary>
		public decimal GetNumeric(int index)
		{
			if (index < 1 || index > Count) return 0;
			object v = this[index - 1];
			return v is string s ? NumberUtil.Val(s, ".") : Convert.ToDecimal(v, CultureInfo.InvariantCulture);
		}

		public void RemoveItem(int index) { RemoveElement(index); }

		public string ToJSonString(bool includeState) { return ToJSonString(); }
	}

	public partial class StringUtil
	{
		/// <summary>
		/// Pads s on the left with the first character of fill up to length. Leading blanks count
		/// as padding, so a number from Str comes out filled: Str(42, 8, 0) padded with "0" to 10
		/// gives "0000000042".
		/// </summary>
		public static string PadL(string s, int length, string fill)
		{
			s = s ?? "";
			char c = string.IsNullOrEmpty(fill) ? ' ' : fill[0];
			if (c != ' ') s = s.TrimStart(' ');
			return s.Length >= length ? s : s.PadLeft(length, c);
		}

		public static bool IsEmpty(string s) { return string.IsNullOrEmpty(RTrim(s)); }

		/// <summary>The 1-based position of the last occurrence of what in s that starts at or before start (-1: from the end); 0 when none.</summary>
		public static int StringSearchRev(string s, string what, int start)
		{
			if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(what)) return 0;
			int from = start < 0 || start > s.Length ? s.Length - 1 : start - 1;
			if (from < 0) return 0;
			return s.LastIndexOf(what, from, StringComparison.Ordinal) + 1;
		}
	}

	public static partial class NumberUtil
	{
		/// <summary>The integer part (towards zero).</summary>
		public static decimal Int(decimal n) { return decimal.Truncate(n); }
	}

	public partial class DateTimeUtil
	{
		/// <summary>Seconds from b to a.</summary>
		public static long TDiff(DateTime a, DateTime b) { return (long)(a - b).TotalSeconds; }

		/// <summary>Day of week, 1 Sunday to 7 Saturday; 0 for the empty date.</summary>
		public static int Dow(DateTime d) { return d == DateTime.MinValue ? 0 : (int)d.DayOfWeek + 1; }
	}

	/// <summary>A file by name: its path (Source), whether it is there, and the path separator.</summary>
	public class GxFile
	{
		readonly string baseDirectory;
		string source = "";

		public GxFile(string baseDirectory) { this.baseDirectory = baseDirectory ?? ""; }

		public string Source
		{
			get { return source; }
			set { source = value ?? ""; }
		}

		public string Separator => Path.DirectorySeparatorChar.ToString();

		string FullName => Path.IsPathRooted(source) ? source : Path.Combine(baseDirectory, source);

		public bool Exists() { return source.Length > 0 && File.Exists(FullName); }
	}
}

namespace GeneXus.Configuration
{
	public static partial class Config
	{
		/// <summary>The setting key; false (and "") when there is none.</summary>
		public static bool GetValueOf(string key, out string value)
		{
			value = GetValue(key);
			if (value != null) return true;
			value = "";
			return false;
		}

		/// <summary>A property of a language (date_fmt, decimal_point ...): setting Language-LANG-PROPERTY, else the English default.</summary>
		public static string GetLanguageProperty(string language, string property)
		{
			string v = GetValue("Language-" + language + "-" + property);
			if (!string.IsNullOrEmpty(v)) return v;
			switch (property)
			{
				case "date_fmt": return "MDY";
				case "decimal_point": return ".";
				default: return "";
			}
		}
	}

	/// <summary>How the dates of a data store are stored against the time zone of the user.</summary>
	public static partial class Preferences
	{
		public enum StorageTimeZonePty { Undefined, PTY_FALSE, PTY_TRUE }

		public static StorageTimeZonePty StorageTimeZone { get; private set; }

		public static void setStorageTimezonePty(StorageTimeZonePty value) { StorageTimeZone = value; }
	}
}

namespace GeneXus.Encryption
{
	public static partial class Crypto
	{
		static string serverKey;

		/// <summary>The key of this server: setting GX_SERVER_KEY, else one made for the life of the process.</summary>
		public static string GetServerKey()
		{
			if (serverKey == null)
			{
				string v = GeneXus.Configuration.Config.GetValue("GX_SERVER_KEY");
				serverKey = string.IsNullOrEmpty(v) ? GetEncryptionKey() : v;
			}
			return serverKey;
		}

		/// <summary>The sum of the value's character codes as hexadecimal digits, padded or cut to length
		/// (the checksum appended to a value before it is encrypted).</summary>
		public static string CheckSum(string value, int length)
		{
			long sum = 0;
			foreach (char c in value ?? string.Empty)
				sum += c;
			string hex = sum.ToString("x").PadLeft(length, '0');
			return hex.Substring(hex.Length - length);
		}
	}
}

namespace GeneXus.XML
{
	public partial class GXXMLWriter
	{
		/// <summary>Writes to the file fileName (on Close).</summary>
		public short Open(string fileName)
		{
			buffer = new StringBuilder();
			writer = XmlWriter.Create(fileName, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment, Encoding = new UTF8Encoding(false) });
			return 0;
		}

		/// <summary>Writes into a string, read back through ResultingString.</summary>
		public void OpenToString()
		{
			buffer = new StringBuilder();
			writer = XmlWriter.Create(buffer, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment });
		}

		public void WriteStartDocument(string encoding, short standalone)
		{
			writer.WriteRaw("<?xml version=\"1.0\" encoding=\"" + encoding + "\"" + (standalone != 0 ? " standalone=\"yes\"" : "") + "?>");
		}
	}

	public partial class GXXMLReader
	{
		/// <summary>Moves to the next node of the given type (1 start element, 2 end element) and name; 0 when there is none.</summary>
		public short ReadType(int nodeType, string name)
		{
			while (Read() > 0)
				if (NodeType == nodeType && (string.IsNullOrEmpty(name) || Name == name || LocalName == name)) return 1;
			return 0;
		}

		public string GetAttributeByName(string name) { return Current?.Element.Attribute(name)?.Value ?? ""; }
	}
}

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		HttpCookieCollection localCookies { get; set; }
		string GetCookie(string name);
		short SetCookie(string name, string value, string path, DateTime expires, string domain, int secure);
		void Redirect(string url);
	}

	public partial class GxContext
	{
		HttpCookieCollection cookies;

		/// <summary>The cookies of a context that runs outside a web request.</summary>
		public HttpCookieCollection localCookies
		{
			get { return cookies ?? (cookies = new HttpCookieCollection()); }
			set { cookies = value; }
		}

		static HttpContext Web => HttpContext.Current;

		/// <summary>The cookie of the request (or the context's own); "" when there is none.</summary>
		public string GetCookie(string name)
		{
			HttpCookie c = Web != null ? Web.Request.Cookies[name] : localCookies[name];
			return c?.Value ?? "";
		}

		public short SetCookie(string name, string value, string path, DateTime expires, string domain, int secure)
		{
			var c = new HttpCookie(name, value);
			if (!string.IsNullOrEmpty(path)) c.Path = path;
			if (expires != DateTime.MinValue) c.Expires = expires;
			if (!string.IsNullOrEmpty(domain)) c.Domain = domain;
			c.Secure = secure != 0;
			if (Web != null) Web.Response.Cookies.Set(c);
			else localCookies.Set(c);
			return 0;
		}

		public void Redirect(string url)
		{
			if (Web != null) Web.Response.Redirect(url, false);
		}

		/// <summary>In a web request, the session of the user; null elsewhere.</summary>
		IGxSession WebSession()
		{
			return Web?.Session != null ? new GxWebSession(Web.Session) : null;
		}
	}

	/// <summary>
	/// The web session of the user. A key the session does not hold yet is taken from the setting
	/// Session-KEY when there is one: that is how a site gives its users values that no page of it
	/// stores (e.g. a query's SQL sentence).
	/// </summary>
	public class GxWebSession : IGxSession
	{
		readonly System.Web.SessionState.HttpSessionState session;

		public GxWebSession(System.Web.SessionState.HttpSessionState session) { this.session = session; }

		public void Set(string key, string value) { session[key] = value; }

		public string Get(string key)
		{
			object v = session[key];
			if (v == null) v = GeneXus.Configuration.Config.GetValue("Session-" + key);
			return v as string ?? "";
		}

		public void Remove(string key) { session.Remove(key); }
		public void Destroy() { session.Clear(); }
	}
}

namespace GeneXus.Http.Server
{
	public partial class GxHttpRequest
	{
		/// <summary>The form (or query string) value name; "" when there is none.</summary>
		public string GetValue(string name)
		{
			HttpContext web = HttpContext.Current;
			return web == null ? "" : web.Request.Params[name] ?? "";
		}
	}

	/// <summary>The response of a web procedure.</summary>
	public partial class GxHttpResponse
	{
		public GxHttpResponse(GeneXus.Application.IGxContext context) { }

		public void AddString(string s)
		{
			HttpContext web = HttpContext.Current;
			if (web != null) web.Response.Write(s);
		}

		/// <summary>Sends the file's content.</summary>
		public void AddFile(string fileName)
		{
			HttpContext web = HttpContext.Current;
			if (web != null && File.Exists(fileName)) web.Response.WriteFile(fileName);
		}

		/// <summary>Sets a header; Content-Type sets the content type (and its charset).</summary>
		public void AddHeader(string name, string value)
		{
			HttpContext web = HttpContext.Current;
			if (web == null) return;
			if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase)) web.Response.ContentType = value;
			else web.Response.AppendHeader(name, value);
		}
	}
}

namespace GeneXus.Data.NTier
{
	public partial interface IFieldGetter
	{
		DateTime getDateTime(int i);
	}

	public partial class FieldGetter
	{
		public DateTime getDateTime(int i) { return getGXDateTime(i); }
	}
}

namespace GeneXus.Data.NTier.ADO
{
	public abstract partial class Cursor
	{
		/// <summary>The status of a cursor with no more rows.</summary>
		public const int EOF = 101;
	}
}

namespace GeneXus.Data.ADO
{
	/// <summary>The connection of a data store as a program sets it at run time: user, password and connection data.</summary>
	public partial class GxConnection
	{
		internal GxDataStore Store;

		public string UserId { get; set; } = "";
		public string UserPassword { get; set; } = "";

		/// <summary>The connection data: the ADO connection string without user and password (Server=...;Database=...).</summary>
		public string Data { get; set; } = "";

		public void Disconnect() { Store.Close(); }

		/// <summary>Opens the data store's connection with what was set.</summary>
		public void FullConnect()
		{
			var b = new MySqlConnectionStringBuilder(Data ?? "");
			if (!string.IsNullOrEmpty(UserId)) b.UserID = UserId;
			if (!string.IsNullOrEmpty(UserPassword)) b.Password = UserPassword;
			Store.Open(b.ConnectionString);
		}
	}

	public partial class GxDataStore
	{
		internal void Open(string connectionString)
		{
			Close();
			this.connectionString = connectionString;
			var opened = DbConnection;
		}
	}
}

namespace GeneXus.Http
{
	public abstract partial class GXHttpHandler
	{
		string[] urlParameters;
		int nextParameter;

		/// <summary>The next parameter of the URL (the query string's values, separated by commas); "" past the last.</summary>
		protected string GetNextPar()
		{
			if (urlParameters == null)
			{
				string q = HttpContext.Current?.Request.Url.Query ?? "";
				urlParameters = q.Length > 1 ? q.Substring(1).Split(',') : new string[0];
			}
			return nextParameter < urlParameters.Length ? HttpUtility.UrlDecode(urlParameters[nextParameter++]) : "";
		}

		protected static System.Threading.WaitCallback PropagateCulture(System.Threading.WaitCallback callback)
		{
			return GeneXus.Procedure.GXProcedure.PropagateCulture(callback);
		}

		/// <summary>A main program closes its data stores when it ends.</summary>
		protected void exitApplication()
		{
			if (IsMain && context != null) context.CloseConnections();
		}
	}
}
