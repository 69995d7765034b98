/*
 * Builds the property definitions for the HTMLWEBCOMP element. Accept installs the factory's
 * context resolver on the collection, then creates eight definitions in order: HelpKeyword,
 * idIsSDControl, IsAbstractLayoutControl, Size, ControlName, Object, Params and visible. Each
 * definition gets its type, display text, converter, category and flags, is bound to resolvers by
 * element and property name, and is added to the collection. Each of the eight property names is
 * also a key that HTMLWEBCOMPPropertyResolverFactory registers in its basic resolver table. That
 * factory decides defaults, visibility, read-only state and applicability for these properties.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using System.Drawing;

namespace CaldaTro.Resolvers
{
    public sealed class HTMLWEBCOMPDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Shared by all instances. Each SetResolvers call here passes this factory together with a
        /// property name that the factory's constructor registers in m_BasicResolvers.
        /// </summary>
        static IResolverFactory m_factory = new HTMLWEBCOMPPropertyResolverFactory();
        /// <summary>
        /// Always null, so no property here is bound to a parent resolver.
        /// </summary>
        static IParentResolver m_parentResolver = null;

        /// <summary>
        /// Adds eight definitions to the given collection; it does not check whether any of them
        /// are already present.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            properties.ContextResolver = m_factory.GetContextResolver();
            PropDefinition prop;
            // No DefaultValue is set on this definition; HTMLWEBCOMPHelpKeywordResolver returns 68
            // as its default and reports it as not visible.
            prop = new PropDefinition("HelpKeyword", "System.Int32");
            prop.DisplayName = "HelpKeyword";
            prop.Description = "HelpKeyword";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            List<Attribute> mratts = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLWEBCOMP", "HelpKeyword", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            // The key is idIsSDControl but the display name is IsSmartDeviceControl. The visible
            // property's resolver lists idIsSDControl as its only dependency and reads it in
            // IsApplicable.
            prop = new PropDefinition("idIsSDControl", "System.Boolean");
            prop.DisplayName = "IsSmartDeviceControl";
            prop.Description = "IsSmartDeviceControl";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            // Agrees with HTMLWEBCOMPidIsSDControlResolver, whose GetDefaultValue also gives
            // false; that resolver also makes the property read-only and hidden.
            prop.DefaultValue = false;
            mratts = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLWEBCOMP", "idIsSDControl", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");
            prop.DisplayName = "IsAbstractLayoutControl";
            prop.Description = "IsAbstractLayoutControl";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            prop.DefaultValue = false;
            mratts = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLWEBCOMP", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            // Size is stored as a plain string; its resolver only reports it as not visible.
            prop = new PropDefinition("Size", "System.String");
            prop.DisplayName = "Size";
            prop.Description = "Size";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            mratts = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLWEBCOMP", "Size", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("ControlName", "System.String");
            prop.DisplayName = "ControlName";
            prop.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            mratts = new List<Attribute>();
            // Besides name normalisation, this property is marked Specificable, and OnlyDefault is
            // set to "IfReadonly". The factory gives ControlName two extra resolvers,
            // ControlNameValidResolver and OBJ_CTRL_NAME_DefaultResolver, on top of its basic one.
            prop.AddFlag("SpecificationFormat", "normalizeControlName");
            prop.AddFlag("Specificable", "");
            prop.AddFlag("OnlyDefault", "IfReadonly");
            prop.Resolvers.SetResolvers("HTMLWEBCOMP", "ControlName", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("Object", "CaldaTro.Common.CustomTypes.WebComponentReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Object";
            prop.Description = "Object";
            prop.ConverterTypeName = "";
            prop.Category = "\\General";
            mratts = new List<Attribute>();
            // Unlike the other properties, Object gets a real attribute, created by
            // CustomAttributeFactory from a text description. That description includes two
            // AllowedType identifiers and SelfExclude=true.
            mratts.Add(CustomAttributeFactory.Create(@"Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=1DB606F2-AF09-4cf9-A3B5-B481519D28F6,AllowedType=C9584656-94B6-4ccd-890F-332D11FC2C25,SelfExclude=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            prop.Resolvers.SetResolvers("HTMLWEBCOMP", "Object", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            // Params is typed as ObjectParametersType, which has no converter; its resolver makes
            // it applicable only when the context UserMode compares equal to 1.
            prop = new PropDefinition("Params", "CaldaTro.Common.CustomTypes.ObjectParametersType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Parameters";
            prop.Description = "Parameters";
            prop.ConverterTypeName = "";
            prop.Category = "\\General";
            mratts = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLWEBCOMP", "Params", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("visible", "System.Boolean");
            prop.DisplayName = "visible";
            prop.Description = "visible";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // The only property placed in a sub-category under General.
            prop.Category = "\\General\\Appearance";
            // A default of true; HTMLWEBCOMPvisibleResolver also returns true from
            // GetDefaultValue.
            prop.DefaultValue = true;
            mratts = new List<Attribute>();
            // Marks visible with RuntimePropertiesAttribute, the second and last attribute added
            // in this loader.
            mratts.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
            // The WebLayoutProperty flag carries the value "Override" here, where the HTMLTBLROW
            // loader uses an empty value. The two DisplayName flags both supply "Visible" with a
            // capital letter, unlike the lower-case DisplayName set on the definition.
            prop.AddFlag("WebLayoutProperty", "Override");
            prop.AddFlag("DisplayName", "Visible");
            prop.AddFlag("UserControls_ari_DisplayName", "Visible");
            prop.Resolvers.SetResolvers("HTMLWEBCOMP", "visible", m_parentResolver, m_factory, false);
            prop.Attributes = mratts.ToArray();
            properties.Add(prop);
        }
    }
}
