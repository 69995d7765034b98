/*
 * Serves as the base for the BaseSDClassThemeStyle resolvers. It adds to ResolverBase a
 * ResourceManager over the "CaldaTro.Resolvers.Resources" resource set. The manager is created on
 * the first request and cached in a static field, so all instances of this class and of every
 * derived resolver share one manager.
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
    internal class BaseSDClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
		private static System.Resources.ResourceManager m_ResourceManager;
		public System.Resources.ResourceManager GetResourceManager()
		{
			// Lazy creation: the first call builds the manager and every later call returns the
			// cached one.
			if (m_ResourceManager == null)
			{
				// GetType() returns the caller's concrete derived type, so the assembly searched
				// for resources is the one that defines the first resolver to ask.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
    }
}
