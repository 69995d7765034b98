using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Jalnora.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// Class to group margins or padding properties so that they are only serialized as 1, 2, 3 or 4 dimensions depending on the consecutive repeated values.
	/// </summary>
	public class DimensionCompositeTypeBase : CompositeTypeBase
	{
		/// <summary>
		/// When true, a single value collapses on output and a single parsed value is copied to
		/// every property.
		/// </summary>
		readonly bool m_Repeat = true;
		/// <summary>
		/// Initializes a new instance of the <see cref="DimensionCompositeTypeBase"/> class.
		/// </summary>
		protected DimensionCompositeTypeBase(PropertiesObject style, string[] props)
			: this(style, props, true)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DimensionCompositeTypeBase"/> class.
		/// </summary>
		/// <param name="style">The style.</param>
		/// <param name="props">The props.</param>
		/// <param name="repeat">If only a value is provided, should it be repeated in the remanining dimensions?</param>
		protected DimensionCompositeTypeBase(PropertiesObject style, string[] props, bool repeat)
			: base(style, props)
		{
			m_Repeat = repeat;
		}

		/// <summary>
		/// Serializes this instance.
		/// </summary>
		public string Serialize()
		{
			if (m_PropertyObject == null)
				return string.Empty;
            
            // first holds a candidate single-value output; it survives only if every property is
            // set and all equal the first value.
            bool hasValues = false;
			string first = null;
			StringBuilder sb = new StringBuilder();
			// Each property writes one space-terminated token in descriptor order, with "_"
			// marking an unset one, so positions stay aligned for Split. Example: values
			// 1,2,unset,4 give "1 2 _ 4 ".
			foreach (PropertyDescriptor propertyDescriptor in GetDescriptors())
			{
				string val = GetValue(propertyDescriptor);
				if (!string.IsNullOrEmpty(val))
				{
					// Spaces are stripped so a value never splits into extra tokens when parsed
					// back.
					string str = FullTrim(val.ToString());
					// The first property's value seeds the candidate only when repeat is on; later
					// unequal values clear it.
					if (!hasValues && m_Repeat && sb.Length == 0)
						first = str;
					else if (first != null && !str.Equals(first))
						first = null;
					sb.AppendFormat("{0} ", str);

					hasValues = true;
				}
				else
				{
					// An unset property rules out the single-value form, because it could not be
					// restored by repetition.
					sb.Append("_ ");
					if (first != null)
						first = null;
				}
			}
            
            // All four equal, as in 5,5,5,5, serializes as "5" alone.
            if (first != null)
                return first;
			// When nothing is set the result is empty, not a row of "_" markers.
			if (!hasValues)
				return string.Empty;

			// The text keeps its trailing space.
			return sb.ToString();
		}

		protected virtual string GetValue(PropertyDescriptor descriptor)
		{
			object val = descriptor.GetValue(m_PropertyObject);
			if (val != null)
				return val.ToString();

			return null;

		}

		public string StringValue { get; set; }

		protected static string FullTrim(string s)
		{
			// Values without spaces are returned as they are, with no new string built.
			if (s.IndexOf(' ') == -1)
				return s;
            
            var sb = new StringBuilder();
			foreach (char c in s)
			{
				if (c != ' ')
					sb.Append(c);
			}
            return sb.ToString();
		}

        /// <summary>
        /// Reset the values of the properties to null.
        /// </summary>
        internal virtual void Reset()
        {
            if (m_PropertyObject == null)
                return;

            foreach (string name in m_PropertyNames)
            {
                PropertyDescriptor property = m_PropertyObject.GetPropertyDescriptor(name);
                if (property != null)
                {
                    m_PropertyObject.ResetProperty(name);
                }
            }
        }

        /// <summary>
        /// Parse the values from the string and distribute it between individual properties.
        /// </summary>
        /// <param name="p">The p.</param>
        internal virtual void Set(string p)
        {
            if (m_PropertyObject == null)
                return;

			// Set assumes p is not null; Split trims it right away.
			string[] values = Split(p);
			int a = 0;
			// One token with repeat on fills every property, mirroring the collapsed form
			// Serialize writes.
			if (values.Length == 1 && m_Repeat)
			{
				foreach (string prop in m_PropertyNames)
				{
					SetPropertyValue(prop, values[0]);
				}
			}
			else
			{
				foreach (string val in values)
				{
					// Tokens beyond the number of properties are counted but ignored.
					if (m_PropertyNames.Length > a)
					{
						SetPropertyValue(m_PropertyNames[a], val);
					}

					a++;
				}
			}
			
			ThemeStyle style = m_PropertyObject as ThemeStyle;
			if (style != null)
			{
				// a counts the tokens parsed; zero or more tokens than properties means all
				// properties are refreshed.
				if (a == 0 || a > m_PropertyNames.Length)
					a = m_PropertyNames.Length;
				
				for (int i = 0; i < a; i++)
				{
					// Only the properties just assigned are pushed into the style's box shadow.
					if (ThemeStyle.IsBoxShadowComponent(m_PropertyNames[i]))
						style.UpdateBoxShadowComponent(m_PropertyNames[i]);
				}
			}
        }

		protected virtual void SetPropertyValue(string name, string value)
		{
			// A null token comes from "_" and restores the property default instead of storing a
			// value.
			if (value == null)
			{
				m_PropertyObject.ResetProperty(name);
			}
			else
			{
				PropertyDescriptor prop = m_PropertyObject.GetPropertyDescriptor(name);
				// Text goes through the property's converter when it accepts strings; otherwise
				// the raw text is stored.
				if (prop != null && prop.Converter.CanConvertFrom(typeof(string)))
					m_PropertyObject.SetPropertyValue(name, prop.Converter.ConvertFrom(value));
				else
					m_PropertyObject.SetPropertyValue(name, value);
			}
		}

		static string[] Split(string s)
		{
			List<string> l = new List<string>();

			s = s.Trim();
			while (s.Length > 0)
			{
				string value;
				// An rgb(...) value holds inner spaces, so it is cut at the closing parenthesis
				// instead of the next space.
				if (s.StartsWith("rgb("))
				{
					int close = s.IndexOf(')');
					if (close < 0)
						close = s.Length - 1;
					value = s.Substring(0, close + 1);
					s = s.Substring(close + 1);
				}
				else
				{
					int space = s.IndexOf(' ');
					if (space > 0)
					{
						value = s.Substring(0, space);
						s = s.Substring(space + 1);
					}
					else
					{
						value = s;
						s = string.Empty;
					}
				}
				// Trimming here lets several spaces between tokens count as one separator.
				s = s.Trim();
				if (value == "_")
					l.Add(null);
				else
					l.Add(FullTrim(value));
			}
			return l.ToArray();
		}
	}

	/// <summary>
	/// Variant that reads and writes values through the properties object's own string conversion,
	/// not the descriptor's type converter.
	/// </summary>
	public class StringDimensionCompositeTypeBase : DimensionCompositeTypeBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DimensionCompositeTypeBase"/> class.
		/// </summary>
		/// <param name="style">The style.</param>
		/// <param name="props">The props.</param>
		protected StringDimensionCompositeTypeBase(PropertiesObject style, string[] props)
			: base(style, props)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DimensionCompositeTypeBase"/> class.
		/// </summary>
		/// <param name="style">The style.</param>
		/// <param name="props">The props.</param>
		/// <param name="repeat">If only a value is provided, should it be repeated in the remanining dimensions?</param>
		protected StringDimensionCompositeTypeBase(PropertiesObject style, string[] props, bool repeat)
			: base(style, props, repeat)
		{
		}

		protected override string GetValue(PropertyDescriptor descriptor)
		{
			return m_PropertyObject.GetPropertyValueString(descriptor.Name);
		}

		protected override void SetPropertyValue(string name, string value)
		{
			if (value == null)
			{
				m_PropertyObject.ResetProperty(name);
			}
			else
			{
				object val = m_PropertyObject.GetPropertyValueFromString(name, value);
				m_PropertyObject.SetPropertyValue(name, val);
			}
		}
	}
}
