/*
 * Builds the query object's resolver tables, keyed by property name. Each property gets a basic
 * resolver from this assembly. Some properties also get custom default, valid or visible
 * resolvers, which are created by reflection from type names in another assembly while this
 * constructor runs. The idXAxisLabels visible entry reuses the instance already registered for
 * idQueryOutputChartType by reading it back from the table, so that registration must come first.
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
    public sealed class QueryObjectPropertiesObjectPropertyResolverFactory : ResolverFactoryBase
    {
        public QueryObjectPropertiesObjectPropertyResolverFactory()
            : base()
        {

			//Name		
			m_BasicResolvers.Add("Name" , new QueryObjectPropertiesObjectNameResolver() );	            
			//idRemoveDuplicates		
			m_BasicResolvers.Add("idRemoveDuplicates" , new QueryObjectPropertiesObjectidRemoveDuplicatesResolver() );	

			//idMaxRows
			m_CustomDefaultResolver.Add("idMaxRows", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType(@"Jalnora.GXplorer.Common.Resolvers.QueryObjectMaxCountDefaultResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Each created object is cast to the interface that its table holds. If a loaded type
			// does not implement that interface, InvalidCastException is thrown here, inside the
			// constructor.
			m_CustomValidResolver.Add("idMaxRows" , (IValidResolver)Activator.CreateInstance(TypeLoader.GetType(@"Jalnora.GXplorer.Common.Resolvers.QueryObjectMaxCountValidResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")) );	
			m_BasicResolvers.Add("idMaxRows" , new QueryObjectPropertiesObjectidMaxRowsResolver() );	
			//idTextForNullValues		
			m_BasicResolvers.Add("idTextForNullValues" , new QueryObjectPropertiesObjectidTextForNullValuesResolver() );	
			//idQueryOutputType		
			m_BasicResolvers.Add("idQueryOutputType" , new QueryObjectPropertiesObjectidQueryOutputTypeResolver() );	

			//idQueryOutputChartType
			m_CustomDefaultResolver.Add("idQueryOutputChartType", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType(@"Jalnora.GXplorer.Common.Resolvers.ChartTypeDefaultResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// This same instance is registered again for idXAxisLabels just below, by reading it
			// back from the table, so this line must stay above that one.
			m_CustomVisibleResolver.Add("idQueryOutputChartType" , (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType(@"Jalnora.GXplorer.Common.Resolvers.ChartPropertiesVisibleResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")) );	
			m_BasicResolvers.Add("idQueryOutputChartType" , new QueryObjectPropertiesObjectidQueryOutputChartTypeResolver() );	
			//idXAxisLabels
			m_CustomVisibleResolver.Add("idXAxisLabels" , m_CustomVisibleResolver["idQueryOutputChartType"]);	
			m_BasicResolvers.Add("idXAxisLabels" , new QueryObjectPropertiesObjectidXAxisLabelsResolver() );	

			//idPaging
			m_CustomVisibleResolver.Add("idPaging", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType(@"Jalnora.GXplorer.Common.Resolvers.PivotPagingVisibleResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("idPaging" , new QueryObjectPropertiesObjectidPagingResolver() );	

			//idPageSize
			m_CustomVisibleResolver.Add("idPageSize", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType(@"Jalnora.GXplorer.Common.Resolvers.PivotPageSizeVisibleResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// The basic resolver for idPageSize contributes only its dependency list; it has no
			// default and no value list.
			m_BasicResolvers.Add("idPageSize" , new QueryObjectPropertiesObjectidPageSizeResolver() );	
			//idShowValues		
			m_BasicResolvers.Add("idShowValues" , new QueryObjectPropertiesObjectidShowValuesResolver() );	            
            
            // Several resolvers name other keys of this table as dependencies: idQueryOutputType
            // for the paging and chart resolvers, and idPaging as well for idPageSize.
            m_ContextResolver = new ContextResolverBase();
        }

	}
}
