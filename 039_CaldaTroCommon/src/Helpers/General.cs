/*
 * Builds XML fragments by string concatenation and maintains optional property dictionaries.
 * SetProperty creates the dictionary on first use and removes a key when given null, so stored
 * values are never null, which WriteProperties and WriteTagAttributes require. Tag, BeginTag and
 * EndTag validate names through WriteTagContents before appending, and TagWithProperties places a
 * Properties block between a begin and an end tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Jalnora.Common.Diagnostics;
using System.Security;


namespace CaldaTro.Common.Helpers
{
	public class General
	{
		/// <summary>
		/// The dictionary is passed by ref so that a null field can be replaced by a new instance;
		/// a value without HasValue removes the key instead of storing it.
		/// </summary>
		internal static void SetProperty<T>(ref Dictionary<string, object> dictionary, string name, T? value) where T : struct
		{
			if (dictionary == null)
			{
				dictionary = new Dictionary<string, object>();
			}
			if (value.HasValue)
			{
				dictionary[name] = value.Value;
			}
			else
			{
				dictionary.Remove(name);
			}
		}

		internal static void SetProperty(ref Dictionary<string, object> dictionary, string name, object value)
		{
			if (dictionary == null)
			{
				dictionary = new Dictionary<string, object>();
			}
			if (value != null)
			{
				dictionary[name] = value;
			}
			else
			{
				dictionary.Remove(name);
			}
		}

		internal static string TagWithProperties(string name, Dictionary<string, object> properties)
		{
			return TagWithProperties(name, null, properties);
		}

		internal static string TagWithProperties(string name, Dictionary<string, object> attributes, Dictionary<string, object> properties)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(BeginTag(name, attributes));
			WriteProperties(sb, properties);
			sb.Append(EndTag(name));
			return sb.ToString();
		}

		public static string Tag(string name, Dictionary<string, object> attributes, object value)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<");
			WriteTagContents(sb, name, attributes);

			// A null value gives a self-closing tag such as <A/>; any other value is appended
			// through ToString without escaping, followed by </A>.
			if (value != null)
			{
				sb.Append(">");
				sb.Append(value.ToString());
				sb.Append(EndTag(name));
			}
			else
			{
				sb.Append("/>");
			}
			return sb.ToString();
		}

		public static string Tag(string name, object value)
		{
			return Tag(name, null, value);
		}

		public static string Tag(string name, Dictionary<string, object> attributes)
		{
			return Tag(name, attributes, null);
		}

		public static string BeginTag(string name)
		{
			return BeginTag(name, null);
		}

		public static string BeginTag(string name, Dictionary<string, object> attributes)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<");
			WriteTagContents(sb, name, attributes);
			sb.Append(">");
			return sb.ToString();
		}

		public static string EndTag(string name)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("</");
			// Passing no attributes here still validates the name, so a closing tag is never
			// emitted for a name that BeginTag would reject.
			WriteTagContents(sb, name, null);
			sb.Append(">");
			return sb.ToString();
		}

		private static void WriteTagContents(StringBuilder sb, string name, Dictionary<string, object> attributes)
		{
			if (String.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException("name");
			}
			if (!SecurityElement.IsValidTag(name))
			{
				throw new GxException(string.Format("'{0}' is not a valid tag.", name));
			}

			sb.Append(name);
			WriteTagAttributes(sb, attributes);
		}

		private static void WriteTagAttributes(StringBuilder sb, Dictionary<string, object> attributes)
		{
			// Checks run in order for each pair: an empty key or a null value throws
			// ArgumentNullException, an invalid name throws GxException. Pairs before the failing
			// one have already been appended to sb.
			if (attributes != null)
			{
				foreach (var pair in attributes)
				{
					if (String.IsNullOrEmpty(pair.Key))
					{
						throw new ArgumentNullException("attribute.Key");
					}
					if (pair.Value == null)
					{
						throw new ArgumentNullException("attribute.Value");
					}
					if (!SecurityElement.IsValidAttributeName(pair.Key))
					{
						throw new GxException(string.Format("'{0}' is not a valid name when writing attribute '{0}={1}'.", pair.Key, pair.Value));
					}
					sb.Append(" ");
					sb.Append(pair.Key);
					sb.Append("=\"");
					// Values are escaped and wrapped in double quotes, for example a value of a"b
					// becomes a&quot;b.
					sb.Append(SecurityElement.Escape(pair.Value.ToString()));
					sb.Append("\"");
				}
			}
		}

		public static string Properties(Dictionary<string, object> properties)
		{
			StringBuilder sb = new StringBuilder();
			WriteProperties(sb, properties);
			return sb.ToString();
		}

		internal static void WriteProperties(StringBuilder sb, Dictionary<string, object> properties)
		{
			// A null dictionary writes nothing, while an empty one writes
			// <Properties>\r\n</Properties>. For {"A": 1} the output is
			// <Properties>\r\n<Property><Name>A</Name><Value>1</Value></Property>\r\n</Properties>.
			if (properties != null)
			{
				sb.Append("<Properties>");
				foreach (var pair in properties)
				{
					if (String.IsNullOrEmpty(pair.Key))
					{
						throw new ArgumentNullException("property.Key");
					}
					if (pair.Value == null)
					{
						throw new ArgumentNullException("property.Value");
					}
					if (!SecurityElement.IsValidTag(pair.Key))
					{
						throw new GxException(string.Format("'{0}' is not a valid name when writing property '{0}={1}'.", pair.Key, pair.Value));
					}

					sb.Append("\r\n");
					sb.Append("<Property>");
					// The name is not escaped; the IsValidTag check above is what rules out markup
					// characters in it.
					sb.AppendFormat("<Name>{0}</Name>", pair.Key);
					sb.AppendFormat("<Value>{0}</Value>", SecurityElement.Escape(pair.Value.ToString()));
					sb.Append("</Property>");
				}
				sb.Append("\r\n</Properties>");
			}
		}
	}
}
