using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Reflection;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Properties;
using System.Drawing.Design;

namespace CaldaTro.Resolvers
{
	#region class MessagesClassThemeStyleResourceResolverBase

	/// <summary>
	/// Supplies the resource manager for the localized text of message styles.
	/// </summary>
	internal class MessagesClassThemeStyleResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, Jalnora.Common.Properties.IResourceManagerResolver
	{
		#region IResourceManagerResolver Members

		/// <summary>
		/// Static, so a single ResourceManager is shared by every instance and every subclass.
		/// </summary>
		static System.Resources.ResourceManager m_ResourceManager;

		public System.Resources.ResourceManager GetResourceManager()
		{
			// This lazy initialisation has no lock. Two threads arriving here at the same time can
			// each build a manager, and the one stored last is kept.
			if (m_ResourceManager == null)
			{
				// This looks up CaldaTro.Resolvers.Resources in the assembly of the
				// runtime type, so a subclass in another assembly would search that assembly
				// instead.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
		#endregion
	}
	#endregion

}
