/*
 * Supplies the property definitions for the HTMLDATAREA element. Accept sets the collection's
 * context resolver from a factory that all loader instances share, then adds a single Int32
 * HelpKeyword definition whose resolvers come from that factory.
 */
namespace CaldaTro.Resolvers
{
	using System.Collections.Generic;

	using Jalnora.Common.Properties;

	public sealed class HTMLDATAREADefinitionLoader : IDefinitionLoader
	{
 		// Thread safety warning: Component configuration 
		// can be thread safe but resolvers themselves may not be.
		private static IResolverFactory m_factory = new HTMLDATAREAPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;
			
		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition propDef;        
            
            propDef = new PropDefinition("HelpKeyword", "System.Int32");

            propDef.DisplayName = "HelpKeyword";
            propDef.Description = "HelpKeyword";
            propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propDef.Category = @"\General";
							
			List<System.Attribute> attList = new List<System.Attribute>();

			// The property name passed here matches the key under which
			// HTMLDATAREAPropertyResolverFactory registers HTMLDATAREAHelpKeywordResolver.
			propDef.Resolvers.SetResolvers("HTMLDATAREA", "HelpKeyword", m_parentResolver, m_factory, false);
			propDef.Attributes = attList.ToArray();
			properties.Add(propDef);
        }
    }
}
