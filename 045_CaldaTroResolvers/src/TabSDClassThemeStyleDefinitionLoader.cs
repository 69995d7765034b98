/*
 * Resolvers for the tab theme style's name, description, rename flag and responsive rule id. They
 * use the same rules as the tab-page ones but sit on a separate base.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.Parts.SDPanel;

namespace CaldaTro.Resolvers
{
	internal class TabSDClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, shared by every subclass of this base and created on the first
		/// GetResourceManager call.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			return m_ResourceManager;
		}
	}

	#region ThemeStyleName Resolvers

	internal sealed class TabSDClassThemeStyleThemeStyleNameResolver : TabSDClassThemeStyleResourceResolverBase, IValidResolver
	{
		static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };

		/// <summary>
		/// Invalid when the value compares equal to null or typed-compares equal to ""; otherwise
		/// valid.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (this.Compare(propertyBag, value, null) == 0)
				return false;
			if (this.TypedCompare(propertyBag, value, "") == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class TabSDClassThemeStyleThemeStyleDescriptionResolver : TabSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Reports the description's dependency on ThemeStyleName.
		/// </summary>
		static string[] m_dependencies = new string[] { "ThemeStyleName" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class TabSDClassThemeStyleThemeStyleCanRenameResolver : TabSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Supplies true as the rename flag's default.
			value = true;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region ThemeStyleResponsiveRuleId Resolvers

	internal sealed class TabSDClassThemeStyleResponsiveRuleIdResolver : TabSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Supplies "" as the responsive rule id's default.
			value = "";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion
}
