/*
 * Builds the property definitions of an HTMLERRVW control. Accept fills the given collection with
 * ten properties, from HelpKeyword to BackColor. Each definition gets a name and type name,
 * display text, a converter type name, the General category, an optional default and flags, and an
 * empty attribute array. Each is also bound through SetResolvers to the shared factory under the
 * "HTMLERRVW" key and its own property name. The collection's context resolver is taken from that
 * same factory before any definition is added.
 */
using System.Collections.Generic;
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Defines a Definition Loader for HTML ERRVW object
    /// </summary>
    public sealed class HTMLERRVWDefinitionLoader : IDefinitionLoader
    {
        #region Fields declaration

        /// <summary>
        /// One factory instance is shared by all loaders. The same object supplies the context
        /// resolver and is handed to every SetResolvers call, so the resolvers registered in
        /// HTMLERRVWPropertyResolverFactory's constructor are the ones tied to these names.
        /// </summary>
        private static IResolverFactory m_factory = new HTMLERRVWPropertyResolverFactory();
        /// <summary>
        /// Never assigned, so every SetResolvers call receives a null parent resolver.
        /// </summary>
        private static IParentResolver m_parentResolver = null;

        #endregion

        #region IDefinitionLoader Members

        /// <summary>
        /// Adds the definitions in a fixed order, reusing the single variable v and replacing it
        /// for each property.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // This is the factory's TXT_CONTROLContextResolver. Its dependency list includes
            // UserMode, FormType and AttType, the context values the resolvers compare against.
            properties.ContextResolver = m_factory.GetContextResolver();
            PropDefinition v = null;

			#region HelpKeyword

			// No DefaultValue is set on this definition, unlike IsAbstractLayoutControl,
			// DisplayMode and Fill.
			v = new PropDefinition("HelpKeyword", "System.Int32");
            v.DisplayName = "HelpKeyword";
            v.Description = "HelpKeyword";
			v.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            v.Category = "\\General";
            // A fresh empty list is created for each property and nothing is ever added to it, so
            // each definition ends up with an empty Attribute array.
            System.Collections.Generic.List<Attribute> yy_attributes = new System.Collections.Generic.List<Attribute>();
			// The property name passed here matches the key each resolver is registered under in
			// the factory. The final argument is false for every property.
			v.Resolvers.SetResolvers("HTMLERRVW", "HelpKeyword", m_parentResolver, m_factory, false);
            v.Attributes = yy_attributes.ToArray();
            properties.Add(v);
			
			#endregion
			
			#region IsAbstractLayoutControl

			v = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");
            v.DisplayName = "IsAbstractLayoutControl";
            v.Description = "IsAbstractLayoutControl";
			v.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            v.Category = "\\General";
            // Default false. The factory registers HTMLERRVWIsAbstractLayoutControlResolver for
            // this name, and the BackColor and ForeColor resolvers test this value.
            v.DefaultValue = false;
            yy_attributes = new System.Collections.Generic.List<Attribute>();
			v.Resolvers.SetResolvers("HTMLERRVW", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
            v.Attributes = yy_attributes.ToArray();
            properties.Add(v);
			
			#endregion


			#region ControlName

			v = new PropDefinition("ControlName", "System.String");
            v.DisplayName = "ControlName";
            v.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
			v.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            v.Category = "\\General";
            yy_attributes = new System.Collections.Generic.List<Attribute>();
			// Flags are name and value string pairs. ControlName carries three, more than any
			// other property here, and its value check comes from the ControlNameValidResolver the
			// factory registers.
			v.AddFlag("SpecificationFormat", "normalizeControlName");
			v.AddFlag("Specificable", "");
			v.AddFlag("OnlyDefault", "IfReadonly");
			v.Resolvers.SetResolvers("HTMLERRVW", "ControlName", m_parentResolver, m_factory, false);
            v.Attributes = yy_attributes.ToArray();
            properties.Add(v);

            
			// BaseClass and Class use a custom CaldaTro.Common type with an empty
			// ConverterTypeName, so no converter is named for them. The same holds for Font.
			v = new PropDefinition("BaseClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            v.DisplayName = "BaseClass";
            v.Description = "BaseClass";
			v.ConverterTypeName = "";
            v.Category = "\\General";
            yy_attributes = new System.Collections.Generic.List<Attribute>();
            v.Resolvers.SetResolvers("HTMLERRVW", "BaseClass", m_parentResolver, m_factory, false);
            v.Attributes = yy_attributes.ToArray();
            properties.Add(v);

			v = new PropDefinition("Class", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            v.DisplayName = "Class";
            v.Description = "Class";
			v.ConverterTypeName = "";
            v.Category = "\\General";
            yy_attributes = new System.Collections.Generic.List<Attribute>();
			// Only Class carries the NoSpecifyValue flag, with "(none)" as its value.
			v.AddFlag("NoSpecifyValue", "(none)");
            v.Resolvers.SetResolvers("HTMLERRVW", "Class", m_parentResolver, m_factory, false);
            v.Attributes = yy_attributes.ToArray();
            properties.Add(v);
						             
            // Stored as Int32 but given StandardValuesConverter. Its allowed values, 1 and 2, come
            // from HTMLERRVWDisplayModeResolver.
            v = new PropDefinition("DisplayMode", "System.Int32");
            v.DisplayName = "DisplayMode";
            v.Description = "DisplayMode";
            v.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            v.Category = "\\General"; 
            // The same value HTMLERRVWDisplayModeResolver.GetDefaultValue returns, which is the
            // "Bullet List" entry.
            v.DefaultValue = 1;
            yy_attributes = new System.Collections.Generic.List<Attribute>();
			// DisplayMode, ForeColor and BackColor are the three definitions flagged
			// WebLayoutProperty.
			v.AddFlag("WebLayoutProperty", "");
            v.Resolvers.SetResolvers("HTMLERRVW", "DisplayMode", m_parentResolver, m_factory, false);
            v.Attributes = yy_attributes.ToArray();
            properties.Add(v);

            // No DefaultValue here. The factory registers both HTMLERRVWForeColorResolver, whose
            // default is the WindowText color, and a ForeColorDefaultResolver for this name.
            v = new PropDefinition("ForeColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            v.DisplayName = "ForeColor";
            v.Description = "ForeColor";
            v.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
            v.Category = "\\General"; 
            yy_attributes = new System.Collections.Generic.List<Attribute>();
			v.AddFlag("WebLayoutProperty", "");
            v.Resolvers.SetResolvers("HTMLERRVW", "ForeColor", m_parentResolver, m_factory, false);
            v.Attributes = yy_attributes.ToArray();
            properties.Add(v);

            // Typed as System.Drawing.Font, while HTMLERRVWFontResolver's default is a plain
            // string naming a family and size 10.
            v = new PropDefinition("Font", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            v.DisplayName = "Font";
            v.Description = "Font"; 
            v.ConverterTypeName = "";
            v.Category = "\\General";
            yy_attributes = new System.Collections.Generic.List<Attribute>();
            v.Resolvers.SetResolvers("HTMLERRVW", "Font", m_parentResolver, m_factory, false);
            v.Attributes = yy_attributes.ToArray();
            properties.Add(v);
            
            // Default true matches HTMLERRVWFillResolver's default. BackColor's visibility reads
            // this value and hides BackColor when Fill is false under UserMode 1.
            v = new PropDefinition("Fill", "System.Boolean");
            v.DisplayName = "Fill";
            v.Description = "Fill"; 
            v.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            v.Category = "\\General";
            v.DefaultValue = true;
            yy_attributes = new System.Collections.Generic.List<Attribute>();
            v.Resolvers.SetResolvers("HTMLERRVW", "Fill", m_parentResolver, m_factory, false);
            v.Attributes = yy_attributes.ToArray();
            properties.Add(v);

            // No DefaultValue here. HTMLERRVWBackColorResolver supplies no default, so the only
            // default source registered is BackColorDefaultResolver.
            v = new PropDefinition("BackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            v.DisplayName = "BackColor";
            v.Description = "BackColor"; 
            v.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
            v.Category = "\\General";
            yy_attributes = new System.Collections.Generic.List<Attribute>();
			v.AddFlag("WebLayoutProperty", "");
            v.Resolvers.SetResolvers("HTMLERRVW", "BackColor", m_parentResolver, m_factory, false);
            v.Attributes = yy_attributes.ToArray();
            properties.Add(v);
           
			#endregion
        }

        #endregion
    }

}
