// Stand-in for the generated programs' runtime: string, number and date functions and utilities.
// Written from what the generated code calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public partial class StringUtil
	{
		public static int StrCmp(string a, string b)
		{
			return string.CompareOrdinal((a ?? "").TrimEnd(' '), (b ?? "").TrimEnd(' '));
		}

		public static bool StrCmp2(string a, string b) { return StrCmp(a, b) == 0; }

		public static string RTrim(string s) { return s == null ? "" : s.TrimEnd(' '); }
		public static string LTrim(string s) { return s == null ? "" : s.TrimStart(' '); }
		public static string Trim(string s) { return s == null ? "" : s.Trim(' '); }
		public static int Len(string s) { return s == null ? 0 : s.Length; }
		public static string Lower(string s) { return (s ?? "").ToLowerInvariant(); }
		public static string Upper(string s) { return (s ?? "").ToUpperInvariant(); }
		public static string NewLine() { return Environment.NewLine; }
		public static string Concat(params string[] parts) { return string.Concat(parts); }

		/// <summary>Part of s from the 1-based position, length characters (to the end when length is -1).</summary>
		public static string Substring(string s, int start, int length)
		{
			if (s == null) return "";
			int from = Math.Max(start, 1) - 1;
			if (from >= s.Length) return "";
			if (length < 0) return s.Substring(from);
			return s.Substring(from, Math.Min(length, s.Length - from));
		}

		public static string Left(string s, int length) { return Substring(s, 1, Math.Max(length, 0)); }

		public static string Right(string s, int length)
		{
			if (s == null || length <= 0) return "";
			return length >= s.Length ? s : s.Substring(s.Length - length);
		}

		/// <summary>The number right-aligned in length characters with decimals digits after the point; "*" fill when it doesn't fit.</summary>
		public static string Str(decimal value, int length, int decimals)
		{
			string text = Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture);
			if (text.Length > length) return new string('*', length);
			return text.PadLeft(length);
		}

		public static string Str(decimal value) { return Str(value, 10, 0); }

		public static string StringReplace(string s, string find, string replace)
		{
			if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(find)) return s ?? "";
			return s.Replace(find, replace ?? "");
		}

		/// <summary>1-based position of what in s from start, 0 when not there.</summary>
		public static int StringSearch(string s, string what, int start)
		{
			if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(what)) return 0;
			int from = Math.Max(start, 1) - 1;
			if (from >= s.Length) return 0;
			return s.IndexOf(what, from, StringComparison.Ordinal) + 1;
		}

		public static string BoolToStr(bool b) { return b ? "true" : "false"; }

		public static string PadR(string s, int length, string fill)
		{
			s = s ?? "";
			char c = string.IsNullOrEmpty(fill) ? ' ' : fill[0];
			return s.Length >= length ? s : s.PadRight(length, c);
		}

		/// <summary>Puts the arguments in place of %1 ... %9.</summary>
		public static string Format(string format, params string[] args)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < (format ?? "").Length; i++)
			{
				char c = format[i];
				if (c == '%' && i + 1 < format.Length && char.IsDigit(format[i + 1]) && format[i + 1] != '0')
				{
					int n = format[i + 1] - '1';
					sb.Append(n < args.Length ? args[n] : "");
					i++;
				}
				else sb.Append(c);
			}
			return sb.ToString();
		}
	}

	public static class PathUtil
	{
		/// <summary>A file path as seen from the program's folder (unchanged when it lies elsewhere).</summary>
		public static string RelativePath(string path)
		{
			if (string.IsNullOrEmpty(path)) return "";
			string root = AppDomain.CurrentDomain.BaseDirectory;
			return path.StartsWith(root, StringComparison.OrdinalIgnoreCase) ? path.Substring(root.Length) : path;
		}
	}

	public static class BooleanUtil
	{
		/// <summary>"true" or a non-zero number is true.</summary>
		public static bool Val(string s)
		{
			s = (s ?? "").Trim();
			return string.Equals(s, "true", StringComparison.OrdinalIgnoreCase) || NumberUtil.Val(s, ".") != 0;
		}
	}

	public static partial class NumberUtil
	{
		/// <summary>The number at the start of s, with the given decimal point; 0 when there is none.</summary>
		public static decimal Val(string s, string decimalPoint)
		{
			if (string.IsNullOrEmpty(s)) return 0;
			s = s.Trim();
			string point = string.IsNullOrEmpty(decimalPoint) ? "." : decimalPoint;
			var sb = new StringBuilder();
			int i = 0;
			if (i < s.Length && (s[i] == '-' || s[i] == '+')) sb.Append(s[i++]);
			bool seenPoint = false;
			for (; i < s.Length; i++)
			{
				if (char.IsDigit(s[i])) sb.Append(s[i]);
				else if (!seenPoint && string.CompareOrdinal(s, i, point, 0, point.Length) == 0) { sb.Append('.'); seenPoint = true; i += point.Length - 1; }
				else break;
			}
			decimal d;
			return decimal.TryParse(sb.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
		}

		public static decimal Val(string s) { return Val(s, "."); }
	}

	public partial class DateTimeUtil
	{
		public static DateTime Now(IGxContext context) { return Truncate(DateTime.Now); }
		public static DateTime ServerNow(IGxContext context, string dataStore) { return Truncate(DateTime.Now); }
		public static DateTime Today(IGxContext context) { return DateTime.Today; }
		public static DateTime ResetTime(DateTime d) { return d.Date; }
		public static int Year(DateTime d) { return d.Year; }
		public static int Month(DateTime d) { return d.Month; }
		public static int Day(DateTime d) { return d.Day; }
		public static int Hour(DateTime d) { return d.Hour; }
		public static int Minute(DateTime d) { return d.Minute; }
		public static int Second(DateTime d) { return d.Second; }

		static DateTime Truncate(DateTime d) { return new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second); }

		/// <summary>d plus the given seconds; an empty date stays empty.</summary>
		public static DateTime TAdd(DateTime d, int seconds) { return d == DateTime.MinValue ? d : d.AddSeconds(seconds); }
		public static DateTime DAdd(DateTime d, int days) { return d == DateTime.MinValue ? d : d.AddDays(days); }

		/// <summary>A date-time as "yyyy-MM-ddTHH:mm:ss" ("" for the empty date).</summary>
		public static string TToC2(DateTime d) { return d == DateTime.MinValue ? "" : d.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture); }
		public static string DToC2(DateTime d) { return d == DateTime.MinValue ? "" : d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
		public static DateTime CToT2(string s) { return Parse(s); }
		public static DateTime CToD2(string s) { DateTime d = Parse(s); return d == DateTime.MinValue ? d : d.Date; }

		internal static DateTime Parse(string s)
		{
			if (string.IsNullOrWhiteSpace(s)) return DateTime.MinValue;
			DateTime d;
			if (DateTime.TryParse(s.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.RoundtripKind, out d))
				return d.Kind == DateTimeKind.Utc ? d.ToLocalTime() : d;
			return DateTime.MinValue;
		}
	}

	/// <summary>A date-time as XML text: "yyyy-MM-ddTHH:mm:ss", NullValue for the empty date.</summary>
	public partial class GxDatetimeString
	{
		public const string NullValue = "0000-00-00T00:00:00";
		public readonly string value;
		public GxDatetimeString(DateTime d) { value = d == DateTime.MinValue ? NullValue : d.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture); }
	}

	/// <summary>A date as XML text: "yyyy-MM-dd", NullValue for the empty date.</summary>
	public partial class GxDateString
	{
		public const string NullValue = "0000-00-00";
		public readonly string value;
		public GxDateString(DateTime d) { value = d == DateTime.MinValue ? NullValue : d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
	}

	public static partial class GXUtil
	{
		/// <summary>Writes the error to the trace output under the program's name.</summary>
		public static void SaveToEventLog(string source, Exception e)
		{
			Trace.WriteLine(source + ": " + e);
		}

		/// <summary>The user the program runs as.</summary>
		public static string UserId(string type, IGxContext context, string dataStore)
		{
			return Environment.UserName;
		}
	}

	/// <summary>Named string properties, in the order they were set.</summary>
	public class GXProperties
	{
		readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

		public void Set(string key, string value)
		{
			for (int i = 0; i < items.Count; i++)
				if (items[i].Key == key) { items[i] = new KeyValuePair<string, string>(key, value); return; }
			items.Add(new KeyValuePair<string, string>(key, value));
		}

		public string Get(string key)
		{
			foreach (var kv in items) if (kv.Key == key) return kv.Value;
			return "";
		}

		public int Count => items.Count;
	}

	/// <summary>What a business component says about its content for search indexing.</summary>
	public class GxContentInfo
	{
		public string Id { get; set; }
		public string Type { get; set; }
		public string Title { get; set; }
		public string Viewer { get; set; }
	}
}

