/*
 * Only decides whether the tooltip text property is visible. It is hidden for AttType 7 or 14,
 * user controls, or ControlType 999, and shown otherwise, including AttType 92 and 93, which other
 * resolvers hide.
 */
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	internal sealed class ATTTooltipTextResolver : ATTResourceResolverBase, IVisibleResolver
	{
		static string[] m_dependencies = { "AttType", "IsUserControl", "ControlType"};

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
			if( TypedCompare(propertyBag, "AttType", 14) == 0 )
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies() 
		{
			return m_dependencies;
		}
	}
}
