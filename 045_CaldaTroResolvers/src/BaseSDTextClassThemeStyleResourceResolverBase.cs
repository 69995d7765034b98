/*
 * Serves as the base for the BaseSDTextClassThemeStyle resolvers. It adds to ResolverBase a lazily
 * created ResourceManager over "CaldaTro.Resolvers.Resources". The static field belongs to this
 * class alone, so this base and the class-style base keep separate cached managers even though
 * both load the same resource name.
 */
using System.Reflection;
using System.Resources;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using Jalnora.Common.Framework.Multitargeting;
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Diagnostics;
using SDClasses=CaldaTro.Common.ThemeStyles.SelectorDefinitions.Classes;
using RestrictionType=CaldaTro.Common.Parts.BusinessComponents.StyleRestrictionType;
using GxTypes = CaldaTro.Common.Types;
using ResolversInternal = Resolvers.Internal;
namespace CaldaTro.Resolvers
{
	using SDClasses = CaldaTro.Common.ThemeStyles.SelectorDefinitions.Classes;
	using RestrictionType = CaldaTro.Common.Parts.BusinessComponents.StyleRestrictionType;
	using GxTypes = CaldaTro.Common.Types;
	using ResolversInternal = Resolvers.Internal;
	using Jalnora.Common.Properties;
    internal class BaseSDTextClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
		private static System.Resources.ResourceManager m_ResourceManager;
		public System.Resources.ResourceManager GetResourceManager()
		{
			// On the first call the field is null and the manager is built; every later call
			// returns the cached instance.
			if (m_ResourceManager == null)
			{
				// The assembly is taken from the first caller's concrete type, which is the
				// derived text-class resolver that asked first.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
    }
}
