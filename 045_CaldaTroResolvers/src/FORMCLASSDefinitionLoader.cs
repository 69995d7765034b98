/*
 * Builds the property definitions for FORMCLASS objects. Accept first gives the collection the
 * factory's context resolver. It then creates Name, Description, FormType1 and Skin in that order,
 * sets each one's display text, converter, category, flags and resolvers, and adds it to the
 * collection. The factory and the parent resolver are static fields, so every loader instance
 * shares one FORMCLASSPropertyResolverFactory and passes the same null parent to SetResolvers.
 */
using System.Collections.Generic;
using Jalnora;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{

    /// <summary>
    ///  DefinitionLoader for FORMCLASS objects
    /// </summary>
    public sealed class FORMCLASSDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// One factory serves all loaders. The keys it registers, Name, Description, FormType1 and
        /// Skin, are the same strings passed below as each target.
        /// </summary>
        private static IResolverFactory m_factory = new FORMCLASSPropertyResolverFactory();
        /// <summary>
        /// This field is never assigned, so every SetResolvers call below receives null as the
        /// parent.
        /// </summary>
        private static IParentResolver m_parentResolver    = null;
		public void Accept(PropDefinitionCollection properties)
        {
            // The context resolver comes from the factory, which sets it to a ContextResolverBase
            // in its constructor.
            properties.ContextResolver = m_factory.GetContextResolver();
            PropDefinition propDefinition;
			List<System.Attribute> attributeslist;
/// ////////////////////////"/FORMCLASS/Name"
            propDefinition = new PropDefinition("Name", "System.String");

            propDefinition.DisplayName = "Name";
            propDefinition.Description = "Name";
            
            // Name, Description and Skin name the framework StringConverter through an
            // assembly-qualified type string.
            propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.ShouldSerializeType =  "true" ;

            propDefinition.Category = (@"\Base properties");
			
            attributeslist = new List<System.Attribute>();
            
			// Name and Description carry the same four flags and differ only in SpecificationName:
			// ObjName here and ObjDesc for Description. FormType1 and Skin get no flags.
			propDefinition.AddFlag("Specificable", "");
            propDefinition.AddFlag("SpecificationName", "ObjName");
            propDefinition.AddFlag("AssertSDTProperty", "");
            propDefinition.AddFlag("Vallevan", "");
            string target = "Name";
            // The target equals the key under which the factory registers FORMCLASSNameResolver
            // and the name after-set handler; the final false is the same for all four properties.
            propDefinition.Resolvers.SetResolvers("FORMCLASS", target, m_parentResolver, m_factory, false);
            // The attribute list stays empty for every property, so each one gets an empty array.
            propDefinition.Attributes = attributeslist.ToArray();
            properties.Add(propDefinition);

/// ////////////////////////"/FORMCLASS/Description"
            propDefinition = new PropDefinition("Description", "System.String");

            propDefinition.DisplayName = "Description";
            propDefinition.Description = "Description";
            
            propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.ShouldSerializeType =  "true" ;

            propDefinition.Category = (@"\Base properties");
			
            attributeslist = new List<System.Attribute>();
            
			propDefinition.AddFlag("Specificable", "");
            propDefinition.AddFlag("SpecificationName", "ObjDesc");
            propDefinition.AddFlag("AssertSDTProperty", "");
            propDefinition.AddFlag("Vallevan", "");
            target = "Description";
            propDefinition.Resolvers.SetResolvers("FORMCLASS", target, m_parentResolver, m_factory, false);
            propDefinition.Attributes = attributeslist.ToArray();
            properties.Add(propDefinition);

/// ////////////////////////"/FORMCLASS/FormType1"
            propDefinition = new PropDefinition("FormType1", "CaldaTro.Common.Parts.Form.FormType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");

            propDefinition.DisplayName = "Form Type";
            propDefinition.Description = "Form Type";
            
            // FormType1 has an empty converter name and no ShouldSerializeType, unlike the three
            // string properties.
            propDefinition.ConverterTypeName = "";

            propDefinition.Category = (@"\FORMCLASS");
			
            attributeslist = new List<System.Attribute>();
// This is the same "Windows" default that FORMCLASSFormType1Resolver.GetDefaultValue returns, so
// the two must be changed together.
propDefinition.DefaultValue = "Windows";
            
            target = "FormType1";
            propDefinition.Resolvers.SetResolvers("FORMCLASS", target, m_parentResolver, m_factory, false);
            propDefinition.Attributes = attributeslist.ToArray();
            properties.Add(propDefinition);

/// ////////////////////////"/FORMCLASS/Skin"
            propDefinition = new PropDefinition("Skin", "System.String");

            propDefinition.DisplayName = "Skin";
            propDefinition.Description = "Skin";
            
            propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.ShouldSerializeType =  "true" ;

            // Skin is placed in the FORMCLASS category, but FORMCLASSSkinResolver hides it in
            // every case.
            propDefinition.Category = (@"\FORMCLASS");
			
            attributeslist = new List<System.Attribute>();
            
            target = "Skin";
            propDefinition.Resolvers.SetResolvers("FORMCLASS", target, m_parentResolver, m_factory, false);
            propDefinition.Attributes = attributeslist.ToArray();
            properties.Add(propDefinition);

        }
	}
}
