/*
 * Maps the QueryFilterLogicOperator property name to the resolver that supplies its default and
 * its AND/OR choices. It also gives the factory a plain context resolver.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Objects;
using Jalnora.Common.Capabilities;
using CaldaTro.Common;
using Jalnora.Common.Framework.Resolution;
using Jalnora.Common.Framework;

namespace CaldaTro.Resolvers
{
    [CLSCompliant(false)]
    public sealed class QueryFilterGroupObjectPropertyResolverFactory : ResolverFactoryBase
    {
        public QueryFilterGroupObjectPropertyResolverFactory()
            : base()
        {

			//LogicOperator		
			m_BasicResolvers.Add("QueryFilterLogicOperator" , new QueryFilterGroupObjectQueryFilterLogicOperatorResolver() );	            
            
            // This is assigned after the resolver table is filled. The definition loader asks this
            // factory for a context resolver before it adds its property.
            m_ContextResolver = new ContextResolverBase();
        }

	}
}