namespace GeneXus.Configuration
{
	using System.Configuration;
	using System.IO;
	using System.Xml;

	/// <summary>
	/// The program's settings: the appSettings of the file named by ConfigFileName (the
	/// "\config:" argument), else of the program's own .config file. Connection-NAME holds the
	/// connection string of the data store NAME.
	/// </summary>
	public static partial class Config
	{
		static string fileName;
		static Dictionary<string, string> fileSettings;

		public static string ConfigFileName
		{
			get { return fileName; }
			set { fileName = value; fileSettings = null; }
		}

		// Settings a program works out for itself (the workflow's programs: their connection from the
		// Connection-NAME-* keys of their configuration); they come before the file's.
		static readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public static void SetValue(string key, string value)
		{
			values[key] = value;
		}

		public static string GetValue(string key)
		{
			string set;
			if (values.TryGetValue(key, out set)) return set;
			if (!string.IsNullOrEmpty(fileName))
			{
				if (fileSettings == null) fileSettings = Read(fileName);
				string v;
				return fileSettings.TryGetValue(key, out v) ? v : null;
			}
			return ConfigurationManager.AppSettings[key];
		}

		public static string GetConnectionString(string dataStore)
		{
			return GetValue("Connection-" + dataStore);
		}

		static Dictionary<string, string> Read(string path)
		{
			var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			if (!File.Exists(path)) return d;
			var doc = new XmlDocument();
			doc.Load(path);
			foreach (XmlElement add in doc.SelectNodes("//appSettings/add"))
				d[add.GetAttribute("key")] = add.GetAttribute("value");
			return d;
		}
	}
}

