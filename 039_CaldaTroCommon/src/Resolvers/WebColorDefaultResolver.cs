/*
 * Resolves grid and table colors from a theme. ControlThemeParentResolver finds the theme parent
 * for the control property. The theme property is read first as a string parsed by ColorConverter,
 * then as an object converted to Color through its type's TypeConverter. Subclasses only choose
 * the two property names.
 */
using System.ComponentModel;
using System.Drawing;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.BL.Framework;

namespace CaldaTro.Common.Resolvers
{
	public class WebColorDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Control property used to locate the theme parent.
		/// </summary>
		string m_ControlPropertyName;
		/// <summary>
		/// Theme property read from that parent to get the color.
		/// </summary>
		string m_ThemePropertyName;
		
		public WebColorDefaultResolver(string controlPropertyName, string themePropertyName)
		{
			m_ControlPropertyName = controlPropertyName;
			m_ThemePropertyName = themePropertyName;
		}

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object parent = ControlThemeParentResolver.Instance.GetParent(properties, m_ControlPropertyName);
			if (parent != null)
			{
				string strValue = Jalnora.Common.Properties.PropertyAccessor.GetValueString(parent, m_ThemePropertyName);
				if (!string.IsNullOrEmpty(strValue))
				{
					
                    // ColorConverter accepts names such as "Red" or hex such as "#FF0000". Any
                    // parse failure is swallowed, so the code goes on to the typed conversion
                    // below.
                    try
					{
						value = new ColorConverter().ConvertFromString(strValue);
						return true;
					}
					catch { }
				}
				object parentValue = Jalnora.Common.Properties.PropertyAccessor.GetValue(parent, m_ThemePropertyName);
				if (parentValue != null)
				{
					try
					{
						// The second attempt covers an empty string, or a value whose type's
						// converter can turn it into a Color. A failure here is also swallowed and
						// leads to no default.
						TypeConverter converter = TypeDescriptor.GetConverter(parentValue.GetType());
						if (converter.CanConvertTo(typeof(Color)))
						{
							value = converter.ConvertTo(parentValue, typeof(Color));
							return true;
						}
					}
					catch { }
				}
			}
			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
	/// <summary>
	/// Pairs AllBackColor with the theme's grid_background_color; each subclass below pairs one
	/// grid or table color property with its theme property in the same way.
	/// </summary>
	public class AllBackColorDefaultResolver : WebColorDefaultResolver
	{
		public AllBackColorDefaultResolver() : base("AllBackColor", "grid_background_color")
		{
		}
	}
	public class LinesBackColorDefaultResolver : WebColorDefaultResolver
	{
		public LinesBackColorDefaultResolver() : base("LinesBackColor", "lines_background_color")
		{
		}
	}
	public class LinesBackColorEvenDefaultResolver : WebColorDefaultResolver
	{
		public LinesBackColorEvenDefaultResolver() : base("LinesBackColor2", "linesEven_background_color")
		{
		}
	}
	public class TitleBackColorDefaultResolver : WebColorDefaultResolver
	{
		public TitleBackColorDefaultResolver() : base("TitleBackColor", "title_background_color")
		{
		}
	}
	public class LinesForeColorDefaultResolver : WebColorDefaultResolver
	{
		public LinesForeColorDefaultResolver() : base("LinesColor", "lines_color")
		{
		}
	}
	public class TitleForeColorDefaultResolver : WebColorDefaultResolver
	{
		public TitleForeColorDefaultResolver() : base("TitleColor", "title_color")
		{
		}
	}
	public class TableBackColorDefaultResolver : WebColorDefaultResolver
	{
		public TableBackColorDefaultResolver() : base("bgColor", "background_color")
		{
		}
	}
}
