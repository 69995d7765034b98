using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Layout;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Line width defaults to 1; in text mode it is locked and hidden, the same as the fore color.
	/// </summary>
	internal sealed class RPT_LINERPT_LINEWIDTHResolver : RPT_LINEResourceResolverBase,IDefaultResolver,IReadOnlyResolver,
										IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;//Int32 DefaultValue update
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
		private static string[] m_dependencies = new string[] {"RPT_TEXT_MODE", };
	}
}
