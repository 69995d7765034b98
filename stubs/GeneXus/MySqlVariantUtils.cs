// Stand-in for the GeneXus .NET runtime: the utility members that the MySQL variant of the security
// API (112, 160) calls and the rest of the stand-in lacks.
using System;
using System.Collections.Generic;
using GeneXus.Data;
using GeneXus.Data.ADO;
using MySql.Data.MySqlClient;

namespace GeneXus.Utils
{
	public partial class StringUtil
	{
		public static bool StringIsNullOrEmpty(string s) { return string.IsNullOrEmpty(s); }
		public static bool IsNullOrEmpty(string s) { return string.IsNullOrEmpty(s); }
	}

	public static partial class GXUtil
	{
		/// <summary>The text escaped for a URL query (spaces as %20).</summary>
		public static string UrlEncode(string s) { return Uri.EscapeDataString(s ?? ""); }
	}

	public partial class GxDateString
	{
		/// <summary>The date text carried as a date-time string (a date-only field written as such).</summary>
		public static explicit operator GxDatetimeString(GxDateString d) { return new GxDatetimeString(d.value); }
	}

	public partial class GxDatetimeString
	{
		internal GxDatetimeString(string text) { value = text; }
	}

	public partial class GXBaseCollection<T>
	{
		/// <summary>The items of another collection (a business component's messages, which its SDT gives as a plain
		/// collection) in a collection of this type.</summary>
		public static GXBaseCollection<T> From(IGxCollection items)
		{
			var collection = new GXBaseCollection<T>();
			foreach (object item in items) collection.Add((T)item);
			return collection;
		}

		/// <summary>Reads the collection from JSON; a text that isn't JSON leaves it empty and, where a
		/// message list is given, adds an error message to it.</summary>
		public void FromJSonString(string json, GXBaseCollection<SdtMessages_Message> Messages)
		{
			try { FromJSonString(json); }
			catch (Newtonsoft.Json.JsonException e)
			{
				if (Messages == null) return;
				var m = new SdtMessages_Message();
				m.gxTpr_Id = "FromJsonError";
				m.gxTpr_Type = 1;
				m.gxTpr_Description = e.Message;
				Messages.Add(m, 0);
			}
		}
	}

	/// <summary>A collection of plain values of one type (numbers, strings), indexed from 1.</summary>
	public class GxSimpleCollection<T> : GxSimpleCollection
	{
		public override Type ItemType => typeof(T);
	}
}

namespace GeneXus.Data
{
	/// <summary>
	/// A statement that a program runs on a data store's connection (the table locks and DDL of the
	/// GAM migrations), in MariaDB's form as the cursors' text goes (SqlDialect). Errors are raised
	/// unless the error mask names them: a lock wait (GX_MASKLOOPLOCK) or a duplicate key (GX_MASKDUPKEY).
	/// </summary>
	public class GxCommand
	{
		readonly GxDataStore db;
		readonly string stmt;

		public GxCommand(GxDataStore db, string stmt, IGxDataStore ds, int timeout, bool hasNested, bool isForFirst, object parameters)
		{
			this.db = db;
			this.stmt = stmt;
		}

		public GxErrorMask ErrorMask { get; set; }

		public int ExecuteStmt()
		{
			try
			{
				List<int> order;
				using (var cmd = new MySqlCommand(SqlDialect.ToMySql(stmt, new string[0], out order), db.DbConnection)) return cmd.ExecuteNonQuery();
			}
			catch (MySqlException e) when (Masked(e))
			{
				return 0;
			}
		}

		bool Masked(MySqlException e)
		{
			// MariaDB's lock wait timeout and deadlock; duplicate entry.
			if ((ErrorMask & GxErrorMask.GX_MASKLOOPLOCK) != 0 && (e.Number == 1205 || e.Number == 1213)) return true;
			return (ErrorMask & GxErrorMask.GX_MASKDUPKEY) != 0 && e.Number == 1062;
		}

		public void Drop() { }
	}
}

namespace GeneXus.Utils
{
	/// <summary>An SDT that wraps an outside object (a cache, a hash): the wrapped instance.</summary>
	public interface IGxExternalObject
	{
		object ExternalInstance { get; set; }
	}
}
