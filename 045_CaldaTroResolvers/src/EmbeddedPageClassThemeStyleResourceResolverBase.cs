/*
 * Supplies the shared base for the embedded page theme-style resolvers. It extends ResolverBase
 * and lazily creates the resource manager those resolvers expose through IResourceManagerResolver.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Framework.Entities;
using Jalnora.Common.Helpers.UITypeEditors;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Framework.Dependencies;
using Jalnora.Architecture.Common.Intelligence;
using Jalnora.Common.Helpers.Controls;
using System.Drawing.Design;
using System.Resources;
using System.Reflection;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Framework.Model;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common;


namespace CaldaTro.Resolvers
{
	#region EmbeddedPageClassThemeStyle Resolvers
	/// <summary>
	/// Base class for resource manager resolvers
	/// </summary>
	internal class EmbeddedPageClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one manager is shared by every subclass; it stays null until
		/// GetResourceManager is first called.
		/// </summary>
		private static ResourceManager m_ResourceManager = null;

		/// <summary>
		/// Obtiene el resource manager
		/// </summary>
		/// <returns>Resource Manager</returns>
		public ResourceManager GetResourceManager()
		{
			// The first call builds the manager from the base name CaldaTro.Resolvers.Resources
			// and the assembly of the caller's runtime type. Later calls return that cached
			// instance, whichever subclass asks.
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			return m_ResourceManager;
		}
	}
	#endregion
}
