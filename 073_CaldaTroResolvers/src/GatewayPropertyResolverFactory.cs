/*
 * Defines the resolvers behind the gateway properties. Each derives from
 * GatewayResourceResolverBase, which lazily creates one static resource manager, and handles one
 * property. The common four mirror the flow-node resolvers, and PWFGatewayType offers a fixed list
 * of four code and name pairs. PWFNSCndPrg decides its visibility from the current gateway type
 * and lists that property as its only dependency.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class GatewayResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		#region Private attributes

		/// <summary>
		/// Shared by every gateway resolver and created on the first call; later calls return the
		/// same instance.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;

		#endregion

		#region IResourceManagerResolver members

		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}

		#endregion
	}

	internal sealed class GatewayResolversTriggerResolver : GatewayResourceResolverBase, IVisibleResolver, IResolver
	{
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

	internal sealed class GatewayPWFPrcIdResolver : GatewayResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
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

	internal sealed class GatewayPWFTaskNameResolver : GatewayResourceResolverBase, IDefaultResolver, IResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// string.Empty, which is the same value as the "" used by the flow-node resolvers.
			value = string.Empty;
			return true;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class GatewayPWFTaskDscResolver : GatewayResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = string.Empty;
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

	internal sealed class GatewayPWFGatewayTypeResolver : GatewayResourceResolverBase, IValuesResolver, IResolver
	{
		#region TypesAndValues Values

		/// <summary>
		/// Stored codes paired with display names. The loader's default "I" is the first code,
		/// paired with "Inclusive".
		/// </summary>
		private static ValuesItem [] m_values = new ValuesItem[]
		{
			new ValuesItem("I", "Inclusive"),
			new ValuesItem("X", "Exclusive"),
			new ValuesItem("P", "Parallel"),
			new ValuesItem("E", "Event")
		};

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			// Both lookups and GetValues read this same static array through the ResolverBase
			// helpers, so a pair added to the array shows up in the list and in both lookups.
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
			return null;
		}

		#endregion
	}
	
	internal sealed class GatewayPWFNSCndPrgResolver : GatewayResourceResolverBase, IVisibleResolver, IResolver
	{
	    #region Private members

	    /// <summary>
	    /// Names the one property that IsVisible reads.
	    /// </summary>
	    private static string[] m_dependencies = new string[] { "PWFGatewayType" };
	    
	    #endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Visible only when TypedCompare returns 0 for "I" or for "X". For type "P", both
			// calls return non-zero and the method returns false. For "X", the second call returns
			// 0, so the condition fails and it returns true.
			if (TypedCompare(propertyBag, "PWFGatewayType", "I") != 0
			&&	TypedCompare(propertyBag, "PWFGatewayType", "X") != 0)
				return false;
			return true;
		}

		#endregion
		
		#region IResolver Members
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
