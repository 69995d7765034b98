/*
 * Registers the resolver for the QueryFilterRangeCollectionLogicOperator property under that
 * property name. It also gives the factory a plain context resolver.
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
    public sealed class QueryFilterRangeCollectionObjectPropertyResolverFactory : ResolverFactoryBase
    {
        public QueryFilterRangeCollectionObjectPropertyResolverFactory()
            : base()
        {

			//LogicOperator		
			m_BasicResolvers.Add("QueryFilterRangeCollectionLogicOperator" , new QueryFilterRangeCollectionObjectQueryFilterRangeCollectionLogicOperatorResolver() );	            
            
            // This is set after the resolver table is filled. The definition loader reads a
            // context resolver from this factory before it adds its property.
            m_ContextResolver = new ContextResolverBase();
        }

	}
}
