// Stand-in for Jayrock.Json (JsonTextWriter, JsonTextReader, JsonObject, JsonArray, JsonNumber and
// Jayrock.Json.Conversion.JsonConvert.Import and ExportToString), written over Newtonsoft.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Jayrock.Json
{
	/// <summary>
	/// Writes JSON text to a TextWriter; PrettyPrint indents it.
	/// </summary>
	public class JsonTextWriter : IDisposable
	{
		readonly TextWriter m_Writer;
		readonly Newtonsoft.Json.JsonTextWriter m_Json;

		public JsonTextWriter() : this(new StringWriter(CultureInfo.InvariantCulture))
		{
		}

		public JsonTextWriter(TextWriter writer)
		{
			m_Writer = writer;
			m_Json = new Newtonsoft.Json.JsonTextWriter(writer) { CloseOutput = false };
		}

		public bool PrettyPrint
		{
			get { return m_Json.Formatting == Newtonsoft.Json.Formatting.Indented; }
			set { m_Json.Formatting = value ? Newtonsoft.Json.Formatting.Indented : Newtonsoft.Json.Formatting.None; }
		}

		public void WriteStartObject() { m_Json.WriteStartObject(); }
		public void WriteEndObject() { m_Json.WriteEndObject(); }
		public void WriteStartArray() { m_Json.WriteStartArray(); }
		public void WriteEndArray() { m_Json.WriteEndArray(); }
		public void WriteMember(string name) { m_Json.WritePropertyName(name); }
		public void WriteString(string value) { m_Json.WriteValue(value); }
		public void WriteBoolean(bool value) { m_Json.WriteValue(value); }
		public void WriteNumber(int value) { m_Json.WriteValue(value); }
		public void WriteNumber(uint value) { m_Json.WriteValue(value); }
		public void WriteNumber(long value) { m_Json.WriteValue(value); }
		public void WriteNumber(double value) { m_Json.WriteValue(value); }
		public void WriteNumber(decimal value) { m_Json.WriteValue(value); }
		public void WriteNull() { m_Json.WriteNull(); }

		public void Flush() { m_Json.Flush(); }

		// Ends the writing; the text writer is its owner's to close (CloseOutput is off).
		public void Close() { m_Json.Flush(); }

		public override string ToString()
		{
			m_Json.Flush();
			return m_Writer.ToString();
		}

		public void Dispose()
		{
			m_Json.Flush();
		}
	}

	/// <summary>
	/// Reads JSON text from a TextReader (see Conversion.JsonConvert.Import).
	/// </summary>
	public class JsonTextReader : IDisposable
	{
		public JsonTextReader(TextReader reader)
		{
			Reader = reader;
		}

		internal TextReader Reader { get; private set; }

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// A JSON object: members in the order set; a missing member reads as null.
	/// </summary>
	public class JsonObject : IEnumerable
	{
		readonly List<KeyValuePair<string, object>> m_Members = new List<KeyValuePair<string, object>>();

		public object this[string name]
		{
			get
			{
				int i = m_Members.FindIndex(m => m.Key == name);
				return i < 0 ? null : m_Members[i].Value;
			}
			set
			{
				int i = m_Members.FindIndex(m => m.Key == name);
				if (i < 0)
					m_Members.Add(new KeyValuePair<string, object>(name, value));
				else
					m_Members[i] = new KeyValuePair<string, object>(name, value);
			}
		}

		/// <summary>
		/// Adds a member; a name already there gives an ArgumentException.
		/// </summary>
		public void Add(string name, object value)
		{
			if (m_Members.Exists(m => m.Key == name))
				throw new ArgumentException(string.Format("A member named '{0}' already exists.", name));
			m_Members.Add(new KeyValuePair<string, object>(name, value));
		}

		public ICollection Names
		{
			get { return m_Members.ConvertAll(m => m.Key); }
		}

		public int Count { get { return m_Members.Count; } }

		public IEnumerator GetEnumerator() { return m_Members.GetEnumerator(); }

		public override string ToString()
		{
			return Conversion.JsonConvert.ToToken(this).ToString(Newtonsoft.Json.Formatting.None);
		}
	}

	/// <summary>
	/// A JSON array.
	/// </summary>
	public class JsonArray : ArrayList
	{
		public override string ToString()
		{
			return Conversion.JsonConvert.ToToken(this).ToString(Newtonsoft.Json.Formatting.None);
		}
	}

	/// <summary>
	/// A JSON number, kept as its text.
	/// </summary>
	public struct JsonNumber
	{
		readonly string m_Text;

		public JsonNumber(string text)
		{
			m_Text = text;
		}

		public int ToInt32() { return Convert.ToInt32(ToDouble()); }
		public long ToInt64() { return Convert.ToInt64(ToDouble()); }
		public double ToDouble() { return double.Parse(m_Text, CultureInfo.InvariantCulture); }
		public override string ToString() { return m_Text; }
	}
}

namespace Jayrock.Json.Conversion
{
	public static class JsonConvert
	{
		/// <summary>
		/// Reads one JSON value: objects as JsonObject, arrays as JsonArray, numbers as JsonNumber,
		/// strings and booleans as themselves, null as null.
		/// </summary>
		public static object Import(JsonTextReader reader)
		{
			using (Newtonsoft.Json.JsonTextReader json = new Newtonsoft.Json.JsonTextReader(reader.Reader) { DateParseHandling = Newtonsoft.Json.DateParseHandling.None, FloatParseHandling = Newtonsoft.Json.FloatParseHandling.Decimal })
			{
				json.CloseInput = false;
				return FromToken(JToken.ReadFrom(json));
			}
		}

		/// <summary>
		/// Reads the JSON text as the given type (JsonObject, JsonArray); text of another kind gives an
		/// InvalidCastException.
		/// </summary>
		public static object Import(Type type, string text)
		{
			object value = Import(new JsonTextReader(new StringReader(text)));
			if (value != null && !type.IsInstanceOfType(value))
				throw new InvalidCastException(string.Format("JSON text of {0} read where {1} is expected.", value.GetType().Name, type.Name));
			return value;
		}

		/// <summary>
		/// The value as JSON text, without indentation.
		/// </summary>
		public static string ExportToString(object value)
		{
			return ToToken(value).ToString(Newtonsoft.Json.Formatting.None);
		}

		static object FromToken(JToken token)
		{
			switch (token.Type)
			{
				case JTokenType.Object:
					JsonObject obj = new JsonObject();
					foreach (JProperty p in ((JObject)token).Properties())
						obj[p.Name] = FromToken(p.Value);
					return obj;
				case JTokenType.Array:
					JsonArray array = new JsonArray();
					foreach (JToken item in (JArray)token)
						array.Add(FromToken(item));
					return array;
				case JTokenType.Integer:
				case JTokenType.Float:
					return new JsonNumber(Convert.ToString(((JValue)token).Value, CultureInfo.InvariantCulture));
				case JTokenType.Null:
				case JTokenType.Undefined:
					return null;
				default:
					return ((JValue)token).Value;
			}
		}

		internal static JToken ToToken(object value)
		{
			if (value is JsonObject)
			{
				JObject obj = new JObject();
				foreach (KeyValuePair<string, object> m in (JsonObject)value)
					obj[m.Key] = ToToken(m.Value);
				return obj;
			}
			if (value is JsonNumber)
				return JToken.Parse(value.ToString());
			if (value is string)
				return new JValue((string)value);
			if (value is IEnumerable)
			{
				JArray array = new JArray();
				foreach (object item in (IEnumerable)value)
					array.Add(ToToken(item));
				return array;
			}
			return value == null ? JValue.CreateNull() : new JValue(value);
		}
	}
}
