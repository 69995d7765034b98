/*
 * Builds the thirteen property definitions for a report line in the \Line category, and tags each
 * one with RPT_LINE and its own key when its resolvers are set. Accept assigns the collection's
 * context resolver from a shared static RPT_LINEPropertyResolverFactory, then adds the definitions
 * in order. The static values here give each property's type, converter, default and flags. The
 * resolvers that factory registers under the same keys supply defaults, read-only state,
 * visibility and validity from other values in the property bag. For example, RPT_LINEDIRECTION
 * decides whether RPT_WIDTH or RPT_HEIGHT is editable.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers {
    public sealed class RPT_LINEDefinitionLoader : IDefinitionLoader {

        public void Accept(PropDefinitionCollection properties) {
            // It comes from the same factory passed to SetResolvers. Its dependency list names
            // RPT_TEXT_MODE and context keys such as AttType, which the alignment resolver reads
            // from context.
            properties.ContextResolver = m_factory.GetContextResolver();
            {
                // The text mode resolver returns false as its default and always reports this
                // property hidden. The forecolor, line width, alignment and width resolvers still
                // read it: a true value makes the first three read-only and changes the width
                // default.
                PropDefinition p = new PropDefinition ("RPT_TEXT_MODE", typeof(System.Boolean).FullName);
				p.DisplayName = "TextMode";
                p.Description = "Text Mode";
                p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                p.Category = "\\Line";
                p.DefaultValue = false;
                List<Attribute> attrs = new List<Attribute>();


                p.Resolvers.SetResolvers("RPT_LINE", "RPT_TEXT_MODE", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_INTERNAL_NAME", typeof(System.String).FullName);
				p.DisplayName = "Name";
                p.Description = "Name";
                p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                p.Category = "\\Line";
                List<Attribute> attrs = new List<Attribute>();

                // No DefaultValue is set for the name. CantReset, with an empty value, is its only
                // flag, and the factory also registers a custom read-only resolver under this key.
                p.AddFlag("CantReset", "");

                p.Resolvers.SetResolvers("RPT_LINE", "RPT_INTERNAL_NAME", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_ID", typeof(System.Int32).FullName);
				p.DisplayName = "Id";
                p.Description = "Control Id";
                p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                p.Category = "\\Line";
                // The ID resolver returns the same default 1 and always reports the property
                // hidden.
                p.DefaultValue = 1;
                List<Attribute> attrs = new List<Attribute>();


                p.Resolvers.SetResolvers("RPT_LINE", "RPT_ID", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_VISIBLE", typeof(System.Boolean).FullName);
				p.DisplayName = "Visible";
                p.Description = "Visible";
                p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                p.Category = "\\Line";
                // As with RPT_ID and RPT_TEXT_MODE, the resolver returns this same default and
                // reports the property hidden on every call.
                p.DefaultValue = true;
                List<Attribute> attrs = new List<Attribute>();


                p.Resolvers.SetResolvers("RPT_LINE", "RPT_VISIBLE", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_X", typeof(System.Int32).FullName);
				p.DisplayName = "X";
                p.Description = "Horizontal position";
                p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                p.Category = "\\Line";
                p.DefaultValue = 0;
                List<Attribute> attrs = new List<Attribute>();


                p.Resolvers.SetResolvers("RPT_LINE", "RPT_X", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_Y", typeof(System.Int32).FullName);
				p.DisplayName = "Y";
                p.Description = "Vertical position";
                p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                p.Category = "\\Line";
                p.DefaultValue = 0;
                List<Attribute> attrs = new List<Attribute>();


                p.Resolvers.SetResolvers("RPT_LINE", "RPT_Y", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_WIDTH", typeof(System.Int32).FullName);
				p.DisplayName = "Width";
                p.Description = "Width";
                p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                p.Category = "\\Line";
                // The width resolver varies this default. When RPT_TEXT_MODE is true it yields 10
                // and returns true, so 10 is taken. Otherwise it yields 100 but returns false, so
                // its value is not to be taken. The factory also adds a custom default resolver
                // for this key.
                p.DefaultValue = 100;
                List<Attribute> attrs = new List<Attribute>();

                p.AddFlag("OnlyDefault", "IfReadonly");
                p.Resolvers.SetResolvers("RPT_LINE", "RPT_WIDTH", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_HEIGHT", typeof(System.Int32).FullName);
				p.DisplayName = "Height";
                p.Description = "Height";
                p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                p.Category = "\\Line";
                // Height has no static default. The factory registers a custom default resolver
                // for it, and the basic height resolver does not implement IDefaultResolver.
                List<Attribute> attrs = new List<Attribute>();

                p.AddFlag("OnlyDefault", "IfReadonly");
                p.Resolvers.SetResolvers("RPT_LINE", "RPT_HEIGHT", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_FORECOLOR", typeof(System.Drawing.Color).FullName + ", System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				p.DisplayName = "ForeColor";
                p.Description = "Fore Color";
                p.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
                p.Category = "\\Line";
                // The enum and font defaults stay strings, but the colour default is converted
                // into a Color object each time Accept runs. The forecolor resolver builds its own
                // default the same way.
                p.DefaultValue = new System.Drawing.ColorConverter().ConvertFromInvariantString("Black");
                List<Attribute> attrs = new List<Attribute>();

                p.AddFlag("OnlyDefault", "IfReadonly");
                p.Resolvers.SetResolvers("RPT_LINE", "RPT_FORECOLOR", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                // The enum's type string names the CaldaTro.Common assembly without a version. The
                // direction resolver rejects Slant and BackSlant as values.
                PropDefinition p = new PropDefinition ("RPT_LINEDIRECTION", typeof(CaldaTro.Common.Parts.Layout.Direction).FullName + ", CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				p.DisplayName = "LineDirection";
                p.Description = "Line Direction";
                p.ConverterTypeName = "";
                p.Category = "\\Line";
                // The default is the member name as a string. For example, Horizontal makes
                // RPT_HEIGHT read-only and hidden, and Vertical does the same to RPT_WIDTH,
                // through the height and width resolvers.
                p.DefaultValue = "Horizontal";
                List<Attribute> attrs = new List<Attribute>();


                p.Resolvers.SetResolvers("RPT_LINE", "RPT_LINEDIRECTION", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_LINEWIDTH", typeof(System.Int32).FullName);
				p.DisplayName = "LineWidth";
                p.Description = "Line Width";
                p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                p.Category = "\\Line";
                p.DefaultValue = 1;
                List<Attribute> attrs = new List<Attribute>();

                p.AddFlag("OnlyDefault", "IfReadonly");
                p.Resolvers.SetResolvers("RPT_LINE", "RPT_LINEWIDTH", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_STYLE_LINE", typeof(System.Int32).FullName);
				p.DisplayName = "BorderStyle";
                p.Description = "Line style";
                // The standard-values converter pairs with the style resolver's table of five
                // named values (0, 2, 3, 4, 5), and the default 0 is that table's Solid entry.
                p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                p.Category = "\\Line";
                p.DefaultValue = 0;
                List<Attribute> attrs = new List<Attribute>();


                p.Resolvers.SetResolvers("RPT_LINE", "RPT_STYLE_LINE", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_ALIGNMENT", typeof(CaldaTro.Common.Parts.Layout.Alignment).FullName + ", CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				p.DisplayName = "Alignment";
                p.Description = "Alignment";
                p.ConverterTypeName = "";
                p.Category = "\\Line";
                // The default is a member-name string. The alignment resolver returns the same
                // TopLeft and makes the property read-only when RPT_TEXT_MODE is true.
                p.DefaultValue = "TopLeft";
                List<Attribute> attrs = new List<Attribute>();

                p.AddFlag("OnlyDefault", "IfReadonly");
                p.Resolvers.SetResolvers("RPT_LINE", "RPT_ALIGNMENT", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
        }

        /// <summary>
        /// Static, so one factory is created at type initialisation and shared by every loader
        /// instance and every Accept call.
        /// </summary>
        static IResolverFactory m_factory = new RPT_LINEPropertyResolverFactory();
        static IParentResolver m_parentResolver = null;

    }

}
