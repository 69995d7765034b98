/*
 * Holds the basic resolvers that DATASELECTORPropertyResolverFactory registers, one per
 * DATASELECTOR property, all sharing one resource manager from the base class. Name rejects null
 * or empty values, and Description declares Name as its dependency. Signatures and SdtTypes are
 * read-only and hidden, and default to an empty string. The reference and parameter resolvers only
 * return null from GetDependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Resolvers.Default;
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Resources;

namespace CaldaTro.Resolvers
{
	#region ResourceResolverBase

	/// <summary>
	/// Base for the data selector resolvers; gives each one the shared resource manager for the
	/// "CaldaTro.Resolvers.Resources" table.
	/// </summary>
	internal class DATASELECTORResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so all subclasses share one instance; it is separate from the field of the same
		/// name in SYNCResourceResolverBase, even though both load the same resource table.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;

		public System.Resources.ResourceManager GetResourceManager()
		{
			// Created on the first request, then reused.
			if (m_ResourceManager == null)
			{
				// GetType() gives the runtime subclass, but every subclass here lives in this
				// assembly, so the lookup assembly is the same.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	#endregion

	#region Name

	internal sealed class DATASELECTORNameResolver : DATASELECTORResourceResolverBase, IValidResolver
	{
		#region IValidResolver Members

		/// <summary>
		/// Two checks: Compare against null, then TypedCompare against the empty string; a result
		/// of 0 from either rejects the value, so null and "" are invalid while a non-empty name
		/// such as "Sel1" passes.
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

		/// <summary>
		/// Returns null rather than an empty array; no other property is listed.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	#endregion

	#region  Description

	internal sealed class DATASELECTORDescriptionResolver : DATASELECTORResourceResolverBase
	{
		#region m_dependencies

		/// <summary>
		/// Static array shared by all instances and returned as is, not copied.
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

	#region IdDataSelector

	internal sealed class DATASELECTORidDataSelectorResolver : DATASELECTORResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	#endregion

	#region IdDataSelectorParms

	internal sealed class DATASELECTORidDataSelectorParmsResolver : DATASELECTORResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	#endregion

	#region Signatures

	/// <summary>
	/// Default "" together with IsReadOnly true and IsVisible false, whatever the property bag
	/// holds.
	/// </summary>
	internal sealed class DATASELECTORSignaturesResolver : DATASELECTORResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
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

	#region SdtTypes

	/// <summary>
	/// Same rules as the Signatures resolver.
	/// </summary>
	internal sealed class DATASELECTORSdtTypesResolver : DATASELECTORResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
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
}
