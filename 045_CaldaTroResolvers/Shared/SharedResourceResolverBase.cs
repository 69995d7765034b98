using System.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Base of the resolvers that several resolver sets share (045 and the generator sets 047, 048,
	/// 055 compile this folder): like each set's own resource resolver base, it reads the
	/// CaldaTro.Resolvers.Resources of the assembly it is compiled into.
	/// </summary>
	internal class SharedResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, IResourceManagerResolver
	{
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			return m_ResourceManager;
		}
	}
}
