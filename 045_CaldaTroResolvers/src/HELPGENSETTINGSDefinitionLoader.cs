/*
 * Registers the sixteen help-generation settings in a property definition collection. Each entry
 * gets a name, a type given as a type-name string, display text, an optional converter, a
 * backslash-separated category path and sometimes a default, and is then bound to the resolvers
 * that HELPGENSETTINGSPropertyResolverFactory holds for that name. The collection's context
 * resolver is set first, then properties are added in three category groups: general, CHM
 * generation settings, and HTML page properties with a nested See Also Configuration group.
 * Resolver lookups use the property name, so each name here must match a key added in the
 * factory's constructor.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    public sealed class HELPGENSETTINGSDefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader
    {
        /// <summary>
        /// One factory instance, built when this type is first used, is shared by every loader
        /// instance and every property registered below.
        /// </summary>
        static Jalnora.Common.Properties.IResolverFactory m_factory = new HELPGENSETTINGSPropertyResolverFactory();
        /// <summary>
        /// Always null, so every property is bound without a parent resolver.
        /// </summary>
        static Jalnora.Common.Properties.IParentResolver m_parentResolver = null;

        #region IDefinitionLoader Members

        public void Accept(PropDefinitionCollection properties)
        {
		    // The context resolver comes from the same factory that serves the per-property
		    // resolvers, and is set before any property is added.
		    properties.ContextResolver = m_factory.GetContextResolver();
		    // property and attributes are reused for every entry; both are reassigned before each
		    // use, so nothing carries over from one entry to the next.
		    PropDefinition property;
		    List<Attribute> attributes;
		    // The value type is an assembly-qualified name string, so this definition needs no
		    // compile-time reference to the help generator package.
		    property = new PropDefinition("HelpGeneratorLanguage", "Jalnora.Packages.HelpGenerator.Options.Types.HelpGeneratorLanguageType, Jalnora.Packages.HelpGenerator, PublicKeyToken=6f5bf81c27b6b8aa");
		    property.DisplayName="Language";
		    property.Description="Language";
		    property.ConverterTypeName="";
		    // Category is a backslash-separated path whose first segment, HELPGENSETTINGS, matches
		    // the group name passed to SetResolvers.
		    property.Category = "\\HELPGENSETTINGS";
		    attributes = new List<Attribute>();
		    // Binds resolvers by group and property name through m_factory; the same null parent
		    // and trailing false are passed for every property in this loader.
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "HelpGeneratorLanguage", m_parentResolver, m_factory, false);
		    // No attributes are ever added, so each property gets an empty array rather than null.
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    property = new PropDefinition("HelpGeneratorObjectsOptions", "System.String");
		    property.DisplayName="Objects Options";
		    property.Description="Objects Options";
		    property.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
		    property.Category = "\\HELPGENSETTINGS";
		    // The default is the literal string idHGObjOpt_AllObjects, matching the declared
		    // System.String type.
		    property.DefaultValue = "idHGObjOpt_AllObjects";
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "HelpGeneratorObjectsOptions", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    // The three ChmCustom resolvers test this property against HelpGeneratorTypeCHM, so
		    // its value names must stay in step with theirs; this definition's default,
		    // HelpGeneratorTypeHtml, does not match that test.
		    property = new PropDefinition("HelpGeneratorType", "System.String");
		    property.DisplayName="Generation Type";
		    property.Description="Generation Type";
		    property.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
		    property.Category = "\\HELPGENSETTINGS";
		    property.DefaultValue = "HelpGeneratorTypeHtml";
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "HelpGeneratorType", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    // The CHM compiler path uses ExeFileType from CaldaTro.Common and, like
		    // HelpGeneratorLanguage, has no converter name and no default value here.
		    property = new PropDefinition("HelpGeneratorCHMCompiler", "CaldaTro.Common.CustomTypes.ExeFileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
		    property.DisplayName="CHM Compiler Path";
		    property.Description="CHM Compiler Path";
		    property.ConverterTypeName="";
		    // Properties from here through ChmCustomIndex form the CHM Generation Settings
		    // subcategory under HELPGENSETTINGS.
		    property.Category = "\\HELPGENSETTINGS\\CHM Generation Settings";
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "HelpGeneratorCHMCompiler", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    property = new PropDefinition("ChmIncludeFullTextSearch", "System.Boolean");
		    property.DisplayName="Include full-text search";
		    property.Description="Include full-text search";
		    property.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		    property.Category = "\\HELPGENSETTINGS\\CHM Generation Settings";
		    // The default is set as the bool false, so its runtime type matches the declared
		    // System.Boolean.
		    property.DefaultValue = false;
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "ChmIncludeFullTextSearch", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    // ChmCustomMainPage, ChmCustomContent and ChmCustomIndex are plain strings with
		    // StringConverter and no default; their resolvers make them applicable only for CHM
		    // output.
		    property = new PropDefinition("ChmCustomMainPage", "System.String");
		    property.DisplayName="Custom main Html page";
		    property.Description="Custom main Html page";
		    property.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		    property.Category = "\\HELPGENSETTINGS\\CHM Generation Settings";
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "ChmCustomMainPage", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    property = new PropDefinition("ChmCustomContent", "System.String");
		    property.DisplayName="Custom content path";
		    property.Description="Custom content path";
		    property.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		    property.Category = "\\HELPGENSETTINGS\\CHM Generation Settings";
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "ChmCustomContent", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    property = new PropDefinition("ChmCustomIndex", "System.String");
		    property.DisplayName="Custom index path";
		    property.Description="Custom index path";
		    property.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		    property.Category = "\\HELPGENSETTINGS\\CHM Generation Settings";
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "ChmCustomIndex", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    // The HTML page flags below each declare a false default here, and their resolvers
		    // also return false from GetDefaultValue, so both sources agree.
		    property = new PropDefinition("HelpHtmlPageIncludeTitle", "System.Boolean");
		    property.DisplayName="Include description as page title";
		    property.Description="Include the object description in the header of the generated page.";
		    property.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		    property.Category = "\\HELPGENSETTINGS\\Html Page Properties";
		    property.DefaultValue = false;
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "HelpHtmlPageIncludeTitle", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    // HelpHtmlPageCss has no default, and its resolver declares no dependencies.
		    property = new PropDefinition("HelpHtmlPageCss", "System.String");
		    property.DisplayName="Include CSS";
		    property.Description="Define the cascade style sheet name to be include in each html generated page.";
		    property.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		    property.Category = "\\HELPGENSETTINGS\\Html Page Properties";
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "HelpHtmlPageCss", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    // The three Include...Ref flags start the See Also Configuration subcategory; together
		    // they decide whether the See Also text, format and column count are read-only.
		    property = new PropDefinition("HelpHtmlPageIncludeVarRef", "System.Boolean");
		    property.DisplayName="Include Variables References";
		    property.Description="Include Variables References";
		    property.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		    property.Category = "\\HELPGENSETTINGS\\Html Page Properties\\See Also Configuration";
		    property.DefaultValue = false;
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "HelpHtmlPageIncludeVarRef", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    property = new PropDefinition("HelpHtmlPageIncludeAttRef", "System.Boolean");
		    property.DisplayName="Include Attributes/Domains References";
		    property.Description="Include Attributes/Domains References";
		    property.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		    property.Category = "\\HELPGENSETTINGS\\Html Page Properties\\See Also Configuration";
		    property.DefaultValue = false;
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "HelpHtmlPageIncludeAttRef", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    property = new PropDefinition("HelpHtmlPageIncludeObjRef", "System.Boolean");
		    property.DisplayName="Include Object References";
		    property.Description="Include Object References";
		    property.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		    property.Category = "\\HELPGENSETTINGS\\Html Page Properties\\See Also Configuration";
		    property.DefaultValue = false;
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "HelpHtmlPageIncludeObjRef", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    // See Also Text has no default; its resolver only decides whether it is read-only.
		    property = new PropDefinition("HelpHtmlPageSeeAlsoText", "System.String");
		    property.DisplayName="See Also Text";
		    property.Description="See Also Text";
		    property.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		    property.Category = "\\HELPGENSETTINGS\\Html Page Properties\\See Also Configuration";
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "HelpHtmlPageSeeAlsoText", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    property = new PropDefinition("HelpHtmlPageSeeAlsoFormat", "System.String");
		    property.DisplayName="Format";
		    property.Description="Format";
		    property.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
		    property.Category = "\\HELPGENSETTINGS\\Html Page Properties\\See Also Configuration";
		    // This default must equal one of the names in the format resolver's value list, and
		    // that resolver's GetDefaultValue returns the same string.
		    property.DefaultValue = "idHLPSeeAlsoFormatTable";
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "HelpHtmlPageSeeAlsoFormat", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            properties.Add(property);
		    property = new PropDefinition("HelpHtmlPageSeeAlsoTableColumns", "System.Int32");
		    property.DisplayName="Table Columns Count";
		    property.Description="Table Columns Count";
		    property.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
		    property.Category = "\\HELPGENSETTINGS\\Html Page Properties\\See Also Configuration";
		    // Declared System.Int32 with an int default of 1; its resolver offers the int values 1
		    // through 6, so the default is the first choice.
		    property.DefaultValue = 1;
		    attributes = new List<Attribute>();
		    property.Resolvers.SetResolvers("HELPGENSETTINGS", "HelpHtmlPageSeeAlsoTableColumns", m_parentResolver, m_factory, false);
		    property.Attributes = attributes.ToArray();
            // Sixteen properties have been added at this point, one for each key in the factory's
            // basic resolver table.
            properties.Add(property);
        }

        #endregion
    }
}
