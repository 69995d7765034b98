// Stand-in for the generated programs' runtime: the program context (data stores, messages,
// status output, text files, local formats). Written from what the generated code calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using GeneXus.Configuration;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		msglist GX_msglist { get; set; }
		int Gx_err { get; set; }
		string sSOAPErrMsg { get; set; }
		string wjLoc { get; set; }
		short wjLocDisableFrm { get; set; }
		short nUserReturn { get; set; }
		LocalUtil localUtil { get; }
		GxFileIO FileIOInstance { get; }
		IGxDataStore GetDataStore(string name);
		void CommitDataStores(string name);
		void CommitDataStores();
		void RollbackDataStores(string name);
		void CloseConnections();
		void SetDefaultTheme(string theme);
		void SetSubmitInitialConfig(IGxContext context);
		void StatusMessage(string message);
		string GetMessage(string id, string language);
		string GetMessage(string id, object[] args);
		IGxContext UtlClone();
		IGxSession GetSession();
		string GetPhysicalPath();
		byte[] FileToByteArray(string fileName);
		string FileFromByteArray(byte[] bytes);
		string FileFromBase64(string base64);
		object GetContextProperty(string name);
		void SetContextProperty(string name, object value);
		string GetProperty(string name);
		void SetProperty(string name, string value);
	}

	/// <summary>
	/// The context a program runs in. Data stores are opened from the settings
	/// (Connection-NAME, see Config) when a program first asks for them.
	/// </summary>
	public partial class GxContext : IGxContext
	{
		readonly Dictionary<string, GxDataStore> dataStores;
		msglist messages = new msglist();
		readonly LocalUtil local = new LocalUtil();
		readonly GxFileIO fileIO = new GxFileIO();
		GxSession session;

		public GxContext()
		{
			dataStores = new Dictionary<string, GxDataStore>(StringComparer.OrdinalIgnoreCase);
		}

		GxContext(GxContext other)
		{
			dataStores = other.dataStores;
			session = other.session;
		}

		/// <summary>Where StatusMessage writes; the console by default.</summary>
		public static TextWriter StatusOutput { get; set; } = Console.Out;

		public msglist GX_msglist { get { return messages; } set { messages = value; } }
		public int Gx_err { get; set; }
		public string sSOAPErrMsg { get; set; } = "";
		public string wjLoc { get; set; } = "";
		public short wjLocDisableFrm { get; set; }
		public short nUserReturn { get; set; }
		public LocalUtil localUtil => local;
		public GxFileIO FileIOInstance => fileIO;
		public string Theme { get; private set; } = "";

		public IGxDataStore GetDataStore(string name)
		{
			GxDataStore ds;
			if (!dataStores.TryGetValue(name, out ds))
			{
				ds = new GxDataStore(name, GeneXus.Configuration.Config.GetConnectionString(name));
				dataStores[name] = ds;
			}
			return ds;
		}

		public void CommitDataStores(string name) { foreach (var ds in dataStores.Values) ds.Commit(); }
		public void CommitDataStores() { CommitDataStores(""); }

		// Values that the programs of one context hand each other: objects by GetContextProperty,
		// texts by GetProperty (the workflow API keeps the current process, instance and work item there).
		readonly Dictionary<string, object> contextProperties = new Dictionary<string, object>();
		readonly Dictionary<string, string> properties = new Dictionary<string, string>();

		public object GetContextProperty(string name) { object v; return contextProperties.TryGetValue(name, out v) ? v : null; }
		public void SetContextProperty(string name, object value) { contextProperties[name] = value; }
		public string GetProperty(string name) { string v; return properties.TryGetValue(name, out v) ? v : null; }
		public void SetProperty(string name, string value) { properties[name] = value; }
		public void RollbackDataStores(string name) { foreach (var ds in dataStores.Values) ds.Rollback(); }

		public void CloseConnections()
		{
			foreach (var ds in dataStores.Values) ds.Close();
		}

		public void SetDefaultTheme(string theme) { Theme = theme; }

		/// <summary>A program started on its own copies the caller's settings and session.</summary>
		public void SetSubmitInitialConfig(IGxContext context)
		{
			var other = context as GxContext;
			if (other != null) { session = other.session; Theme = other.Theme; }
		}

		public void StatusMessage(string message) { StatusOutput.WriteLine(message); }

		public string GetMessage(string id, string language) { return Messages.Text(id, null); }
		public string GetMessage(string id, object[] args) { return Messages.Text(id, args); }

		/// <summary>A context on the same data stores and session, with its own messages.</summary>
		public IGxContext UtlClone() { return new GxContext(this); }

		public IGxSession GetSession()
		{
			if (session == null) { IGxSession web = WebSession(); if (web != null) return web; session = new GxSession(); }
			return session;
		}

		public string GetPhysicalPath() { return AppDomain.CurrentDomain.BaseDirectory; }

		/// <summary>The bytes of the file given by path (none when there is no file).</summary>
		public byte[] FileToByteArray(string fileName)
		{
			if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return new byte[0];
			return File.ReadAllBytes(fileName);
		}

		/// <summary>Writes the bytes to a new temporary file and returns its path.</summary>
		public string FileFromByteArray(byte[] bytes)
		{
			if (bytes == null || bytes.Length == 0) return "";
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".tmp");
			File.WriteAllBytes(path, bytes);
			return path;
		}

		public string FileFromBase64(string base64)
		{
			return string.IsNullOrEmpty(base64) ? "" : FileFromByteArray(Convert.FromBase64String(base64));
		}
	}

	/// <summary>The texts of the message ids the generated programs ask for.</summary>
	static class Messages
	{
		static readonly Dictionary<string, string> texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "GXM_noupdate", "This record already exists" },
			{ "GXM_getbeforeupd", "The record has to be read before it is updated or deleted" },
			{ "GXM_keynfound", "No record with this key was found" },
			{ "GXM_recdeleted", "The record was deleted by another user" },
			{ "GXM_lock", "The record {0} is locked by another user" },
			{ "GXM_waschg", "The record {0} was changed by another user" },
			{ "GXM_del", "The record {0} cannot be deleted, it is referred to" },
			{ "GXM_unexp", "Unexpected error" },
			{ "GXM_sucadded", "Record added" },
			{ "GXM_sucupdated", "Record updated" },
			{ "GXM_sucdeleted", "Record deleted" },
			{ "GXM_1004", "Field {0} is out of range" },
			{ "GXSPC_ForeignKeyNotFound", "No matching {0}" },
			{ "GXSPC_OutOfRange", "Field {0} is out of range" },
		};

		public static string Text(string id, object[] args)
		{
			string text;
			if (!texts.TryGetValue(id ?? "", out text)) text = id;
			if (args != null && args.Length > 0)
				try { text = string.Format(CultureInfo.InvariantCulture, text, args); } catch (FormatException) { }
			return text;
		}
	}

	/// <summary>One message of a program: text, id, type (0 warning, 1 error) and the attribute it is about.</summary>
	public class msgitem
	{
		public string Message { get; set; }
		public string Id { get; set; }
		public int Type { get; set; }
		public string Attribute { get; set; }
	}

	/// <summary>The messages a program or business component collected.</summary>
	public partial class msglist : IEnumerable
	{
		readonly List<msgitem> items = new List<msgitem>();

		public void addItem(string message) { addItem(message, "", 0, ""); }
		public void addItem(string message, int type, string attribute) { addItem(message, "", type, attribute); }
		public void addItem(string message, int type, string attribute, bool displayOnly) { addItem(message, "", type, attribute); }
		public void addItem(string message, string id, int type, string attribute)
		{
			items.Add(new msgitem { Message = message, Id = id, Type = type, Attribute = attribute });
		}

		public void removeAllItems() { items.Clear(); }
		public int ItemCount => items.Count;
		public int Count => items.Count;
		public msgitem this[int index] => items[index];
		public string getItemText(int i) { return items[i - 1].Message; }
		public string getItemValue(int i) { return items[i - 1].Id; }
		public short getItemType(int i) { return (short)items[i - 1].Type; }
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
	}

	/// <summary>Date and time building and formatting in the local format.</summary>
	public partial class LocalUtil
	{
		public DateTime YMDHMSToT(int year, int month, int day, int hour, int minute, int second)
		{
			try { return new DateTime(year, month, day, hour, minute, second); }
			catch (ArgumentOutOfRangeException) { return DateTime.MinValue; }
		}

		public DateTime YMDToD(int year, int month, int day) { return YMDHMSToT(year, month, day, 0, 0, 0); }

		/// <summary>
		/// Formats a date-time: date length (8 two-digit year, 10 four-digit year), time length
		/// (5 hh:mm, 8 hh:mm:ss), date order (0 month/day/year, 1 day/month/year, else
		/// year/month/day), with the given separators.
		/// </summary>
		public string TToC(DateTime dt, int dateLength, int timeLength, int dateFormat, int timeFormat, string dateSep, string timeSep, string between)
		{
			if (dt == DateTime.MinValue) return "";
			string year = dateLength >= 10 ? dt.Year.ToString("0000") : (dt.Year % 100).ToString("00");
			string date;
			switch (dateFormat)
			{
				case 0: date = dt.Month.ToString("00") + dateSep + dt.Day.ToString("00") + dateSep + year; break;
				case 1: date = dt.Day.ToString("00") + dateSep + dt.Month.ToString("00") + dateSep + year; break;
				default: date = year + dateSep + dt.Month.ToString("00") + dateSep + dt.Day.ToString("00"); break;
			}
			if (timeLength <= 0) return date;
			string time = dt.Hour.ToString("00") + timeSep + dt.Minute.ToString("00");
			if (timeLength >= 8) time += timeSep + dt.Second.ToString("00");
			return date + between + time;
		}
	}

	/// <summary>
	/// Delimited text file reading: dfropen opens a file, dfrnext moves to the next line,
	/// dfrgtxt hands out the line's next field, dfrclose closes it. Return 0 means success.
	/// </summary>
	public class GxFileIO
	{
		StreamReader reader;
		string line;
		int fieldPosition;
		string separator = "";
		string delimiter = "";

		/// <summary>Opens the file; 0 when open, -1 when it can't be (missing file).</summary>
		public int dfropen(string fileName, int recordLength, string fieldSeparator, string delimiter, string encoding)
		{
			dfrclose();
			// Programs written for Windows join paths with backslashes.
			if (Path.DirectorySeparatorChar == '/') fileName = (fileName ?? "").Replace('\\', '/');
			try
			{
				Encoding enc = string.IsNullOrEmpty(encoding) ? new UTF8Encoding(false) : Encoding.GetEncoding(encoding);
				reader = new StreamReader(fileName, enc, true);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
			{
				reader = null;
				return -1;
			}
			separator = fieldSeparator ?? "";
			this.delimiter = delimiter ?? "";
			return 0;
		}

		/// <summary>Reads the next line: 0 when there is one, 1 at end of file, -1 when no file is open.</summary>
		public int dfrnext()
		{
			if (reader == null) return -1;
			line = reader.ReadLine();
			fieldPosition = 0;
			return line == null ? 1 : 0;
		}

		/// <summary>
		/// Hands out the next field of the line read (the whole line when no separator was given),
		/// cut to length; 0 when done, -1 when there is no line.
		/// </summary>
		public int dfrgtxt(out string text, int length)
		{
			text = "";
			if (line == null) return -1;
			if (fieldPosition > line.Length) return -1;
			string field;
			if (separator.Length == 0)
			{
				field = line.Substring(fieldPosition);
				fieldPosition = line.Length + 1;
			}
			else
			{
				int end = line.IndexOf(separator, fieldPosition, StringComparison.Ordinal);
				if (end < 0) end = line.Length;
				field = line.Substring(fieldPosition, end - fieldPosition);
				fieldPosition = end + separator.Length;
				if (delimiter.Length > 0 && field.Length >= 2 * delimiter.Length && field.StartsWith(delimiter) && field.EndsWith(delimiter))
					field = field.Substring(delimiter.Length, field.Length - 2 * delimiter.Length);
			}
			text = length > 0 && field.Length > length ? field.Substring(0, length) : field;
			return 0;
		}

		public short dfrclose()
		{
			if (reader == null) return -1;
			reader.Dispose();
			reader = null;
			line = null;
			return 0;
		}
	}
}
