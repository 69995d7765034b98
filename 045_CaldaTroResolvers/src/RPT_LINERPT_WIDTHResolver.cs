using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Layout;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Width depends on text mode for its default and on line direction for whether it is locked
	/// and shown.
	/// </summary>
	internal sealed class RPT_LINERPT_WIDTHResolver : RPT_LINEResourceResolverBase,IDefaultResolver,IReadOnlyResolver,
										IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// In text mode the default is 10 and it is applied.
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				value = 10;//Int32 DefaultValue update
				return true;//Indica si debe considerarse el valor devuelto en value
			}

			value = 100;//Int32 DefaultValue update
			// Outside text mode the result is false, so 100 is not taken and the static default or
			// the custom default resolver decides.
			return false;//Indica si debe considerarse el valor devuelto en value
		}
		/// <summary>
		/// A vertical line has no editable width.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			//ReadOnly Internal Implementation
			if (this.Compare(propertyBag, "RPT_LINEDIRECTION", "Vertical") == 0)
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
			if (this.Compare(propertyBag, "RPT_LINEDIRECTION", "Vertical") == 0)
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
		/// Both names are listed so width is evaluated again when text mode or direction changes.
		/// </summary>
		private static string[] m_dependencies = new string[] {"RPT_TEXT_MODE","RPT_LINEDIRECTION", };
	}
}
