/*
 * Controls whether the invitemsg property is visible and applicable. IsVisible hides it for
 * AttType 7, 14, 92 and 93, user controls and ControlType 999. IsApplicable is a separate test
 * that fails for AttType 6, 7 or 14.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTinvitemsgResolver : ATTResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		static string[] m_dependencies = { "AttType", "IsUserControl", "ControlType" };

		public bool IsVisible(IPropertyBag propertyBag) 
        {
			if( TypedCompare(propertyBag, "AttType", 7) == 0 )
			{
				return false;
			}
			if( TypedCompare(propertyBag, "AttType", 14) == 0 )
			{
				return false;
			}
			if( TypedCompare(propertyBag, "IsUserControl", true) == 0 ) 
			{
				return false;
			}
			if( TypedCompare(propertyBag, "ControlType", 999) == 0 )
			{
				return false;
			}		
			if( TypedCompare(propertyBag, "AttType", 93) == 0 )
			{
				return false;
			}
			if( TypedCompare(propertyBag, "AttType", 92) == 0 )
			{
				return false;
			}
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag) 
		{
			// AttType must differ from all three values. So AttType 6 leaves the property visible
			// but not applicable, while 7 and 14 fail both tests.
			if( TypedCompare(propertyBag, "AttType", 6) != 0
				&& TypedCompare(propertyBag, "AttType", 14) != 0 
				&& TypedCompare(propertyBag, "AttType", 7) != 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies() 
		{
			return m_dependencies;
		}
	}
}
