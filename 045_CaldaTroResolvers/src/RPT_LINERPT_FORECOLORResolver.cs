using System.Drawing;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Layout;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The fore color defaults to black; in text mode it is locked and hidden.
	/// </summary>
	internal sealed class RPT_LINERPT_FORECOLORResolver : RPT_LINEResourceResolverBase,IDefaultResolver,IReadOnlyResolver,
										IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Parsed with the invariant culture so the color name reads the same under any UI
			// culture.
			value = new ColorConverter().ConvertFromInvariantString("Black");//Color DefaultValue update
			return true;//Indica si debe considerarse el valor devuelto en value
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			//ReadOnly Internal Implementation
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				{//OnValue
					return (true);
				}
			}
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			//Visible Internal Implementation
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				{//OnValue=False
					return (false);
				}
			}

			return true;//default visible value
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		/// <summary>
		/// Text mode is listed so locking and visibility update when it changes.
		/// </summary>
		private static string[] m_dependencies = new string[] {"RPT_TEXT_MODE", };
	}
}
