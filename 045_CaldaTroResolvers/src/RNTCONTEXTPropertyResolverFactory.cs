using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This class is a PropertyResolverFactory specialization for RNTCONTEXT.xml.
	/// </summary>
	public sealed class RNTCONTEXTPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// The constructor for this class.
		/// </summary>
		public RNTCONTEXTPropertyResolverFactory()
		{
			//*** Basic resolvers.
			
			m_BasicResolvers.Add("UserMode", new RNTCONTEXTUserModeResolver());
			// Each key must equal the property name passed to SetResolvers in the loader; adding
			// the same key twice would fail at construction.
			m_BasicResolvers.Add("Generator", new RNTCONTEXTGeneratorResolver());
			m_BasicResolvers.Add("DataSource", new RNTCONTEXTDataSourceResolver());
			m_BasicResolvers.Add("IS_WEB_GEN", new RNTCONTEXTIS_WEB_GENResolver());

			//*** Context resolver.			
			
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
