/*
 * Gives line direction the default Horizontal and rejects two direction values, accepting any
 * other.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Layout;

namespace CaldaTro.Resolvers
{
	internal sealed class RPT_LINERPT_LINEDIRECTIONResolver : RPT_LINEResourceResolverBase,IDefaultResolver,IValidResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Horizontal";//ReferenciaAEnum DefaultValue update
			return true;//Indica si debe considerarse el valor devuelto en value
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Compares the proposed value, not the stored one. For example, Slant or BackSlant
			// gives false, while Vertical gives true.
			if (this.Compare(propertyBag, value, "Slant" )== 0)
			{
				return false;
			}
			if (this.Compare(propertyBag, value, "BackSlant" )== 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
