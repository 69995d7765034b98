/*
 * Base for the HTMLLAYOUT resolvers. It lazily creates one ResourceManager for a fixed base name
 * and keeps it in a static field, so every subclass instance shares it.
 */
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;

using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Layout;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Parts.SDForm;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class HTMLLAYOUTResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		private static System.Resources.ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if(m_ResourceManager == null)
			{
				// Built only on the first call, from the runtime type's assembly. Later calls
				// return the cached instance, whichever subclass asks.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	
	}
}
