/*
 * Governs an item value that is shown in design contexts and applies only to ControlType 3 items
 * that are not user controls. IsValid rejects an empty string or a null only when the item is
 * ControlType 3 and not enumerated; every other value passes.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMControlCheckValueResolver: SDTITEMResourceResolverBase, IVisibleResolver, IApplyResolver, IValidResolver
	{
        #region IVisibleResolver Members
		
        public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 ||
			     base.TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
				
			return true;
		}
		
        #endregion

        #region IValidResolver Members
		
		/// <summary>
		/// The empty-string test and the null test run the same item check. For example,
		/// ControlType 3 with IsEnumerated false fails for both "" and null, while IsEnumerated
		/// true accepts both.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
        {
			if (base.TypedCompare(propertyBag, value, string.Empty) == 0)
			{
				if (
					base.TypedCompare(propertyBag, "ControlType", 3) == 0 &&
					base.TypedCompare(propertyBag, "IsEnumerated", true) != 0
					)
					return false;
			}

        	if (base.Compare(propertyBag, value, null) == 0)
			{
				if (
					base.TypedCompare(propertyBag, "ControlType", 3) == 0 && 
					base.TypedCompare(propertyBag, "IsEnumerated", true) != 0
					)
					return false;
			}
			return true;
		}
        
        #endregion
        
        #region IApplyResolver Members
		
		public bool IsApplicable(IPropertyBag propertyBag)
        {
        	if(
				base.TypedCompare(propertyBag, "ControlType", 3) == 0 &&
					base.TypedCompare(propertyBag, "IsUserControl", false) == 0
					)
			{
				if (base.TypedCompare(propertyBag, "ControlType", 3) == 0)
					return true;
			}
				
			return false;
        }
        #endregion
        
        #region 
        
		static string[] m_dependencies = new string[]
        {
			"IDEnumDefinedValues",
			"ControlType",
			"IsUserControl",
			"IsEnumerated"
		};
		public string[] GetDependencies()
        {
			return m_dependencies;
		}

		#endregion
	}
}
