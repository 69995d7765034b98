/*
 * Lets each SDT resolver fetch a ResourceManager for the CaldaTro.Resolvers.Resources resource
 * set. The manager is created on first request and the same object is returned afterwards.
 */
using System.Drawing.Design;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects.Commons;
using CaldaTro.Common.Objects.Properties;
using CaldaTro.Common.Objects.DynamicTypes;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// SDT Resources Resolver base class.
	/// </summary>
	internal class SDTResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so it is shared by all SDT resolver instances but kept apart from the SDTITEM
		/// and RNTCONTEXT fields.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;

		/// <summary>
		/// The IResourceManagerResolver resolver method.
		/// </summary>
		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// The assembly searched is that of the runtime type of whichever resolver calls
				// first.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}	

			return m_ResourceManager;
		}
	}
}
