/*
 * Supplies the Fill property's default of true. It hides the property for the same AttType,
 * IsUserControl and ControlType cases as the back color resolver, but without that resolver's Fill
 * and context checks.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTFillResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		static string[] m_dependencies = { "AttType", "IsUserControl", "ControlType", "AttID" }; 

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) 
        {
			// The default is a boxed bool. The back color resolver hides itself only when Fill is
			// false in user mode, so with this default back color stays visible there.
			value = true;
			return true;
		}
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
			if( TypedCompare(propertyBag, "AttType", 7) == 0 || TypedCompare(propertyBag, "AttType", 14) == 0 )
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
		public string[] GetDependencies() 
		{
			return m_dependencies;
		}
	}
}
