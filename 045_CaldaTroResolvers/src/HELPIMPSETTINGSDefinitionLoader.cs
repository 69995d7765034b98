/*
 * Registers the single HELPIMPSETTINGS property, HelpImportLanguage, in a property definition
 * collection and binds it to the resolvers of a shared HELPIMPSETTINGSPropertyResolverFactory,
 * after setting the collection's context resolver from that factory.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    public sealed class HELPIMPSETTINGSDefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader
    {
        static Jalnora.Common.Properties.IResolverFactory m_factory = new HELPIMPSETTINGSPropertyResolverFactory();
        static Jalnora.Common.Properties.IParentResolver m_parentResolver = null;

        #region IDefinitionLoader Members

        public void Accept(PropDefinitionCollection properties)
        {
		    properties.ContextResolver = m_factory.GetContextResolver();
		    PropDefinition property;
		    List<Attribute> attributes;
		    // Typed as LanguageReference from CaldaTro.Common by name string; there is no
		    // converter name or default in this definition, and the factory registers
		    // KBLanguageDefaultResolver for the same name.
		    property = new PropDefinition("HelpImportLanguage", "CaldaTro.Common.CustomTypes.LanguageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
		    property.DisplayName="Language";
		    property.Description="Language";
		    property.ConverterTypeName="";
		    property.Category = "\\HELPIMPSETTINGS";
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPIMPSETTINGS", "HelpImportLanguage", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
        }

        #endregion
    }
}