namespace GeneXus.Metadata
{
	using System.Reflection;

	/// <summary>Finds a class by name: in the named assembly (beside the program) or among those loaded.</summary>
	public static partial class ClassLoader
	{
		public static Type FindType(string assemblyName, string className)
		{
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(className, false, true);
				if (t != null) return t;
			}
			try
			{
				Assembly a = Assembly.Load(assemblyName);
				return a.GetType(className, false, true);
			}
			catch (System.IO.IOException) { return null; }
			catch (BadImageFormatException) { return null; }
		}

		public static object FindInstance(string assemblyName, string className, object[] constructorArgs, Assembly callingAssembly)
		{
			Type t = null;
			if (callingAssembly != null) t = callingAssembly.GetType(className, false, true);
			if (t == null) t = FindType(assemblyName, className);
			if (t == null) return null;
			return Activator.CreateInstance(t, constructorArgs);
		}

		public static object FindInstance(string assemblyName, string className, object[] constructorArgs)
		{
			return FindInstance(assemblyName, className, constructorArgs, null);
		}

		/// <summary>Creates the class with the constructor arguments and calls the method; out/ref values come back in args.</summary>
		public static object Execute(string assemblyName, string className, object[] constructorArgs, string methodName, object[] args)
		{
			Type t = FindType(assemblyName, className);
			if (t == null) throw new TypeLoadException("Class " + className + " not found (assembly " + assemblyName + ")");
			object o = Activator.CreateInstance(t, constructorArgs);
			foreach (MethodInfo m in t.GetMethods())
				if (string.Equals(m.Name, methodName, StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == (args ?? new object[0]).Length)
					return m.Invoke(o, args);
			throw new MissingMethodException(className, methodName);
		}
	}
}

namespace GeneXus.Utils
{
	/// <summary>Regular expression matching: Matches gives the matches of a pattern in a text.</summary>
	public static partial class GxRegex
	{
		public static GxUnknownObjectCollection Matches(string text, string pattern)
		{
			var result = new GxUnknownObjectCollection();
			foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(text ?? "", pattern ?? ""))
				result.Add(new GxRegexMatch(m), 0);
			return result;
		}
	}

	/// <summary>One match: its text and its groups (Groups.Item(1) is the first group).</summary>
	public class GxRegexMatch
	{
		public GxRegexMatch() { Value = ""; Groups = new GXBaseCollection<string>(); }

		internal GxRegexMatch(System.Text.RegularExpressions.Match m)
		{
			Value = m.Value;
			Groups = new GXBaseCollection<string>();
			for (int i = 1; i < m.Groups.Count; i++) Groups.Add(m.Groups[i].Value);
		}

		public string Value { get; }
		public GXBaseCollection<string> Groups { get; }
	}
}
