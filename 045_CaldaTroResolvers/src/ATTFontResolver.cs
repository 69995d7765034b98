/*
 * Gives the font property a default and hides it for listed AttType values, user controls and
 * ControlType 999. It reads no context values, so its visibility depends only on the bag.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTFontResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		static string[] m_dependencies = { "AttType", "IsUserControl", "ControlType", "AttID" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) 
        {
			// The default is a plain string holding a face name and a size, not a Font object,
			// unlike the color resolvers, which return converted values.
			value = "Verdana,12";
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
			if( TypedCompare(propertyBag, "AttType", 7) == 0 )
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
