/*
 * Supplies resolvers for query element properties that decide visibility, defaults and allowed
 * values from other properties in the same property bag. Each visibility rule reads boolean or
 * string properties through TypedCompare, and each resolver that reads other properties lists them
 * in GetDependencies. Several resolvers answer with constants: the order-node flag and the
 * function type are hidden, with fixed defaults of false and "None", and the complete description
 * is always hidden. When the function type holds its default "None", the aggregation type is
 * hidden.
 */
using System.Collections.Generic;


using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
	{
	/// <summary>
	/// The static field belongs to this class, so its cached ResourceManager is separate from the
	/// one held by the GRP resolver base, although both load the same resource name.
	/// </summary>
	internal class QueryElementPropertiesObjectResourceResolverBase: ResolverBase, IResourceManagerResolver
		{
		private static System.Resources.ResourceManager m_ResourceManager = null;

		public System.Resources.ResourceManager GetResourceManager()
			{
			if (m_ResourceManager == null)
				{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
				}
			return m_ResourceManager;
			}
		}

	#region IDefaultResolver Implementations
	internal sealed class QueryElementPropertiesObjectQueryElementIsOrderNodeResolver: QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
		#region IDefaultResolver Members

		/// <summary>
		/// Always yields false as the default and returns true alongside it.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
			value = false;
			return true;
			}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
			{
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
	#endregion


	#region IVisibleResolver Implementations

	internal sealed class QueryElementPropertiesObjectNameResolver: QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
		{
		/// <summary>
		/// Lists exactly the four properties IsVisible reads; keep the list and the condition in
		/// step when either changes.
		/// </summary>
		private static string[] m_dependencies = new string [] { "QueryElementFirstTreeLevel", "QueryElementIsOrderNode", "QueryElementIsNodeChildOfFiltersNode", "QueryElementIsOnlyAppearanceNode" };

		#region IVisibleResolver Members

		/// <summary>
		/// Hidden when QueryElementFirstTreeLevel is false, or when any of the other three flags is
		/// true; the tests short-circuit from left to right. Example: first level true and the
		/// other three false gives visible, while first level false hides the property regardless
		/// of the rest.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
			{
			if ((TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0) || (TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0) || (TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0) || (TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0))
				{
				return false;
				}
			else
				{
				return true;
				}
			}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
			{
			return m_dependencies;
			}

		#endregion
		}

	internal sealed class QueryElementPropertiesObjectDescriptionResolver: QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
		{
		#region IVisibleResolver Members
		/// <summary>
		/// Same rule as the name resolver; this list names the same four properties in a different
		/// order.
		/// </summary>
		private static string[] m_dependencies = new string [] { "QueryElementFirstTreeLevel", "QueryElementIsNodeChildOfFiltersNode", "QueryElementIsOrderNode", "QueryElementIsOnlyAppearanceNode" };

		public bool IsVisible(IPropertyBag propertyBag)
			{
			if ((TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0) || (TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0) || (TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0) || (TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0))
				{
				return false;
				}
			else
				{
				return true;
				}
			}

		#endregion
	#region IResolver Members

		public string[] GetDependencies()
			{
			return m_dependencies;
			}

		#endregion
		}

	internal sealed class QueryElementPropertiesObjectCompleteDescriptionResolver: QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
		{
		#region IVisibleResolver Members

		/// <summary>
		/// Always hidden, and reads nothing from the property bag.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
			{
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
	#endregion

	#region IDefaultResolver Implementations
	internal sealed class QueryElementPropertiesObjectQueryElementFunctionTypeResolver: QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
		{
		/// <summary>
		/// The two allowed values, each using the same text as name and value. GetValueFromName and
		/// GetNameFromValue look them up in this array through the base class's GetValue and
		/// GetName.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Aggregation", "Aggregation"), new ValuesItem("None", "None") };
		private static string[] m_dependencies = new string [] { "QueryElementIsOrderNode", "QueryElementIsFilter" };
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
			// "None" is one of the two entries in m_values, so the default is always a listed
			// value.
			value = "None";
			return true;
			}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
			{
			return false;
			}

		#endregion
		#region IValuesResolver Members

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
			{
			return m_values;
			}

		public object GetValueFromName(string name)
			{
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

		#region IResolver Members

		public string[] GetDependencies()
			{
			return m_dependencies;
			}

		#endregion
		}

	internal sealed class QueryElementPropertiesObjectQueryElementAggregationTypeEnumResolver: QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
		{
		/// <summary>
		/// Lists exactly the three properties IsVisible reads; keep the two in step when changing
		/// the condition.
		/// </summary>
		private static string[] m_dependencies = new string [] { "QueryElementFunctionType", "QueryElementIsFilter", "QueryElementIsOrderNode" };
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
			{
			// Visible only when QueryElementFunctionType equals "Aggregation" and neither
			// QueryElementIsFilter nor QueryElementIsOrderNode is true. With the function type at
			// "None", the first test already hides it.
			if ((TypedCompare(propertyBag, "QueryElementFunctionType", "Aggregation") != 0) || (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0) || (TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0))
				{
				return false;
				}
			else
				{
				return true;
				}
			}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
			{
			return m_dependencies;
			}

		#endregion
		}
	#endregion
}
