/*
 * Defines the SYNC resolvers that SYNCPropertyResolverFactory registers, one class per property.
 * They supply fixed value lists for the security level, sync criteria, granularity and local
 * changes properties, along with fixed defaults and visibility rules. Where visibility depends on
 * another property, the resolver also names that property in its dependency list.
 * MinTimeBetweenSync and DataSyncGranularity watch idDataSyncCriteria, and MinTimeBetweenSends
 * watches LocalChangesProcessing. The client ID and secret instead read IsMain from context, which
 * the factory's context resolver lists.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Resolvers.Default;
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.SDT;
using Jalnora.Common.Resources;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Crypto;
using Jalnora.Common.Put;
using System.Collections;

namespace CaldaTro.Resolvers
{
	#region ResourceResolverBase

	internal class SYNCResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static and shared by every SYNC resolver; it is distinct from the DATASELECTOR base's
		/// field, though it names the same resource table.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;

		public System.Resources.ResourceManager GetResourceManager()
		{
			// The first request creates it; later requests reuse it.
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	#endregion

	#region Name

	internal sealed class SYNCNameResolver : SYNCResourceResolverBase, IValidResolver
	{
		#region IValidResolver Members

		/// <summary>
		/// Returns false when the value compares equal (0) to null or, by typed comparison, to the
		/// empty string; "" fails and "Sync1" passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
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

	#endregion

	#region  Description

	internal sealed class SYNCDescriptionResolver : SYNCResourceResolverBase
	{
		#region m_dependencies

		/// <summary>
		/// Description lists Name as its only dependency; the static array is returned without
		/// copying.
		/// </summary>
		private static string[] m_dependencies = new string[] { "Name" };

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	#endregion

	#region Signatures

	/// <summary>
	/// Default "" with read-only true and visible false for every property bag.
	/// </summary>
	internal sealed class SYNCSignaturesResolver : SYNCResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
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

	#region IdEventReplicator

	internal sealed class SYNCidEventReplicatorResolver : SYNCResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	#endregion

    #region IntegratedSecurityLevel

	internal sealed class SYNCIntegratedSecurityLevelResolver : SYNCResourceResolverBase, IValuesResolver
	{
		#region m_values

		/// <summary>
		/// Three allowed entries; GetValues hands back this static array itself, and the name and
		/// value lookups go through the base GetValue and GetName helpers over the same table.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
        {
			new ValuesItem("SecurityNone", "None"),
			new ValuesItem("SecurityLow", "Authentication"),
			new ValuesItem("SecurityHigh", "Authorization"),
		};

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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
			return null;
		}

		#endregion
	}

	#endregion

    #region PermissionPrefix

	internal sealed class SYNCIntegratedSecurityPermissionPrefixResolver : SYNCResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	#endregion

    #region ClientID

	internal sealed class SYNCIntegratedSecurityObjClientIDResolver : SYNCResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden only when the context value IsMain compares equal to false; any other result
            // shows it. IsMain is declared by SYNCContextResolver, so GetDependencies here stays
            // null.
            if (TypedCompareFromContext(propertyBag, "IsMain", false) == 0)
            {
                return false;
            }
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

    #endregion

    #region ClientSecret

	internal sealed class SYNCIntegratedSecurityObjClientSecretResolver : SYNCResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Same IsMain rule as the client ID resolver.
            if (TypedCompareFromContext(propertyBag, "IsMain", false) == 0)
            {
                return false;
            }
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

    #endregion

    #region EncriptionKey

	internal sealed class SYNCIntegratedSecurityObjClientEncriptionKeyResolver : SYNCResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Always hidden, whatever the bag holds.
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

    #region DataSyncCriteria

	internal sealed class SYNCidDataSyncCriteriaResolver : SYNCResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default is the first entry of m_values below.
            value = "OnAppLaunch";
            return true;
        }

        #endregion

        #region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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
			return null;
		}

		#endregion

		#region m_values

		/// <summary>
		/// Declared after the methods that use it; static initializers run before any member is
		/// used, so this placement does not matter.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
        {
			new ValuesItem("OnAppLaunch", "On Application Launch"),
			new ValuesItem("ElapsedTime", "After Elapsed Time"),
			new ValuesItem("idManual", "Manual"),
			new ValuesItem("Never", "Never"),
		};

		#endregion
    }

    #endregion

    #region MinTimeBetweenSync

	internal sealed class SYNCidMinTimeBetweenSyncResolver : SYNCResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region m_dependencies

        private static string[] m_dependencies = new string[] { "idDataSyncCriteria" };

        #endregion

        #region IDefaultResolver Members

        /// <summary>
        /// The default is the int 600, regardless of the bag.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 600;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden when idDataSyncCriteria is idManual or Never, shown for OnAppLaunch and
            // ElapsedTime; this read is why idDataSyncCriteria is listed as a dependency.
            if (TypedCompare(propertyBag, "idDataSyncCriteria", "idManual") == 0 ||
                TypedCompare(propertyBag, "idDataSyncCriteria", "Never") == 0)
            {
                return false;
            }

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

    #endregion

    #region DataSyncGranularity

	internal sealed class SYNCidDataSyncGranularityResolver : SYNCResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        #region m_values

		private static ValuesItem[] m_values = new ValuesItem[]
        {
			new ValuesItem("idByRow", "By Row"),
			new ValuesItem("idByTable", "By Table"),
		};

        #endregion

        #region m_dependencies

        private static string[] m_dependencies = new string[] { "idDataSyncCriteria" };

        #endregion

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Default idByRow, the first of the two entries.
            value = "idByRow";
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden only when idDataSyncCriteria is Never, so unlike MinTimeBetweenSync it stays
            // visible for idManual.
            if (TypedCompare(propertyBag, "idDataSyncCriteria", "Never") == 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

    #endregion

    #region LocalChangesProcessing

	internal sealed class SYNCLocalChangesProcessingResolver : SYNCResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region m_values

		private static ValuesItem[] m_values = new ValuesItem[]
        {
			new ValuesItem("WhenConnected", "When connected"),
			new ValuesItem("UserDefined", "Manual"),
			new ValuesItem("Never", "Never"),
		};

		#endregion

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Default WhenConnected, the first of the three entries.
			value = "WhenConnected";
			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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
			return null;
		}

		#endregion
    }

    #endregion

    #region MinTimeBetweenSends

	internal sealed class SYNCMinTimeBetweenSendsResolver : SYNCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region m_dependencies

		private static string[] m_dependencies = new string[] { "LocalChangesProcessing" };

		#endregion

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the int 0.
			value = 0;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Shown only when LocalChangesProcessing equals WhenConnected; UserDefined, Never or
			// any other value hides it.
			if (TypedCompare(propertyBag, "LocalChangesProcessing", "WhenConnected") != 0)
            {
                return false;
            }

			return true;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			// Lists LocalChangesProcessing, the property IsVisible reads.
			return m_dependencies;
		}

		#endregion
    }

	#endregion
}
