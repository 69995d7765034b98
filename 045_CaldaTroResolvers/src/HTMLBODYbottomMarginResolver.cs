/*
 * Resolver for bottomMargin: the default is the string "0" and the property applies only when the
 * context UserMode is UserModes.Web.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This property have this dependences:
	/// 
	/// 1) default value:= 0
	/// 
	/// 2) applicable property => UserMode == 1;
	/// 
	/// </summary>
	internal sealed class HTMLBODYbottomMarginResolver : HTMLBODYResourceResolverBase,
		IDefaultResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A string, matching the System.String type and the loader's DefaultValue.
			value = "0";
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Zero from the comparison means the modes match; otherwise false.
			if (TypedCompareFromContext(propertyBag, "UserMode", UserModes.Web) == 0)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
