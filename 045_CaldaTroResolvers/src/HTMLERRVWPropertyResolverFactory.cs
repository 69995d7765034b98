/*
 * Resolvers for the HTMLERRVW properties. A shared base supplies one lazily created
 * ResourceManager, and each sealed resolver fixes a property's default, visibility or
 * applicability.
 */
using System.Resources;
using System.Reflection;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Derived resolvers inherit GetResourceManager, which gives them access to the resource
	/// strings.
	/// </summary>
	internal class HTMLERRVWResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		#region IResourceManagerResolver Members
		/// <summary>
		/// Static, so one instance is shared by every subclass and created on the first call to
		/// GetResourceManager.
		/// </summary>
		static ResourceManager m_ResourceManager;
		public ResourceManager GetResourceManager()
		{
			if(m_ResourceManager == null)
			{
				// Loads the named resource set from the assembly that contains the runtime type of
				// the first caller.
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
		#endregion
	}
	#region HelpKeyword
	/// <summary>
	/// Hidden, with a fixed default of 67.
	/// </summary>
	internal sealed class HTMLERRVWHelpKeywordResolver : HTMLERRVWResourceResolverBase, IDefaultResolver,IVisibleResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 67;
			return true;
		}
		#endregion
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
	#region IsAbstractLayoutControl
	/// <summary>
	/// Default false, read-only and hidden in every context.
	/// </summary>
	internal sealed class HTMLERRVWIsAbstractLayoutControlResolver : HTMLERRVWResourceResolverBase, IDefaultResolver,IReadOnlyResolver,IVisibleResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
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
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
	#region ControlName
	internal sealed class HTMLERRVWControlNameResolver : HTMLERRVWResourceResolverBase,IApplyResolver
	{
		#region IApplyResolver Members
		/// <summary>
		/// Applicable only when the context's UserMode compares equal to Specific.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(TypedCompareFromContext(propertyBag, "UserMode", ControlUserMode.Specific) == 0)
				return true;
 
			return false;
		}
		#endregion
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
	#region BaseClass
	/// <summary>
	/// Always hidden; no default is supplied.
	/// </summary>
	internal sealed class HTMLERRVWBaseClassResolver : HTMLERRVWResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
	#region Class
	/// <summary>
	/// Adds nothing but an empty dependency list to the base class.
	/// </summary>
	internal sealed class HTMLERRVWClassResolver : HTMLERRVWResourceResolverBase
	{
		#region ISmartDevicesControlResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion
}
