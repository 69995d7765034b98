/*
 * Supplies the RNTCONTEXT resolvers with one ResourceManager over the CaldaTro.Resolvers.Resources
 * resource set. It is built lazily on the first GetResourceManager call and reused after that.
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
	/// RNTCONTEXT Resources Resolver base class.
	/// </summary>
	internal class RNTCONTEXTResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so every instance of every subclass shares it; the SDT and SDTITEM bases keep
		/// separate fields.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;

		/// <summary>
		/// The IResourceManagerResolver resolver method.
		/// </summary>
		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// GetType() gives the calling subclass's runtime type, and that type's assembly is
				// the one searched.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}	

			return m_ResourceManager;
		}
	}
}
