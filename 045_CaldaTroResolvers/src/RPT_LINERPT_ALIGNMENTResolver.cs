using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Layout;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Alignment defaults to TopLeft and is locked in text mode.
	/// </summary>
	internal sealed class RPT_LINERPT_ALIGNMENTResolver : RPT_LINEResourceResolverBase,IDefaultResolver,IReadOnlyResolver,
										IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "TopLeft";//ReferenciaAEnum DefaultValue update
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
			if (this.TypedCompareFromContext(propertyBag, "AttType", CallType.Variable) == 0)
			{
				{//OnValue=False
					return (false);
				}
			}
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				{//OnValue=False
					return (false);
				}
			}

			// Every path returns false, so alignment is never shown however the checks above come
			// out.
			return false;//default visible value
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		/// <summary>
		/// Lists only text mode, even though visibility also reads AttType from the context.
		/// </summary>
		private static string[] m_dependencies = new string[] {"RPT_TEXT_MODE", };
	}
}
