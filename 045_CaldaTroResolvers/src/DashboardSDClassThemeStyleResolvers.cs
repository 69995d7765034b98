/*
 * Defines the per-property resolvers that DashboardSDClassThemeStylePropertyResolverFactory
 * registers. All of them derive from a base class that lazily creates one ResourceManager for
 * "CaldaTro.Resolvers.Resources", held in a single static field shared by every subclass. The name
 * resolver validates values, the CanRename and ResponsiveRuleId resolvers return fixed defaults,
 * and each concrete class reports the properties it depends on through GetDependencies.
 */
using System.Resources;
using System.Xml.Serialization;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Objects.Themes.Extended;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Resolvers.Handlers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	#region Resources

	internal class DashboardSDClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{		
		static private ResourceManager m_ResourceManager = null;
		/// <summary>
		/// The manager is created on the first call and returned unchanged on every later call.
		/// base.GetType() yields the runtime subclass, whose assembly supplies the resources.
		/// </summary>
		public ResourceManager GetResourceManager() 
		{
			if (m_ResourceManager == null) 
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	#endregion Resources

	internal sealed class DashboardSDClassThemeStyleThemeStyleNameResolver : DashboardSDClassThemeStyleResourceResolverBase, IValidResolver
	{
		/// <summary>
		/// Declares that the name's validity depends on ThemeStyleCanRename.
		/// </summary>
		private static string[] m_dependencies = new string[] { @"ThemeStyleCanRename" };

		#region IValidResolver Members

		/// <summary>
		/// Returns false when Compare against null gives 0, then false when TypedCompare against ""
		/// gives 0; any other value is valid.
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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion IValidResolver Members

	}

	internal sealed class DashboardSDClassThemeStyleThemeStyleDescriptionResolver : DashboardSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// The description resolver declares a dependency on ThemeStyleName.
		/// </summary>
		private static string[] m_dependencies = new string[] { @"ThemeStyleName" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DashboardSDClassThemeStyleThemeStyleCanRenameResolver : DashboardSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// Sets the default to true and returns true alongside it, for any property bag.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion IDefaultResolver Members

	}

	internal sealed class DashboardSDClassThemeStyleResponsiveRuleIdResolver : DashboardSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the empty string, again returned together with true.
			value = "";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion IDefaultResolver Members

	}

	internal sealed class DashboardSDClassThemeStyleThemeGridClassReferenceResolver : DashboardSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DashboardSDClassThemeStyleThemeTabClassReferenceResolver : DashboardSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

}
