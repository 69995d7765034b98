/*
 * Builds the property definitions for the report layout. Accept first gives the collection a
 * context resolver from a shared factory, then adds eight definitions in a fixed order, all in the
 * \Layout category. Each block runs the same steps: construct a PropDefinition from a key and a
 * type name, fill in display text, converter, category and default, optionally add a flag, set
 * resolvers and attributes, then add it. Every SetResolvers call names the RPT_LAYOUT group and
 * the property's own key, and passes the same static factory and null parent resolver.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers {
    public sealed class RPT_LAYOUTDefinitionLoader : IDefinitionLoader {

        public void Accept(PropDefinitionCollection properties) {
            // The context resolver comes from the same factory object later passed to every
            // SetResolvers call, and it is assigned before any definition is added.
            properties.ContextResolver = m_factory.GetContextResolver();
            {
                // Boolean and Int32 entries give only the bare FullName, with no assembly; the
                // font entries below append one.
                PropDefinition p = new PropDefinition ("RPT_TEXT_MODE", typeof(System.Boolean).FullName);
				p.DisplayName = "TextMode";
                p.Description = "Text Mode";
                p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                p.Category = "\\Layout";
                p.DefaultValue = false;
                // No attribute is added to this list in any block of this method, so Attributes
                // receives a zero-length array, not null.
                List<Attribute> attrs = new List<Attribute>();


                // The second argument repeats the key given to the constructor, and the last
                // argument is false in every call here.
                p.Resolvers.SetResolvers("RPT_LAYOUT", "RPT_TEXT_MODE", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_PAPER_SIZE", typeof(System.Int32).FullName);
				p.DisplayName = "PaperSize";
                p.Description = "Paper Size";
                // Paper size and orientation use the standard-values converter instead of
                // Int32Converter. The line style property pairs that same converter with its
                // resolver's table of named values.
                p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                p.Category = "\\Layout";
                p.DefaultValue = 256;
                List<Attribute> attrs = new List<Attribute>();


                p.Resolvers.SetResolvers("RPT_LAYOUT", "RPT_PAPER_SIZE", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_PAPER_ORIENTATION", typeof(System.Int32).FullName);
				p.DisplayName = "PaperOrientation";
                p.Description = "Paper Orientation";
                p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                p.Category = "\\Layout";
                p.DefaultValue = 0;
                List<Attribute> attrs = new List<Attribute>();


                p.Resolvers.SetResolvers("RPT_LAYOUT", "RPT_PAPER_ORIENTATION", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_PAPER_WIDTH", typeof(System.Int32).FullName);
				p.DisplayName = "PaperWidth";
                p.Description = "Paper Width";
                p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                p.Category = "\\Layout";
                p.DefaultValue = 827;
                List<Attribute> attrs = new List<Attribute>();

                // Width, height and both fonts carry the OnlyDefault flag with value IfReadonly;
                // text mode, paper size, orientation and right margin do not.
                p.AddFlag("OnlyDefault", "IfReadonly");
                p.Resolvers.SetResolvers("RPT_LAYOUT", "RPT_PAPER_WIDTH", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_PAPER_HEIGHT", typeof(System.Int32).FullName);
				p.DisplayName = "PaperHeight";
                p.Description = "Paper Height";
                p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                p.Category = "\\Layout";
                p.DefaultValue = 1169;
                List<Attribute> attrs = new List<Attribute>();

                p.AddFlag("OnlyDefault", "IfReadonly");
                p.Resolvers.SetResolvers("RPT_LAYOUT", "RPT_PAPER_HEIGHT", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_RIGHT_MARGIN", typeof(System.Int32).FullName);
				p.DisplayName = "RightMargin";
                p.Description = "Right Margin";
                p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                p.Category = "\\Layout";
                p.DefaultValue = 0;
                List<Attribute> attrs = new List<Attribute>();


                p.Resolvers.SetResolvers("RPT_LAYOUT", "RPT_RIGHT_MARGIN", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                // Font is not in the core library, so its type string appends the System.Drawing
                // assembly name to FullName to say which assembly holds the type.
                PropDefinition p = new PropDefinition ("RPT_ATT_FONT", typeof(System.Drawing.Font).FullName + ", System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				p.DisplayName = "AttributeFont";
                p.Description = "Attribute and Variable Font";
                p.ConverterTypeName = "";
                p.Category = "\\Layout";
                // Both font converters are empty, and the default is a string, not a Font object.
                p.DefaultValue = "Microsoft Sans Serif,8";
                List<Attribute> attrs = new List<Attribute>();

                p.AddFlag("OnlyDefault", "IfReadonly");
                p.Resolvers.SetResolvers("RPT_LAYOUT", "RPT_ATT_FONT", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
            {
                PropDefinition p = new PropDefinition ("RPT_TXT_FONT", typeof(System.Drawing.Font).FullName + ", System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				p.DisplayName = "TextBlockFont";
                p.Description = "Text Block Font";
                p.ConverterTypeName = "";
                p.Category = "\\Layout";
                p.DefaultValue = "Microsoft Sans Serif,8";
                List<Attribute> attrs = new List<Attribute>();

                p.AddFlag("OnlyDefault", "IfReadonly");
                p.Resolvers.SetResolvers("RPT_LAYOUT", "RPT_TXT_FONT", m_parentResolver, m_factory, false);
                p.Attributes = attrs.ToArray();
                properties.Add(p);
            }
        }

        /// <summary>
        /// Static, so one factory is created at type initialisation and shared by every loader
        /// instance and every Accept call.
        /// </summary>
        static IResolverFactory m_factory = new RPT_LAYOUTPropertyResolverFactory();
        /// <summary>
        /// Never reassigned in this class, so each SetResolvers call receives a null parent.
        /// </summary>
        static IParentResolver m_parentResolver = null;

    }

}
