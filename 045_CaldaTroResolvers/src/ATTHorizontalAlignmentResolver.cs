/*
 * Describes a horizontal alignment property with three fixed choices, stored as lowercase strings
 * and shown with capitalised names. IsVisible hides it for the shared AttType, user control and
 * ControlType 999 cases. It also hides it for AttType 45, ControlType 3, and abstract layout
 * controls in user mode.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTHorizontalAlignmentResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
#region IDefaultResolver

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) 
        {
			// The default must equal one of the m_values keys, here the first, so it maps to the
			// display name Left.
			value = "left";
			return true;
		}

#endregion

#region IVisibleResolver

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
			if( TypedCompare(propertyBag, "AttType", 45) == 0 )
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ControlType", 3) == 0)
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
			if (CompareFromContext(propertyBag, "IsAbstractLayoutControl", "-1") == 0 &&
				CompareFromContext(propertyBag, "UserMode", "1") == 0)
			{
				return false;
			}
			return true;
		}

#endregion

#region IValuesResolver

		private static ValuesItem[] m_values = new ValuesItem [] 
			{
				new ValuesItem("left", "Left"),
				new ValuesItem("center", "Center"),
				new ValuesItem("right", "Right")
			};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) 
        {
			// Returns the whole table every time, with no filtering by ControlType as in the
			// format resolver.
			return m_values;
		}
		public object GetValueFromName(string name) 
        {
			// The base helpers map between display names such as Center and stored keys such as
			// center.
			return GetValue(m_values, name);
		}
		public string GetNameFromValue(object value) 
        {
			return GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported() 
        {
			return false;
		}

#endregion

#region IDependent
		static string[] m_dependencies = { "AttType", "IsUserControl", "ControlType", "AttID" }; 

		public string[] GetDependencies() 
		{
			return m_dependencies;
		}
#endregion
	}
}
