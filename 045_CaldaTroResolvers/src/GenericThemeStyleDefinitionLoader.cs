/*
 * Builds the property schema for a generic theme style: Accept installs a context resolver on the
 * given collection, then creates one PropDefinition per style property and adds each in turn. The
 * properties run from identity fields such as the style name, through CSS-named background, box,
 * classification, text and shadow settings, to a free-form custom properties field. Every
 * definition goes through the same steps: a key and type name, display text, a converter type
 * name, a category path, optional string flags, then a resolver pair. Two static objects, a
 * resolver factory and a parent resolver, are shared by all definitions and all calls.
 */
using System; 
using System.Drawing; 
using System.Collections.Generic; 
using System.ComponentModel; 

using Jalnora.Architecture.Common.Objects; 
using Jalnora.Architecture.Common.Interfaces; 
using Jalnora.Architecture.Common.Services; 
using Jalnora.Architecture.Common.Descriptors; 
using Jalnora.Architecture.Common.Collections; 

using Jalnora.Common.Properties; 

using CaldaTro.Common; 
using CaldaTro.Common.Parts.SDT; 
using CaldaTro.Common.Objects; 
using CaldaTro.Common.Objects.Themes.CustomTypes; 
using CaldaTro.Common.Interfaces; 
using CaldaTro.Common.Types; 
using CaldaTro.Common.Exceptions; 
using CaldaTro.Common.Resolvers; 


namespace CaldaTro.Resolvers 
{
    /// <summary>
    /// Sealed implementation of IDefinitionLoader whose only member is Accept. It holds no instance
    /// fields, so every instance behaves alike and all of them hand out the same two static
    /// resolver objects. Each Accept call creates brand-new PropDefinition objects. Only the
    /// factory and the parent resolver attached to them are shared with earlier calls and with
    /// other loader instances.
    /// </summary>
    public sealed class GenericThemeStyleDefinitionLoader : IDefinitionLoader    
    {
        /// <summary>
        /// Resolver factory shared by the whole type, created by the field initializer before the
        /// first Accept runs. Accept uses it in two roles: once to obtain the collection's context
        /// resolver, and once per definition as the factory argument to SetResolvers. The
        /// collection and every definition therefore draw on this one object. The field is not
        /// readonly, but nothing in this class assigns it after initialization.
        /// </summary>
        private static IResolverFactory m_factory = new GenericThemeStylePropertyResolverFactory();
        /// <summary>
        /// Parent resolver passed to every SetResolvers call in Accept. A single instance serves
        /// all definitions in one collection and in every other collection filled by any instance
        /// of this loader. Any state it keeps is therefore shared across all of them.
        /// </summary>
        private static IParentResolver m_parentResolver = new ThemeStyleParentResolver();
        /// <summary>
        /// Fills the given collection in one straight sequence with no error handling. If any call
        /// throws, the definitions already added stay in the collection and the later ones are
        /// never created. A null collection fails on the first statement with a
        /// NullReferenceException, before anything is built. Calling Accept twice on the same
        /// collection repeats every Add with the same keys; what happens on a repeated key is
        /// decided by the collection's own Add, not here.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // Set before any definition is added, so whatever the collection does during Add can
            // already reach the context resolver. It overwrites any ContextResolver the collection
            // held before.
            properties.ContextResolver = m_factory.GetContextResolver();

                // Every block below follows the same order: construct the definition with its key
                // and the value type as a string, set display name and description, set the
                // converter type name, the serialization string and the category, add any flags,
                // call SetResolvers, assign Attributes, then Add. The constructor key is repeated
                // as the second SetResolvers argument in every block. Renaming a property
                // therefore means changing both literals together.
                PropDefinition propdef0 = new PropDefinition("ThemeStyleName", "System.String");
                // DisplayName and Description are text for people only. They may differ from the
                // key, as here where the key ThemeStyleName is shown as Name. Editing them leaves
                // the key, and the key passed to SetResolvers, unchanged.
                propdef0.DisplayName = "Name";
                propdef0.Description = "Name";
                // Converter and value types are named by assembly-qualified strings rather than
                // typeof expressions, so this class has no compile-time reference to them. A
                // misspelt name compiles without complaint and only shows up wherever the string
                // is later resolved.
                propdef0.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                // ShouldSerializeType is assigned the text true, not a bool. Every block sets it
                // this way except ThemeStyleExternalClass.
                propdef0.ShouldSerializeType = "true";
                // Category is a backslash-separated path. Each doubled backslash in the C# literal
                // becomes a single one, so this value reads \Base CSS Theme Style Properties, a
                // single segment. The first five definitions share this path. Later ones use
                // \Generic Class Properties or a sub-path such as \Generic Class
                // Properties\Background, where the second backslash opens a nested segment.
                propdef0.Category = "\\Base CSS Theme Style Properties";
                
                List<System.Attribute> propAttr0 = new List<System.Attribute>();
                // The first four SetResolvers arguments have the same shape everywhere: the
                // literal GenericThemeStyle, the property key, the shared parent resolver and the
                // shared factory. The final bool is false here and in most blocks. Only
                // background_color, border_style, border_width and color pass true.
                propdef0.Resolvers.SetResolvers("GenericThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
                propdef0.Attributes = propAttr0.ToArray();
                                // Add comes last in each block, after flags, resolvers and
                                // attributes are set. The collection therefore only ever receives
                                // a fully configured definition, and the order of these Add calls
                                // is the order the definitions reach the collection.
                                properties.Add(propdef0);


                // Same configuration as the name definition: a plain string with StringConverter,
                // no DefaultValue and no flags.
                PropDefinition propdef1 = new PropDefinition("ThemeStyleDescription", "System.String");
                propdef1.DisplayName = "Description";
                propdef1.Description = "Description";
                propdef1.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef1.ShouldSerializeType = "true";
                propdef1.Category = "\\Base CSS Theme Style Properties";
                
                List<System.Attribute> propAttr1 = new List<System.Attribute>();
                propdef1.Resolvers.SetResolvers("GenericThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
                propdef1.Attributes = propAttr1.ToArray();
                                properties.Add(propdef1);


                // Boolean property using BooleanConverter instead of StringConverter. The
                // constructor's type name and the converter name are independent strings, so
                // switching the value type means changing both.
                PropDefinition propdef2 = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
                propdef2.DisplayName = "CanRename";
                propdef2.Description = "CanRename";
                propdef2.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef2.ShouldSerializeType = "true";
                propdef2.Category = "\\Base CSS Theme Style Properties";
                // DefaultValue is assigned in only three blocks in this method: true here, an
                // empty string for ResponsiveRuleId and false for ThemeStyleExternalClass. Each
                // default's runtime type matches the type name given to its constructor: a boxed
                // bool for the two Boolean definitions and a string for ResponsiveRuleId. Every
                // other definition leaves DefaultValue as PropDefinition sets it on construction.
                propdef2.DefaultValue = true;
                
                List<System.Attribute> propAttr2 = new List<System.Attribute>();
                propdef2.Resolvers.SetResolvers("GenericThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
                propdef2.Attributes = propAttr2.ToArray();
                                properties.Add(propdef2);


                // The only definition in the base category that gets a flag. Flags are name/value
                // string pairs attached through AddFlag. Here Export is given the text true, the
                // same value most later definitions use.
                PropDefinition propdef3 = new PropDefinition("ResponsiveRuleId", "System.String");
                propdef3.DisplayName = "ResponsiveRuleId";
                propdef3.Description = "ResponsiveRuleId";
                propdef3.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef3.ShouldSerializeType = "true";
                propdef3.Category = "\\Base CSS Theme Style Properties";
                propdef3.DefaultValue = "";
                
                List<System.Attribute> propAttr3 = new List<System.Attribute>();
                // In this block, as in every block that has flags, AddFlag runs before
                // SetResolvers, so the flags are already present on the definition when its
                // resolvers are attached.
                propdef3.AddFlag("Export", "true");
                    
                    propdef3.Resolvers.SetResolvers("GenericThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
                propdef3.Attributes = propAttr3.ToArray();
                                properties.Add(propdef3);


                // Boolean definition with a default of false. Unlike its neighbours, this block
                // does not assign ShouldSerializeType, so the definition keeps whatever value
                // PropDefinition gives it on construction. Like the name, description and
                // can-rename definitions, it has no flags.
                PropDefinition propdef4 = new PropDefinition("ThemeStyleExternalClass", "System.Boolean");
                propdef4.DisplayName = "External class";
                propdef4.Description = "External class";
                propdef4.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef4.Category = "\\Base CSS Theme Style Properties";
                propdef4.DefaultValue = false;
                
                List<System.Attribute> propAttr4 = new List<System.Attribute>();
                propdef4.Resolvers.SetResolvers("GenericThemeStyle", "ThemeStyleExternalClass", m_parentResolver, m_factory, false);
                propdef4.Attributes = propAttr4.ToArray();
                                properties.Add(propdef4);


                // First of four string definitions placed directly under \Generic Class Properties
                // rather than under one of its sub-paths. HtmlTag, HtmlClass, HtmlId and
                // HtmlPseudoClass share StringConverter and have ShouldSerializeType true. Like
                // the identity definitions above them, none of the four carries any flag.
                PropDefinition propdef5 = new PropDefinition("ThemeStyleHtmlTag", "System.String");
                propdef5.DisplayName = "HtmlTag";
                propdef5.Description = "HtmlTag";
                propdef5.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef5.ShouldSerializeType = "true";
                propdef5.Category = "\\Generic Class Properties";
                
                List<System.Attribute> propAttr5 = new List<System.Attribute>();
                propdef5.Resolvers.SetResolvers("GenericThemeStyle", "ThemeStyleHtmlTag", m_parentResolver, m_factory, false);
                propdef5.Attributes = propAttr5.ToArray();
                                properties.Add(propdef5);


                // Identical in configuration to HtmlTag. Only the key, display name and
                // description differ, so these four blocks can be changed together.
                PropDefinition propdef6 = new PropDefinition("ThemeStyleHtmlClass", "System.String");
                propdef6.DisplayName = "HtmlClass";
                propdef6.Description = "HtmlClass";
                propdef6.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef6.ShouldSerializeType = "true";
                propdef6.Category = "\\Generic Class Properties";
                
                List<System.Attribute> propAttr6 = new List<System.Attribute>();
                propdef6.Resolvers.SetResolvers("GenericThemeStyle", "ThemeStyleHtmlClass", m_parentResolver, m_factory, false);
                propdef6.Attributes = propAttr6.ToArray();
                                properties.Add(propdef6);


                PropDefinition propdef7 = new PropDefinition("ThemeStyleHtmlId", "System.String");
                propdef7.DisplayName = "HtmlId";
                propdef7.Description = "HtmlId";
                propdef7.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef7.ShouldSerializeType = "true";
                propdef7.Category = "\\Generic Class Properties";
                
                List<System.Attribute> propAttr7 = new List<System.Attribute>();
                propdef7.Resolvers.SetResolvers("GenericThemeStyle", "ThemeStyleHtmlId", m_parentResolver, m_factory, false);
                propdef7.Attributes = propAttr7.ToArray();
                                properties.Add(propdef7);


                // HtmlPseudoClass closes the group of definitions with no flags. Every definition
                // after it gets at least one flag, except border_radius and font.
                PropDefinition propdef8 = new PropDefinition("ThemeStyleHtmlPseudoClass", "System.String");
                propdef8.DisplayName = "HtmlPseudoClass";
                propdef8.Description = "HtmlPseudoClass";
                propdef8.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef8.ShouldSerializeType = "true";
                propdef8.Category = "\\Generic Class Properties";
                
                List<System.Attribute> propAttr8 = new List<System.Attribute>();
                propdef8.Resolvers.SetResolvers("GenericThemeStyle", "ThemeStyleHtmlPseudoClass", m_parentResolver, m_factory, false);
                propdef8.Attributes = propAttr8.ToArray();
                                properties.Add(propdef8);


                // From here on, keys are lower case with underscores, spelled after CSS property
                // names with underscores where CSS uses hyphens. Most of these definitions carry
                // both a SendToCss and an Export flag. Keys whose CSS values are keywords, such as
                // background_attachment, get StandardValuesConverter. Free-form values, such as
                // background_position, use the plain StringConverter.
                PropDefinition propdef9 = new PropDefinition("background_attachment", "System.String"); 
                propdef9.DisplayName = "BackgroundAttachment";
                propdef9.Description = "If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content.";
                // This converter name is written out in full in every keyword-valued block below.
                // Changing the converter for all of them means editing each literal separately.
                propdef9.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef9.ShouldSerializeType = "true";
                propdef9.Category = "\\Generic Class Properties\\Background";
                
                List<System.Attribute> propAttr9 = new List<System.Attribute>();
                                // SendToCss takes an empty string here. In the Background group,
                                // background_attachment, background_position and background_repeat
                                // use the empty value, while background_color and background_image
                                // use All.
                                propdef9.AddFlag("SendToCss", "");

                // Export true appears on nearly every CSS-named definition. The compound
                // border_color, border_radius, margin, padding and font entries have no Export
                // flag at all. box_shadow and text_shadow set it to false.
                propdef9.AddFlag("Export", "true");
                    propdef9.Resolvers.SetResolvers("GenericThemeStyle", "background_attachment", m_parentResolver, m_factory, false);
                propdef9.Attributes = propAttr9.ToArray();
                                properties.Add(propdef9);


                // Value type is the single-color custom type, named with its assembly. As with
                // every custom-typed or image-typed definition in this method, ConverterTypeName
                // is an empty string rather than a converter name. Every System.String and
                // System.Boolean definition names a converter instead.
                PropDefinition propdef10 = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef10.DisplayName = "Background Color";
                propdef10.Description = "Sets the background color of an element.";
                propdef10.ConverterTypeName = "";
                propdef10.ShouldSerializeType = "true";
                propdef10.Category = "\\Generic Class Properties\\Background";
                
                List<System.Attribute> propAttr10 = new List<System.Attribute>();
                propdef10.AddFlag("SendToCss", "All");
    
                propdef10.AddFlag("Export", "true");
                    // One of four definitions that pass true as the last SetResolvers argument.
                    // The other three are border_style, border_width and color.
                    propdef10.Resolvers.SetResolvers("GenericThemeStyle", "background_color", m_parentResolver, m_factory, true);
                propdef10.Attributes = propAttr10.ToArray();
                                properties.Add(propdef10);


                // Image reference type with an empty converter name, like list_style_image later
                // in the method. The url(...) format in the description is text shown to the user;
                // nothing in this method parses or checks a value against it.
                PropDefinition propdef11 = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef11.DisplayName = "Background Image";
                propdef11.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
                propdef11.ConverterTypeName = "";
                propdef11.ShouldSerializeType = "true";
                propdef11.Category = "\\Generic Class Properties\\Background";
                
                List<System.Attribute> propAttr11 = new List<System.Attribute>();
                propdef11.AddFlag("SendToCss", "All");
    
                propdef11.AddFlag("Export", "true");
                    propdef11.Resolvers.SetResolvers("GenericThemeStyle", "background_image", m_parentResolver, m_factory, false);
                propdef11.Attributes = propAttr11.ToArray();
                                properties.Add(propdef11);


                // A plain string with StringConverter, although it sits between keyword-converter
                // entries in the Background group. Its SendToCss value is empty like attachment
                // and repeat.
                PropDefinition propdef12 = new PropDefinition("background_position", "System.String"); 
                propdef12.DisplayName = "Background Position";
                propdef12.Description = "Background Position";
                propdef12.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef12.ShouldSerializeType = "true";
                propdef12.Category = "\\Generic Class Properties\\Background";
                
                List<System.Attribute> propAttr12 = new List<System.Attribute>();
                propdef12.AddFlag("SendToCss", "");
                propdef12.AddFlag("Export", "true");
                propdef12.Resolvers.SetResolvers("GenericThemeStyle", "background_position", m_parentResolver, m_factory, false);
                propdef12.Attributes = propAttr12.ToArray();
                                properties.Add(propdef12);


                // Matches background_attachment in converter, category, serialization string and
                // flags. Only the key and the display text differ.
                PropDefinition propdef13 = new PropDefinition("background_repeat", "System.String"); 
                propdef13.DisplayName = "BackgroundRepeat";
                propdef13.Description = "If a background image is specified, the value of this property determines how/if the image is repeated.";
                propdef13.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef13.ShouldSerializeType = "true";
                propdef13.Category = "\\Generic Class Properties\\Background";
                
                List<System.Attribute> propAttr13 = new List<System.Attribute>();
                propdef13.AddFlag("SendToCss", "");
                propdef13.AddFlag("Export", "true");
                propdef13.Resolvers.SetResolvers("GenericThemeStyle", "background_repeat", m_parentResolver, m_factory, false);
                propdef13.Attributes = propAttr13.ToArray();
                                properties.Add(propdef13);


                // Start of the \Generic Class Properties\Box category, which holds more
                // definitions than any other here, covering borders, shadows, floats, margins,
                // padding, offsets and sizes. border_bottom is one of four side shorthands, all
                // plain strings sent with All. border_left and border_right follow later, and
                // border_top comes after border_style.
                PropDefinition propdef15 = new PropDefinition("border_bottom", "System.String"); 
                propdef15.DisplayName = "Border Bottom";
                propdef15.Description = "Border Bottom";
                propdef15.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef15.ShouldSerializeType = "true";
                propdef15.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr15 = new List<System.Attribute>();
                propdef15.AddFlag("SendToCss", "All");
    
                propdef15.AddFlag("Export", "true");
                    propdef15.Resolvers.SetResolvers("GenericThemeStyle", "border_bottom", m_parentResolver, m_factory, false);
                propdef15.Attributes = propAttr15.ToArray();
                                properties.Add(propdef15);


                // Compound value of MultipleColorType. Its only flags are SilentReset and
                // NoParent; it has neither SendToCss nor Export. The four per-side colors after it
                // are ColorType2 values with SendToCss All and Export true. The same split between
                // a compound entry without SendToCss or Export and per-side parts that have both
                // recurs for margin and padding.
                PropDefinition propdef16 = new PropDefinition("border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef16.DisplayName = "BorderColor";
                propdef16.Description = "Sets the color of the four borders.";
                propdef16.ConverterTypeName = "";
                propdef16.ShouldSerializeType = "true";
                propdef16.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr16 = new List<System.Attribute>();
                propdef16.AddFlag("SilentReset", "");

                propdef16.AddFlag("NoParent", "");

				    propdef16.Resolvers.SetResolvers("GenericThemeStyle", "border_color", m_parentResolver, m_factory, false);
                propdef16.Attributes = propAttr16.ToArray();
                                properties.Add(propdef16);


                // Per-side color using the same single-color type and empty converter name as
                // background_color. The left, right and top color blocks below follow it step for
                // step and differ only in key and display text.
                PropDefinition propdef17 = new PropDefinition("border_bottom_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef17.DisplayName = "Border Bottom Color";
                propdef17.Description = "Border Bottom Color";
                propdef17.ConverterTypeName = "";
                propdef17.ShouldSerializeType = "true";
                propdef17.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr17 = new List<System.Attribute>();
                propdef17.AddFlag("SendToCss", "All");
    
                propdef17.AddFlag("Export", "true");
                    propdef17.Resolvers.SetResolvers("GenericThemeStyle", "border_bottom_color", m_parentResolver, m_factory, false);
                propdef17.Attributes = propAttr17.ToArray();
                                properties.Add(propdef17);


                // Identical in shape to the bottom-color block. A change to the pattern of one
                // side's color has to be repeated in each of the four blocks, since nothing here
                // shares their configuration.
                PropDefinition propdef18 = new PropDefinition("border_left_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef18.DisplayName = "Border Left Color";
                propdef18.Description = "Border Left Color";
                propdef18.ConverterTypeName = "";
                propdef18.ShouldSerializeType = "true";
                propdef18.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr18 = new List<System.Attribute>();
                propdef18.AddFlag("SendToCss", "All");
    
                propdef18.AddFlag("Export", "true");
                    propdef18.Resolvers.SetResolvers("GenericThemeStyle", "border_left_color", m_parentResolver, m_factory, false);
                propdef18.Attributes = propAttr18.ToArray();
                                properties.Add(propdef18);


                PropDefinition propdef19 = new PropDefinition("border_right_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef19.DisplayName = "Border Right Color";
                propdef19.Description = "Border Right Color";
                propdef19.ConverterTypeName = "";
                propdef19.ShouldSerializeType = "true";
                propdef19.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr19 = new List<System.Attribute>();
                propdef19.AddFlag("SendToCss", "All");
    
                propdef19.AddFlag("Export", "true");
                    propdef19.Resolvers.SetResolvers("GenericThemeStyle", "border_right_color", m_parentResolver, m_factory, false);
                propdef19.Attributes = propAttr19.ToArray();
                                properties.Add(propdef19);


                PropDefinition propdef20 = new PropDefinition("border_top_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef20.DisplayName = "Border Top Color";
                propdef20.Description = "Border Top Color";
                propdef20.ConverterTypeName = "";
                propdef20.ShouldSerializeType = "true";
                propdef20.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr20 = new List<System.Attribute>();
                propdef20.AddFlag("SendToCss", "All");
    
                propdef20.AddFlag("Export", "true");
                    propdef20.Resolvers.SetResolvers("GenericThemeStyle", "border_top_color", m_parentResolver, m_factory, false);
                propdef20.Attributes = propAttr20.ToArray();
                                properties.Add(propdef20);


                // Continues the side shorthands started by border_bottom. Because border_top is
                // placed after border_style, the four side shorthands do not sit next to each
                // other in the collection's order.
                PropDefinition propdef21 = new PropDefinition("border_left", "System.String"); 
                propdef21.DisplayName = "Border Left";
                propdef21.Description = "Border Left";
                propdef21.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef21.ShouldSerializeType = "true";
                propdef21.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr21 = new List<System.Attribute>();
                propdef21.AddFlag("SendToCss", "All");
    
                propdef21.AddFlag("Export", "true");
                    propdef21.Resolvers.SetResolvers("GenericThemeStyle", "border_left", m_parentResolver, m_factory, false);
                propdef21.Attributes = propAttr21.ToArray();
                                properties.Add(propdef21);


                PropDefinition propdef22 = new PropDefinition("border_right", "System.String"); 
                propdef22.DisplayName = "Border Right";
                propdef22.Description = "Border Right";
                propdef22.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef22.ShouldSerializeType = "true";
                propdef22.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr22 = new List<System.Attribute>();
                propdef22.AddFlag("SendToCss", "All");
    
                propdef22.AddFlag("Export", "true");
                    propdef22.Resolvers.SetResolvers("GenericThemeStyle", "border_right", m_parentResolver, m_factory, false);
                propdef22.Attributes = propAttr22.ToArray();
                                properties.Add(propdef22);


                // Keyword property using StandardValuesConverter. It passes true as the last
                // SetResolvers argument. It is a single definition: this method has no per-side
                // border style entries.
                PropDefinition propdef23 = new PropDefinition("border_style", "System.String"); 
                propdef23.DisplayName = "Border Style";
                propdef23.Description = "Sets the style of the four borders.";
                propdef23.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef23.ShouldSerializeType = "true";
                propdef23.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr23 = new List<System.Attribute>();
                propdef23.AddFlag("SendToCss", "ALL");
    
				propdef23.AddFlag("Export", "true");
                    propdef23.Resolvers.SetResolvers("GenericThemeStyle", "border_style", m_parentResolver, m_factory, true);
                propdef23.Attributes = propAttr23.ToArray();
                                properties.Add(propdef23);


                PropDefinition propdef24 = new PropDefinition("border_top", "System.String"); 
                propdef24.DisplayName = "Border Top";
                propdef24.Description = "Border Top";
                propdef24.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef24.ShouldSerializeType = "true";
                propdef24.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr24 = new List<System.Attribute>();
                propdef24.AddFlag("SendToCss", "All");
    
                propdef24.AddFlag("Export", "true");
                    propdef24.Resolvers.SetResolvers("GenericThemeStyle", "border_top", m_parentResolver, m_factory, false);
                propdef24.Attributes = propAttr24.ToArray();
                                properties.Add(propdef24);

              
                // Plain string that also passes true to SetResolvers. Like border_style it has no
                // per-side parts here, unlike border_color, which is followed by four separate
                // side colors.
                PropDefinition propdef25 = new PropDefinition("border_width", "System.String");
                propdef25.DisplayName = "Border Width";
                propdef25.Description = "Sets the width of the four borders."; 
                propdef25.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef25.ShouldSerializeType = "true";
                propdef25.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr25 = new List<System.Attribute>();
                propdef25.AddFlag("SendToCss", "All");
    
				propdef25.AddFlag("Export", "true");
                    propdef25.Resolvers.SetResolvers("GenericThemeStyle", "border_width", m_parentResolver, m_factory, true);
                propdef25.Attributes = propAttr25.ToArray();
                                properties.Add(propdef25);


                // Compound radius type, and one of only two definitions after the HTML group with
                // no flags at all; the other is font. The four corner radii after it are plain
                // strings with SendToCss All and Export true. They are added top-left, top-right,
                // bottom-right, bottom-left, and all four reuse this definition's description
                // text.
                PropDefinition propdef26 = new PropDefinition("border_radius", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef26.DisplayName = "Border Radius";
                propdef26.Description = "Sets the radius of the borders's corners.";
                propdef26.ConverterTypeName = "";
                propdef26.ShouldSerializeType = "true";
                propdef26.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr26 = new List<System.Attribute>();
                propdef26.Resolvers.SetResolvers("GenericThemeStyle", "border_radius", m_parentResolver, m_factory, false);
                propdef26.Attributes = propAttr26.ToArray();
                                properties.Add(propdef26);


                // First corner radius. Each corner is its own string definition with its own key,
                // so a value for one corner is held apart from the compound border_radius entry
                // and from the other corners.
                PropDefinition propdef27 = new PropDefinition("border_top_left_radius", "System.String"); 
                propdef27.DisplayName = "Top Left Radius";
                propdef27.Description = "Sets the radius of the borders's corners.";
                propdef27.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef27.ShouldSerializeType = "true";
                propdef27.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr27 = new List<System.Attribute>();
                propdef27.AddFlag("SendToCss", "All");
    
                propdef27.AddFlag("Export", "true");
                    propdef27.Resolvers.SetResolvers("GenericThemeStyle", "border_top_left_radius", m_parentResolver, m_factory, false);
                propdef27.Attributes = propAttr27.ToArray();
                                properties.Add(propdef27);


                // Same configuration as the top-left radius. The corner order continues clockwise
                // from the top-left.
                PropDefinition propdef28 = new PropDefinition("border_top_right_radius", "System.String"); 
                propdef28.DisplayName = "Top Right Radius";
                propdef28.Description = "Sets the radius of the borders's corners.";
                propdef28.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef28.ShouldSerializeType = "true";
                propdef28.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr28 = new List<System.Attribute>();
                propdef28.AddFlag("SendToCss", "All");
    
                propdef28.AddFlag("Export", "true");
                    propdef28.Resolvers.SetResolvers("GenericThemeStyle", "border_top_right_radius", m_parentResolver, m_factory, false);
                propdef28.Attributes = propAttr28.ToArray();
                                properties.Add(propdef28);


                PropDefinition propdef29 = new PropDefinition("border_bottom_right_radius", "System.String"); 
                propdef29.DisplayName = "Bottom Right Radius";
                propdef29.Description = "Sets the radius of the borders's corners.";
                propdef29.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef29.ShouldSerializeType = "true";
                propdef29.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr29 = new List<System.Attribute>();
                propdef29.AddFlag("SendToCss", "All");
    
                propdef29.AddFlag("Export", "true");
                    propdef29.Resolvers.SetResolvers("GenericThemeStyle", "border_bottom_right_radius", m_parentResolver, m_factory, false);
                propdef29.Attributes = propAttr29.ToArray();
                                properties.Add(propdef29);


                PropDefinition propdef30 = new PropDefinition("border_bottom_left_radius", "System.String"); 
                propdef30.DisplayName = "Bottom Left Radius";
                propdef30.Description = "Sets the radius of the borders's corners.";
                propdef30.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef30.ShouldSerializeType = "true";
                propdef30.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr30 = new List<System.Attribute>();
                propdef30.AddFlag("SendToCss", "All");
    
                propdef30.AddFlag("Export", "true");
                    propdef30.Resolvers.SetResolvers("GenericThemeStyle", "border_bottom_left_radius", m_parentResolver, m_factory, false);
                propdef30.Attributes = propAttr30.ToArray();
                                properties.Add(propdef30);


                // bottom is the first of four offset properties, together with left, right and
                // top. All are plain strings with StringConverter, SendToCss All and Export true,
                // but other Box definitions are placed between them.
                PropDefinition propdef31 = new PropDefinition("bottom", "System.String"); 
                propdef31.DisplayName = "Bottom";
                propdef31.Description = "Bottom";
                propdef31.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef31.ShouldSerializeType = "true";
                propdef31.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr31 = new List<System.Attribute>();
                                propdef31.AddFlag("SendToCss", "All");

                propdef31.AddFlag("Export", "true");
                    propdef31.Resolvers.SetResolvers("GenericThemeStyle", "bottom", m_parentResolver, m_factory, false);
                propdef31.Attributes = propAttr31.ToArray();
                                properties.Add(propdef31);


                // Keyword property with an empty SendToCss value. A separate _moz_box_sizing
                // definition with the same converter and flags sits alone in the Extensions
                // category near the end.
                PropDefinition propdef32 = new PropDefinition("box_sizing", "System.String"); 
                propdef32.DisplayName = "BoxSizing";
                propdef32.Description = "BoxSizing";
                propdef32.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef32.ShouldSerializeType = "true";
                propdef32.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr32 = new List<System.Attribute>();
                propdef32.AddFlag("SendToCss", "");

                propdef32.AddFlag("Export", "true");
                    propdef32.Resolvers.SetResolvers("GenericThemeStyle", "box_sizing", m_parentResolver, m_factory, false);
                propdef32.Attributes = propAttr32.ToArray();
                                properties.Add(propdef32);




                // Compound shadow list of MultipleBoxShadowType with SilentReset, NoParent and
                // SendToCss All. It is one of two definitions, with text_shadow, that set Export
                // to false and add SendDefaultToCss true. The six entries after it, for horizontal
                // offset, vertical offset, blur, spread, color and inset, carry ForceParent
                // instead of SendToCss.
                PropDefinition propdef33 = new PropDefinition("box_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef33.DisplayName = "Box Shadow";
                propdef33.Description = "Attaches one or more drop-shadows to the box";       
                propdef33.ConverterTypeName = "";
                propdef33.ShouldSerializeType = "true";
                propdef33.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr33 = new List<System.Attribute>();
                propdef33.AddFlag("SilentReset", "");

                propdef33.AddFlag("NoParent", "");

                propdef33.AddFlag("SendToCss", "All");

                // SendDefaultToCss appears on only this definition and text_shadow, both times
                // with the value true.
                propdef33.AddFlag("SendDefaultToCss", "true");

                propdef33.AddFlag("Export", "false");

				    propdef33.Resolvers.SetResolvers("GenericThemeStyle", "box_shadow", m_parentResolver, m_factory, false);
                propdef33.Attributes = propAttr33.ToArray();
                                properties.Add(propdef33);


                // ForceParent appears only on the component entries that follow box_shadow and
                // text_shadow, and none of those components has a SendToCss flag. As with NoParent
                // and SilentReset, the flag's value passed to AddFlag is an empty string.
                PropDefinition propdef34 = new PropDefinition("h_boxshadow", "System.String"); 
                propdef34.DisplayName = "Horizontal";
                propdef34.Description = "Required. The position of the horizontal shadow. Negative values are allowed";
                propdef34.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef34.ShouldSerializeType = "true";
                propdef34.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr34 = new List<System.Attribute>();
                propdef34.AddFlag("ForceParent", "");

                propdef34.AddFlag("Export", "true");
                    propdef34.Resolvers.SetResolvers("GenericThemeStyle", "h_boxshadow", m_parentResolver, m_factory, false);
                propdef34.Attributes = propAttr34.ToArray();
                                properties.Add(propdef34);


                PropDefinition propdef35 = new PropDefinition("v_boxshadow", "System.String"); 
                propdef35.DisplayName = "Vertical";
                propdef35.Description = "Required. The position of the vertical shadow. Negative values are allowed";
                propdef35.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef35.ShouldSerializeType = "true";
                propdef35.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr35 = new List<System.Attribute>();
                propdef35.AddFlag("ForceParent", "");

                propdef35.AddFlag("Export", "true");
                    propdef35.Resolvers.SetResolvers("GenericThemeStyle", "v_boxshadow", m_parentResolver, m_factory, false);
                propdef35.Attributes = propAttr35.ToArray();
                                properties.Add(propdef35);


                // From this block through boxshadow_inset, Export is added before ForceParent, the
                // reverse of the two offset blocks. In both orders, the flags are attached before
                // SetResolvers runs.
                PropDefinition propdef36 = new PropDefinition("boxblur", "System.String"); 
                propdef36.DisplayName = "Blur";
                propdef36.Description = "The blur distance";
                propdef36.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef36.ShouldSerializeType = "true";
                propdef36.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr36 = new List<System.Attribute>();
                propdef36.AddFlag("Export", "true");

                propdef36.AddFlag("ForceParent", "");

                    propdef36.Resolvers.SetResolvers("GenericThemeStyle", "boxblur", m_parentResolver, m_factory, false);
                propdef36.Attributes = propAttr36.ToArray();
                                properties.Add(propdef36);


                PropDefinition propdef37 = new PropDefinition("boxspread", "System.String"); 
                propdef37.DisplayName = "Spread";
                propdef37.Description = "The size of the shadow";
                propdef37.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef37.ShouldSerializeType = "true";
                propdef37.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr37 = new List<System.Attribute>();
                propdef37.AddFlag("Export", "true");

                propdef37.AddFlag("ForceParent", "");

                    propdef37.Resolvers.SetResolvers("GenericThemeStyle", "boxspread", m_parentResolver, m_factory, false);
                propdef37.Attributes = propAttr37.ToArray();
                                properties.Add(propdef37);


                // Single color of type ColorType2 with an empty converter name. Its key is
                // boxshadow_color, distinct from shadow_color in the text shadow group, so the two
                // shadow groups keep separate color definitions.
                PropDefinition propdef38 = new PropDefinition("boxshadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef38.DisplayName = "Color";
                propdef38.Description = "The color of the shadow.";
                propdef38.ConverterTypeName = "";
                propdef38.ShouldSerializeType = "true";
                propdef38.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr38 = new List<System.Attribute>();
                propdef38.AddFlag("Export", "true");

                propdef38.AddFlag("ForceParent", "");

                    propdef38.Resolvers.SetResolvers("GenericThemeStyle", "boxshadow_color", m_parentResolver, m_factory, false);
                propdef38.Attributes = propAttr38.ToArray();
                                properties.Add(propdef38);


                // Uses StandardValuesConverter, unlike the four length-like box shadow components
                // before it, which use StringConverter.
                PropDefinition propdef39 = new PropDefinition("boxshadow_inset", "System.String"); 
                propdef39.DisplayName = "Inset";
                propdef39.Description = "Changes the shadow from an outer shadow (outset) to an inner shadow";
                propdef39.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef39.ShouldSerializeType = "true";
                propdef39.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr39 = new List<System.Attribute>();
                propdef39.AddFlag("Export", "true");

                propdef39.AddFlag("ForceParent", "");

                    propdef39.Resolvers.SetResolvers("GenericThemeStyle", "boxshadow_inset", m_parentResolver, m_factory, false);
                propdef39.Attributes = propAttr39.ToArray();
                                properties.Add(propdef39);


                // Among the keyword-converter definitions in Box, clear, float, ime_mode,
                // overflow, visibility and box_sizing send with an empty SendToCss value. position
                // and border_style are the keyword definitions that are sent with the All value
                // instead. The length-valued strings in this category, such as bottom, margin_top
                // or width, all use All.
                PropDefinition propdef40 = new PropDefinition("clear", "System.String"); 
                propdef40.DisplayName = "Clear";
                propdef40.Description = "Specifies if an element allows floating elements on its sides.";
                propdef40.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef40.ShouldSerializeType = "true";
                propdef40.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr40 = new List<System.Attribute>();
                propdef40.AddFlag("SendToCss", "");

                propdef40.AddFlag("Export", "true");
                    propdef40.Resolvers.SetResolvers("GenericThemeStyle", "clear", m_parentResolver, m_factory, false);
                propdef40.Attributes = propAttr40.ToArray();
                                properties.Add(propdef40);


                // The key float is a C# keyword, but it only appears inside string literals here,
                // so no escaping is needed.
                PropDefinition propdef42 = new PropDefinition("float", "System.String"); 
                propdef42.DisplayName = "Float";
                propdef42.Description = "With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level.";
                propdef42.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef42.ShouldSerializeType = "true";
                propdef42.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr42 = new List<System.Attribute>();
                propdef42.AddFlag("SendToCss", "");

                propdef42.AddFlag("Export", "true");
                    propdef42.Resolvers.SetResolvers("GenericThemeStyle", "float", m_parentResolver, m_factory, false);
                propdef42.Attributes = propAttr42.ToArray();
                                properties.Add(propdef42);


                // Same converter and flags as clear and float. Only the key and the display text
                // differ.
                PropDefinition propdef43 = new PropDefinition("ime_mode", "System.String"); 
                propdef43.DisplayName = "ImeMode";
                propdef43.Description = "ImeMode";
                propdef43.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef43.ShouldSerializeType = "true";
                propdef43.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr43 = new List<System.Attribute>();
                propdef43.AddFlag("SendToCss", "");

                propdef43.AddFlag("Export", "true");
                    propdef43.Resolvers.SetResolvers("GenericThemeStyle", "ime_mode", m_parentResolver, m_factory, false);
                propdef43.Attributes = propAttr43.ToArray();
                                properties.Add(propdef43);


                // Offset string like bottom, right and top. The SetResolvers call follows the same
                // pattern as every other block despite its different indentation.
                PropDefinition propdef44 = new PropDefinition("left", "System.String"); 
                propdef44.DisplayName = "Left";
                propdef44.Description = "Left";
                propdef44.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef44.ShouldSerializeType = "true";
                propdef44.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr44 = new List<System.Attribute>();
                propdef44.AddFlag("SendToCss", "All");
    
                propdef44.AddFlag("Export", "true");
                                  
            propdef44.Resolvers.SetResolvers("GenericThemeStyle", "left", m_parentResolver, m_factory, false);
                propdef44.Attributes = propAttr44.ToArray();
                                properties.Add(propdef44);


                // Compound margin of MultipleMarginType with NoParent and SilentReset, added in
                // the opposite order from border_color. Like border_color, it has no SendToCss or
                // Export flag. The description states the CSS shorthand rule: with 1px 2px, top
                // and bottom get 1px and right and left get 2px; with 1px 2px 3px, left copies
                // right's 2px. The four side definitions are added in the order bottom, left,
                // right, top, not in the shorthand's order.
                PropDefinition propdef45 = new PropDefinition("margin", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef45.DisplayName = "Margin";
                propdef45.Description = "Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
                propdef45.ConverterTypeName = "";
                propdef45.ShouldSerializeType = "true";
                propdef45.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr45 = new List<System.Attribute>();
                propdef45.AddFlag("NoParent", "");

                propdef45.AddFlag("SilentReset", "");

                    propdef45.Resolvers.SetResolvers("GenericThemeStyle", "margin", m_parentResolver, m_factory, false);
                propdef45.Attributes = propAttr45.ToArray();
                                properties.Add(propdef45);


                // Per-side margin stored as a plain string with StringConverter, sent with All and
                // exported. Its value is kept under its own key, apart from the compound margin
                // entry.
                PropDefinition propdef46 = new PropDefinition("margin_bottom", "System.String"); 
                propdef46.DisplayName = "Margin Bottom";
                propdef46.Description = "Margin Bottom";
                propdef46.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef46.ShouldSerializeType = "true";
                propdef46.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr46 = new List<System.Attribute>();
                propdef46.AddFlag("SendToCss", "All");

                propdef46.AddFlag("Export", "true");

                    propdef46.Resolvers.SetResolvers("GenericThemeStyle", "margin_bottom", m_parentResolver, m_factory, false);
                propdef46.Attributes = propAttr46.ToArray();
                                properties.Add(propdef46);


                PropDefinition propdef47 = new PropDefinition("margin_left", "System.String"); 
                propdef47.DisplayName = "Margin Left";
                propdef47.Description = "Margin Left";
                propdef47.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef47.ShouldSerializeType = "true";
                propdef47.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr47 = new List<System.Attribute>();
                propdef47.AddFlag("SendToCss", "All");

                propdef47.AddFlag("Export", "true");

                    propdef47.Resolvers.SetResolvers("GenericThemeStyle", "margin_left", m_parentResolver, m_factory, false);
                propdef47.Attributes = propAttr47.ToArray();
                                properties.Add(propdef47);


                PropDefinition propdef48 = new PropDefinition("margin_right", "System.String"); 
                propdef48.DisplayName = "Margin Right";
                propdef48.Description = "Margin Right";
                propdef48.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef48.ShouldSerializeType = "true";
                propdef48.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr48 = new List<System.Attribute>();
                propdef48.AddFlag("SendToCss", "All");

                propdef48.AddFlag("Export", "true");

                    propdef48.Resolvers.SetResolvers("GenericThemeStyle", "margin_right", m_parentResolver, m_factory, false);
                propdef48.Attributes = propAttr48.ToArray();
                                properties.Add(propdef48);


                PropDefinition propdef49 = new PropDefinition("margin_top", "System.String"); 
                propdef49.DisplayName = "Margin Top";
                propdef49.Description = "Margin Top";
                propdef49.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef49.ShouldSerializeType = "true";
                propdef49.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr49 = new List<System.Attribute>();
                propdef49.AddFlag("SendToCss", "All");

                propdef49.AddFlag("Export", "true");

                    propdef49.Resolvers.SetResolvers("GenericThemeStyle", "margin_top", m_parentResolver, m_factory, false);
                propdef49.Attributes = propAttr49.ToArray();
                                properties.Add(propdef49);


                // Keyword property with an empty SendToCss value, the same flags as clear and
                // visibility.
                PropDefinition propdef50 = new PropDefinition("overflow", "System.String"); 
                propdef50.DisplayName = "Overflow";
                propdef50.Description = "Overflow";
                propdef50.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef50.ShouldSerializeType = "true";
                propdef50.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr50 = new List<System.Attribute>();
                propdef50.AddFlag("SendToCss", "");

                propdef50.AddFlag("Export", "true");
                    propdef50.Resolvers.SetResolvers("GenericThemeStyle", "overflow", m_parentResolver, m_factory, false);
                propdef50.Attributes = propAttr50.ToArray();
                                properties.Add(propdef50);


                // Mirrors margin: a compound MultiplePaddingType with SilentReset and NoParent,
                // and no SendToCss or Export. It is followed by padding_bottom, padding_left,
                // padding_right and padding_top as plain strings sent with All and exported.
                PropDefinition propdef51 = new PropDefinition("padding", "CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef51.DisplayName = "Padding";
                propdef51.Description = "Padding: space between the content and the border.\r\nSets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
                propdef51.ConverterTypeName = "";
                propdef51.ShouldSerializeType = "true";
                propdef51.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr51 = new List<System.Attribute>();
                propdef51.AddFlag("SilentReset", "");

                propdef51.AddFlag("NoParent", "");
				    propdef51.Resolvers.SetResolvers("GenericThemeStyle", "padding", m_parentResolver, m_factory, false);
                propdef51.Attributes = propAttr51.ToArray();
                                properties.Add(propdef51);


                PropDefinition propdef52 = new PropDefinition("padding_bottom", "System.String"); 
                propdef52.DisplayName = "PaddingBottom";
                propdef52.Description = "PaddingBottom";
                propdef52.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef52.ShouldSerializeType = "true";
                propdef52.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr52 = new List<System.Attribute>();
                propdef52.AddFlag("SendToCss", "All");

                propdef52.AddFlag("Export", "true");

                    propdef52.Resolvers.SetResolvers("GenericThemeStyle", "padding_bottom", m_parentResolver, m_factory, false);
                propdef52.Attributes = propAttr52.ToArray();
                                properties.Add(propdef52);


                PropDefinition propdef53 = new PropDefinition("padding_left", "System.String"); 
                propdef53.DisplayName = "PaddingLeft";
                propdef53.Description = "PaddingLeft";
                propdef53.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef53.ShouldSerializeType = "true";
                propdef53.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr53 = new List<System.Attribute>();
                propdef53.AddFlag("SendToCss", "All");

                propdef53.AddFlag("Export", "true");

                    propdef53.Resolvers.SetResolvers("GenericThemeStyle", "padding_left", m_parentResolver, m_factory, false);
                propdef53.Attributes = propAttr53.ToArray();
                                properties.Add(propdef53);


                PropDefinition propdef54 = new PropDefinition("padding_right", "System.String"); 
                propdef54.DisplayName = "PaddingRight";
                propdef54.Description = "PaddingRight";
                propdef54.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef54.ShouldSerializeType = "true";
                propdef54.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr54 = new List<System.Attribute>();
                propdef54.AddFlag("SendToCss", "All");

                propdef54.AddFlag("Export", "true");

                    propdef54.Resolvers.SetResolvers("GenericThemeStyle", "padding_right", m_parentResolver, m_factory, false);
                propdef54.Attributes = propAttr54.ToArray();
                                properties.Add(propdef54);


                PropDefinition propdef55 = new PropDefinition("padding_top", "System.String"); 
                propdef55.DisplayName = "PaddingTop";
                propdef55.Description = "PaddingTop";
                propdef55.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef55.ShouldSerializeType = "true";
                propdef55.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr55 = new List<System.Attribute>();
                propdef55.AddFlag("SendToCss", "All");

                propdef55.AddFlag("Export", "true");

                    propdef55.Resolvers.SetResolvers("GenericThemeStyle", "padding_top", m_parentResolver, m_factory, false);
                propdef55.Attributes = propAttr55.ToArray();
                                properties.Add(propdef55);


                // Keyword property with StandardValuesConverter that, unlike clear, float or
                // overflow, is sent with SendToCss All. Its Export flag is true like its
                // neighbours.
                PropDefinition propdef56 = new PropDefinition("position", "System.String"); 
                propdef56.DisplayName = "Position";
                propdef56.Description = "Position";
                propdef56.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef56.ShouldSerializeType = "true";
                propdef56.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr56 = new List<System.Attribute>();
                propdef56.AddFlag("SendToCss", "All");

                propdef56.AddFlag("Export", "true");

                    propdef56.Resolvers.SetResolvers("GenericThemeStyle", "position", m_parentResolver, m_factory, false);
                propdef56.Attributes = propAttr56.ToArray();
                                properties.Add(propdef56);


                PropDefinition propdef57 = new PropDefinition("right", "System.String"); 
                propdef57.DisplayName = "Right";
                propdef57.Description = "Right";
                propdef57.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef57.ShouldSerializeType = "true";
                propdef57.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr57 = new List<System.Attribute>();
                propdef57.AddFlag("SendToCss", "All");

                propdef57.AddFlag("Export", "true");
                    propdef57.Resolvers.SetResolvers("GenericThemeStyle", "right", m_parentResolver, m_factory, false);
                propdef57.Attributes = propAttr57.ToArray();
                                properties.Add(propdef57);


                PropDefinition propdef58 = new PropDefinition("top", "System.String"); 
                propdef58.DisplayName = "Top";
                propdef58.Description = "Top";
                propdef58.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef58.ShouldSerializeType = "true";
                propdef58.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr58 = new List<System.Attribute>();
                propdef58.AddFlag("SendToCss", "All");

                propdef58.AddFlag("Export", "true");
                    propdef58.Resolvers.SetResolvers("GenericThemeStyle", "top", m_parentResolver, m_factory, false);
                propdef58.Attributes = propAttr58.ToArray();
                                properties.Add(propdef58);


                // Kept as a string with StringConverter, like the length properties around it.
                // Both a keyword and a number are accepted as text by that converter; nothing in
                // this method restricts the value to digits.
                PropDefinition propdef59 = new PropDefinition("z_index", "System.String"); 
                propdef59.DisplayName = "Z-Index";
                propdef59.Description = "Z-Index";
                propdef59.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef59.ShouldSerializeType = "true";
                propdef59.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr59 = new List<System.Attribute>();
                propdef59.AddFlag("SendToCss", "All");

                propdef59.AddFlag("Export", "true");
                    propdef59.Resolvers.SetResolvers("GenericThemeStyle", "z_index", m_parentResolver, m_factory, false);
                propdef59.Attributes = propAttr59.ToArray();
                                properties.Add(propdef59);


                PropDefinition propdef60 = new PropDefinition("visibility", "System.String"); 
                propdef60.DisplayName = "Visibility";
                propdef60.Description = "Visibility";
                propdef60.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef60.ShouldSerializeType = "true";
                propdef60.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr60 = new List<System.Attribute>();
                propdef60.AddFlag("SendToCss", "");

                propdef60.AddFlag("Export", "true");

                    propdef60.Resolvers.SetResolvers("GenericThemeStyle", "visibility", m_parentResolver, m_factory, false);
                propdef60.Attributes = propAttr60.ToArray();
                                properties.Add(propdef60);


                // First of six sizing definitions: height, max_height, min_height, width,
                // max_width and min_width. All are plain strings sent with All and exported. The
                // max and min descriptions list the CSS values allowed, but nothing in this method
                // checks a value against those lists.
                PropDefinition propdef61 = new PropDefinition("height", "System.String"); 
                propdef61.DisplayName = "Height";
                propdef61.Description = "Height";
                propdef61.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef61.ShouldSerializeType = "true";
                propdef61.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr61 = new List<System.Attribute>();
                propdef61.AddFlag("SendToCss", "All");

                propdef61.AddFlag("Export", "true");
                    propdef61.Resolvers.SetResolvers("GenericThemeStyle", "height", m_parentResolver, m_factory, false);
                propdef61.Attributes = propAttr61.ToArray();
                                properties.Add(propdef61);


                PropDefinition propdef62 = new PropDefinition("max_height", "System.String"); 
                propdef62.DisplayName = "Max-Height";
                propdef62.Description = "Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
                propdef62.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef62.ShouldSerializeType = "true";
                propdef62.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr62 = new List<System.Attribute>();
                propdef62.AddFlag("SendToCss", "All");

                propdef62.AddFlag("Export", "true");
                    propdef62.Resolvers.SetResolvers("GenericThemeStyle", "max_height", m_parentResolver, m_factory, false);
                propdef62.Attributes = propAttr62.ToArray();
                                properties.Add(propdef62);


                PropDefinition propdef63 = new PropDefinition("min_height", "System.String"); 
                propdef63.DisplayName = "Min-Height";
                propdef63.Description = "Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'.";
                propdef63.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef63.ShouldSerializeType = "true";
                propdef63.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr63 = new List<System.Attribute>();
                propdef63.AddFlag("SendToCss", "All");

                propdef63.AddFlag("Export", "true");
                    propdef63.Resolvers.SetResolvers("GenericThemeStyle", "min_height", m_parentResolver, m_factory, false);
                propdef63.Attributes = propAttr63.ToArray();
                                properties.Add(propdef63);


                PropDefinition propdef64 = new PropDefinition("width", "System.String"); 
                propdef64.DisplayName = "Width";
                propdef64.Description = "Width";
                propdef64.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef64.ShouldSerializeType = "true";
                propdef64.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr64 = new List<System.Attribute>();
                propdef64.AddFlag("SendToCss", "All");

                propdef64.AddFlag("Export", "true");
                    propdef64.Resolvers.SetResolvers("GenericThemeStyle", "width", m_parentResolver, m_factory, false);
                propdef64.Attributes = propAttr64.ToArray();
                                properties.Add(propdef64);


                PropDefinition propdef65 = new PropDefinition("max_width", "System.String"); 
                propdef65.DisplayName = "Max-Width";
                propdef65.Description = "Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
                propdef65.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef65.ShouldSerializeType = "true";
                propdef65.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr65 = new List<System.Attribute>();
                propdef65.AddFlag("SendToCss", "All");

                propdef65.AddFlag("Export", "true");
                    propdef65.Resolvers.SetResolvers("GenericThemeStyle", "max_width", m_parentResolver, m_factory, false);
                propdef65.Attributes = propAttr65.ToArray();
                                properties.Add(propdef65);


                PropDefinition propdef66 = new PropDefinition("min_width", "System.String"); 
                propdef66.DisplayName = "Min-Width";
                propdef66.Description = "Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'.";
                propdef66.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef66.ShouldSerializeType = "true";
                propdef66.Category = "\\Generic Class Properties\\Box";
                
                List<System.Attribute> propAttr66 = new List<System.Attribute>();
                propdef66.AddFlag("SendToCss", "All");

                propdef66.AddFlag("Export", "true");
                    propdef66.Resolvers.SetResolvers("GenericThemeStyle", "min_width", m_parentResolver, m_factory, false);
                propdef66.Attributes = propAttr66.ToArray();
                                properties.Add(propdef66);




                // First entry of \Generic Class Properties\Classification. That category holds
                // display, three list-style definitions and white_space, and every one of them is
                // sent with an empty SendToCss value and exported.
                PropDefinition propdef67 = new PropDefinition("display", "System.String"); 
                propdef67.DisplayName = "Display";
                propdef67.Description = "This property describes how/if an element is displayed on the canvas.";
                propdef67.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef67.ShouldSerializeType = "true";
                propdef67.Category = "\\Generic Class Properties\\Classification";
                
                List<System.Attribute> propAttr67 = new List<System.Attribute>();
                propdef67.AddFlag("SendToCss", "");

                propdef67.AddFlag("Export", "true");
                    propdef67.Resolvers.SetResolvers("GenericThemeStyle", "display", m_parentResolver, m_factory, false);
                propdef67.Attributes = propAttr67.ToArray();
                                properties.Add(propdef67);


                // Image reference type with an empty converter name, like background_image. Unlike
                // background_image, which uses All, it is sent with an empty SendToCss value.
                PropDefinition propdef68 = new PropDefinition("list_style_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef68.DisplayName = "ListStyleImage";
                propdef68.Description = "Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";
                propdef68.ConverterTypeName = "";
                propdef68.ShouldSerializeType = "true";
                propdef68.Category = "\\Generic Class Properties\\Classification";
                
                List<System.Attribute> propAttr68 = new List<System.Attribute>();
                propdef68.AddFlag("SendToCss", "");

                propdef68.AddFlag("Export", "true");
                    propdef68.Resolvers.SetResolvers("GenericThemeStyle", "list_style_image", m_parentResolver, m_factory, false);
                propdef68.Attributes = propAttr68.ToArray();
                                properties.Add(propdef68);


                PropDefinition propdef69 = new PropDefinition("list_style_position", "System.String"); 
                propdef69.DisplayName = "ListStylePosition";
                propdef69.Description = "Determines how the list-item marker is drawn with regard to the content.\r\nFormat: url(url) (f.e.: url(file://filename)";
                propdef69.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef69.ShouldSerializeType = "true";
                propdef69.Category = "\\Generic Class Properties\\Classification";
                
                List<System.Attribute> propAttr69 = new List<System.Attribute>();
                propdef69.AddFlag("SendToCss", "");

                propdef69.AddFlag("Export", "true");
                    propdef69.Resolvers.SetResolvers("GenericThemeStyle", "list_style_position", m_parentResolver, m_factory, false);
                propdef69.Attributes = propAttr69.ToArray();
                                properties.Add(propdef69);


                // Keyword string with StandardValuesConverter. Its description refers to
                // list_style_image, but the code links the two definitions only by their shared
                // category.
                PropDefinition propdef70 = new PropDefinition("list_style_type", "System.String"); 
                propdef70.DisplayName = "ListStyleType";
                propdef70.Description = "Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";
                propdef70.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef70.ShouldSerializeType = "true";
                propdef70.Category = "\\Generic Class Properties\\Classification";
                
                List<System.Attribute> propAttr70 = new List<System.Attribute>();
                propdef70.AddFlag("SendToCss", "");

                propdef70.AddFlag("Export", "true");
                    propdef70.Resolvers.SetResolvers("GenericThemeStyle", "list_style_type", m_parentResolver, m_factory, false);
                propdef70.Attributes = propAttr70.ToArray();
                                properties.Add(propdef70);


                // Keyword string with StandardValuesConverter and the same flags as the other
                // Classification entries. Its description lists the CSS keywords, but the choice
                // of values is left to the converter.
                PropDefinition propdef71 = new PropDefinition("white_space", "System.String"); 
                propdef71.DisplayName = "WhiteSpace";
                propdef71.Description = "Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements).";
                propdef71.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef71.ShouldSerializeType = "true";
                propdef71.Category = "\\Generic Class Properties\\Classification";
                
                List<System.Attribute> propAttr71 = new List<System.Attribute>();
                propdef71.AddFlag("SendToCss", "");

                propdef71.AddFlag("Export", "true");
                    propdef71.Resolvers.SetResolvers("GenericThemeStyle", "white_space", m_parentResolver, m_factory, false);
                propdef71.Attributes = propAttr71.ToArray();
                                properties.Add(propdef71);


                // The only definition in the Extensions category. The leading underscore stands
                // where the CSS name has a leading hyphen. Converter and flags are the same as
                // box_sizing's.
                PropDefinition propdef72 = new PropDefinition("_moz_box_sizing", "System.String"); 
                propdef72.DisplayName = "MozBoxSizing";
                propdef72.Description = "MozBoxSizing";
                propdef72.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef72.ShouldSerializeType = "true";
                propdef72.Category = "\\Generic Class Properties\\Extensions";
                
                List<System.Attribute> propAttr72 = new List<System.Attribute>();
                propdef72.AddFlag("SendToCss", "");

                propdef72.AddFlag("Export", "true");
                    propdef72.Resolvers.SetResolvers("GenericThemeStyle", "_moz_box_sizing", m_parentResolver, m_factory, false);
                propdef72.Attributes = propAttr72.ToArray();
                                properties.Add(propdef72);


                // The only definition in the Mouse and Keyboard category. It is a keyword string
                // with an empty SendToCss value and Export true.
                PropDefinition propdef73 = new PropDefinition("cursor", "System.String"); 
                propdef73.DisplayName = "Cursor";
                propdef73.Description = "Cursor";
                propdef73.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef73.ShouldSerializeType = "true";
                propdef73.Category = "\\Generic Class Properties\\Mouse and Keyboard";
                
                List<System.Attribute> propAttr73 = new List<System.Attribute>();
                propdef73.AddFlag("SendToCss", "");

                propdef73.AddFlag("Export", "true");
                    propdef73.Resolvers.SetResolvers("GenericThemeStyle", "cursor", m_parentResolver, m_factory, false);
                propdef73.Attributes = propAttr73.ToArray();
                                properties.Add(propdef73);


                // Compound font of ThemeFontType with no flags at all, unlike border_color, margin
                // and padding, which carry NoParent and SilentReset. The separate font_family,
                // font_size, font_style, font_variant and font_weight definitions after it each
                // have an empty SendToCss value and Export true.
                PropDefinition propdef75 = new PropDefinition("font", "CaldaTro.Common.Objects.Themes.CustomTypes.ThemeFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef75.DisplayName = "Font";
                propdef75.Description = "Font";
                propdef75.ConverterTypeName = "";
                propdef75.ShouldSerializeType = "true";
                propdef75.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr75 = new List<System.Attribute>();
                    propdef75.Resolvers.SetResolvers("GenericThemeStyle", "font", m_parentResolver, m_factory, false);
                propdef75.Attributes = propAttr75.ToArray();
                                properties.Add(propdef75);


                PropDefinition propdef76 = new PropDefinition("font_family", "System.String"); 
                propdef76.DisplayName = "FontFamily";
                propdef76.Description = "FontFamily";
                // The only definition in this method that sets EditorTypeName, naming a custom
                // editor type by its assembly-qualified string. The converter is still the plain
                // StringConverter, so the editor and the converter are set independently.
                propdef76.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef76.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef76.ShouldSerializeType = "true";
                propdef76.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr76 = new List<System.Attribute>();
                propdef76.AddFlag("SendToCss", "");

                propdef76.AddFlag("Export", "true");
                    propdef76.Resolvers.SetResolvers("GenericThemeStyle", "font_family", m_parentResolver, m_factory, false);
                propdef76.Attributes = propAttr76.ToArray();
                                properties.Add(propdef76);


                PropDefinition propdef77 = new PropDefinition("font_size", "System.String"); 
                propdef77.DisplayName = "FontSize";
                propdef77.Description = "FontSize";
                propdef77.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef77.ShouldSerializeType = "true";
                propdef77.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr77 = new List<System.Attribute>();
                // The only definition with a DefaultLengthUnit flag, here pt (the CSS point unit).
                // Other length-valued strings such as margin_top or width carry no such flag.
                propdef77.AddFlag("DefaultLengthUnit", "pt");

                propdef77.AddFlag("SendToCss", "");

                propdef77.AddFlag("Export", "true");

                    propdef77.Resolvers.SetResolvers("GenericThemeStyle", "font_size", m_parentResolver, m_factory, false);
                propdef77.Attributes = propAttr77.ToArray();
                                properties.Add(propdef77);


                // font_style, font_variant and font_weight are keyword strings with
                // StandardValuesConverter. Every Text-category definition that has a SendToCss
                // flag uses the empty value, except text_shadow.
                PropDefinition propdef78 = new PropDefinition("font_style", "System.String"); 
                propdef78.DisplayName = "FontStyle";
                propdef78.Description = "FontStyle";
                propdef78.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef78.ShouldSerializeType = "true";
                propdef78.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr78 = new List<System.Attribute>();
                propdef78.AddFlag("SendToCss", "");

                propdef78.AddFlag("Export", "true");

                    propdef78.Resolvers.SetResolvers("GenericThemeStyle", "font_style", m_parentResolver, m_factory, false);
                propdef78.Attributes = propAttr78.ToArray();
                                properties.Add(propdef78);


                PropDefinition propdef79 = new PropDefinition("font_variant", "System.String"); 
                propdef79.DisplayName = "FontVariant";
                propdef79.Description = "FontVariant";
                propdef79.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef79.ShouldSerializeType = "true";
                propdef79.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr79 = new List<System.Attribute>();
                propdef79.AddFlag("SendToCss", "");

                propdef79.AddFlag("Export", "true");

                    propdef79.Resolvers.SetResolvers("GenericThemeStyle", "font_variant", m_parentResolver, m_factory, false);
                propdef79.Attributes = propAttr79.ToArray();
                                properties.Add(propdef79);


                PropDefinition propdef80 = new PropDefinition("font_weight", "System.String"); 
                propdef80.DisplayName = "FontWeight";
                propdef80.Description = "FontWeight";
                propdef80.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef80.ShouldSerializeType = "true";
                propdef80.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr80 = new List<System.Attribute>();
                propdef80.AddFlag("SendToCss", "");

                propdef80.AddFlag("Export", "true");

                    propdef80.Resolvers.SetResolvers("GenericThemeStyle", "font_weight", m_parentResolver, m_factory, false);
                propdef80.Attributes = propAttr80.ToArray();
                                properties.Add(propdef80);


                // Keyword string with the same flags as the font keyword entries above.
                PropDefinition propdef81 = new PropDefinition("text_decoration", "System.String"); 
                propdef81.DisplayName = "TextDecoration";
                propdef81.Description = "TextDecoration";
                propdef81.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef81.ShouldSerializeType = "true";
                propdef81.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr81 = new List<System.Attribute>();
                propdef81.AddFlag("SendToCss", "");

                propdef81.AddFlag("Export", "true");

                    propdef81.Resolvers.SetResolvers("GenericThemeStyle", "text_decoration", m_parentResolver, m_factory, false);
                propdef81.Attributes = propAttr81.ToArray();
                                properties.Add(propdef81);


                // Text color of type ColorType2 with an empty converter name. It is the last
                // definition that passes true as the final SetResolvers argument. Unlike
                // background_color, which uses All, it is sent with an empty SendToCss value.
                PropDefinition propdef82 = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef82.DisplayName = "Forecolor";
                propdef82.Description = "Forecolor";
                propdef82.ConverterTypeName = "";
                propdef82.ShouldSerializeType = "true";
                propdef82.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr82 = new List<System.Attribute>();
                propdef82.AddFlag("SendToCss", "");

                propdef82.AddFlag("Export", "true");

				    propdef82.Resolvers.SetResolvers("GenericThemeStyle", "color", m_parentResolver, m_factory, true);
                propdef82.Attributes = propAttr82.ToArray();
                                properties.Add(propdef82);


                // Length-like spacing stored as a plain string with StringConverter. word_spacing
                // below has the same configuration.
                PropDefinition propdef83 = new PropDefinition("letter_spacing", "System.String"); 
                propdef83.DisplayName = "LetterSpacing";
                propdef83.Description = "Indicates an addition to the default space between characters. It may also be influenced by justification.";
                propdef83.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef83.ShouldSerializeType = "true";
                propdef83.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr83 = new List<System.Attribute>();
                propdef83.AddFlag("SendToCss", "");

                propdef83.AddFlag("Export", "true");

                    propdef83.Resolvers.SetResolvers("GenericThemeStyle", "letter_spacing", m_parentResolver, m_factory, false);
                propdef83.Attributes = propAttr83.ToArray();
                                properties.Add(propdef83);


                // text_align, text_transform, vertical_align and text_overflow are keyword strings
                // with StandardValuesConverter, an empty SendToCss value and Export true.
                PropDefinition propdef84 = new PropDefinition("text_align", "System.String"); 
                propdef84.DisplayName = "TextAlign";
                propdef84.Description = "Describes how text is aligned within the element.";
                propdef84.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef84.ShouldSerializeType = "true";
                propdef84.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr84 = new List<System.Attribute>();
                propdef84.AddFlag("SendToCss", "");

                propdef84.AddFlag("Export", "true");

                    propdef84.Resolvers.SetResolvers("GenericThemeStyle", "text_align", m_parentResolver, m_factory, false);
                propdef84.Attributes = propAttr84.ToArray();
                                properties.Add(propdef84);


                // Plain string with StringConverter for an indentation length. It has no
                // DefaultLengthUnit flag, unlike font_size.
                PropDefinition propdef85 = new PropDefinition("text_indent", "System.String"); 
                propdef85.DisplayName = "TextIndent";
                propdef85.Description = "Specifies the indentation that appears before the first formatted line.";
                propdef85.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef85.ShouldSerializeType = "true";
                propdef85.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr85 = new List<System.Attribute>();
                propdef85.AddFlag("SendToCss", "");

                propdef85.AddFlag("Export", "true");

                    propdef85.Resolvers.SetResolvers("GenericThemeStyle", "text_indent", m_parentResolver, m_factory, false);
                propdef85.Attributes = propAttr85.ToArray();
                                properties.Add(propdef85);


                PropDefinition propdef86 = new PropDefinition("text_transform", "System.String"); 
                propdef86.DisplayName = "TextTransform";
                propdef86.Description = "TextTransform";
                propdef86.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef86.ShouldSerializeType = "true";
                propdef86.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr86 = new List<System.Attribute>();
                propdef86.AddFlag("SendToCss", "");

                propdef86.AddFlag("Export", "true");

                    propdef86.Resolvers.SetResolvers("GenericThemeStyle", "text_transform", m_parentResolver, m_factory, false);
                propdef86.Attributes = propAttr86.ToArray();
                                properties.Add(propdef86);


                // Keyword string. Its description mentions top and bottom values, but any list of
                // values offered comes from the converter, not from this block.
                PropDefinition propdef87 = new PropDefinition("vertical_align", "System.String"); 
                propdef87.DisplayName = "VerticalAlign";
                propdef87.Description = "Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";
                propdef87.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef87.ShouldSerializeType = "true";
                propdef87.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr87 = new List<System.Attribute>();
                propdef87.AddFlag("SendToCss", "");

                propdef87.AddFlag("Export", "true");

                    propdef87.Resolvers.SetResolvers("GenericThemeStyle", "vertical_align", m_parentResolver, m_factory, false);
                propdef87.Attributes = propAttr87.ToArray();
                                properties.Add(propdef87);


                PropDefinition propdef88 = new PropDefinition("word_spacing", "System.String"); 
                propdef88.DisplayName = "WordSpacing";
                propdef88.Description = "Indicates an addition to the default space between words. It may also be influenced by justification.";
                propdef88.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef88.ShouldSerializeType = "true";
                propdef88.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr88 = new List<System.Attribute>();
                propdef88.AddFlag("SendToCss", "");

                propdef88.AddFlag("Export", "true");

                    propdef88.Resolvers.SetResolvers("GenericThemeStyle", "word_spacing", m_parentResolver, m_factory, false);
                propdef88.Attributes = propAttr88.ToArray();
                                properties.Add(propdef88);


                // Keyword string with StandardValuesConverter and the usual empty SendToCss value
                // and Export true. It is the last simple Text definition before the text shadow
                // group.
                PropDefinition propdef89 = new PropDefinition("text_overflow", "System.String"); 
                propdef89.DisplayName = "Text Overflow";
                propdef89.Description = "Specifies what should happen when text overflows the containing element";
                propdef89.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                propdef89.ShouldSerializeType = "true";
                propdef89.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr89 = new List<System.Attribute>();
                propdef89.AddFlag("SendToCss", "");

                propdef89.AddFlag("Export", "true");

                    propdef89.Resolvers.SetResolvers("GenericThemeStyle", "text_overflow", m_parentResolver, m_factory, false);
                propdef89.Attributes = propAttr89.ToArray();
                                properties.Add(propdef89);




                // Compound list of MultipleShadowType, configured like box_shadow with
                // SilentReset, NoParent, SendToCss All, Export false and SendDefaultToCss true.
                // Here Export is added before SendDefaultToCss, the reverse of box_shadow's order.
                // Only four components follow: h_shadow, v_shadow, blur and shadow_color, each
                // with ForceParent and Export true. This group has no spread or inset entry.
                PropDefinition propdef90 = new PropDefinition("text_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef90.DisplayName = "Text Shadow";
                propdef90.Description = "Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";
                propdef90.ConverterTypeName = "";
                propdef90.ShouldSerializeType = "true";
                propdef90.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr90 = new List<System.Attribute>();
                propdef90.AddFlag("SilentReset", "");

                propdef90.AddFlag("NoParent", "");

                propdef90.AddFlag("SendToCss", "All");

                propdef90.AddFlag("Export", "false");

                propdef90.AddFlag("SendDefaultToCss", "true");

				    propdef90.Resolvers.SetResolvers("GenericThemeStyle", "text_shadow", m_parentResolver, m_factory, false);
                propdef90.Attributes = propAttr90.ToArray();
                                properties.Add(propdef90);


                // The key is h_shadow, not h_boxshadow, so text and box shadows keep separate
                // horizontal offsets even though both are plain strings with StringConverter.
                PropDefinition propdef91 = new PropDefinition("h_shadow", "System.String"); 
                propdef91.DisplayName = "Horizontal Shadow";
                propdef91.Description = "The position of the horizontal shadow. Negative values are allowed";
                propdef91.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef91.ShouldSerializeType = "true";
                propdef91.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr91 = new List<System.Attribute>();
                propdef91.AddFlag("ForceParent", "");

                propdef91.AddFlag("Export", "true");
                    propdef91.Resolvers.SetResolvers("GenericThemeStyle", "h_shadow", m_parentResolver, m_factory, false);
                propdef91.Attributes = propAttr91.ToArray();
                                properties.Add(propdef91);


                PropDefinition propdef92 = new PropDefinition("v_shadow", "System.String"); 
                propdef92.DisplayName = "Vertical Shadow";
                propdef92.Description = "The position of the vertical shadow. Negative values are allowed";
                propdef92.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef92.ShouldSerializeType = "true";
                propdef92.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr92 = new List<System.Attribute>();
                propdef92.AddFlag("ForceParent", "");

                propdef92.AddFlag("Export", "true");
                    propdef92.Resolvers.SetResolvers("GenericThemeStyle", "v_shadow", m_parentResolver, m_factory, false);
                propdef92.Attributes = propAttr92.ToArray();
                                properties.Add(propdef92);


                // The key blur has no prefix, while the box shadow's blur is boxblur. Both show
                // Blur as their display name and differ only by key and by category, Box versus
                // Text.
                PropDefinition propdef93 = new PropDefinition("blur", "System.String"); 
                propdef93.DisplayName = "Blur";
                propdef93.Description = "The blur distance";
                propdef93.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef93.ShouldSerializeType = "true";
                propdef93.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr93 = new List<System.Attribute>();
                propdef93.AddFlag("ForceParent", "");

                propdef93.AddFlag("Export", "true");
                    propdef93.Resolvers.SetResolvers("GenericThemeStyle", "blur", m_parentResolver, m_factory, false);
                propdef93.Attributes = propAttr93.ToArray();
                                properties.Add(propdef93);


                // Single color of type ColorType2 with an empty converter name and ForceParent. It
                // is distinct from boxshadow_color in the Box category.
                PropDefinition propdef94 = new PropDefinition("shadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
                propdef94.DisplayName = "Shadow Color";
                propdef94.Description = "The color of the shadow.";
                propdef94.ConverterTypeName = "";
                propdef94.ShouldSerializeType = "true";
                propdef94.Category = "\\Generic Class Properties\\Text";
                
                List<System.Attribute> propAttr94 = new List<System.Attribute>();
                propdef94.AddFlag("ForceParent", "");

                propdef94.AddFlag("Export", "true");

                    propdef94.Resolvers.SetResolvers("GenericThemeStyle", "shadow_color", m_parentResolver, m_factory, false);
                propdef94.Attributes = propAttr94.ToArray();
                                properties.Add(propdef94);


                // The last definition added, and the only one in \Generic Class
                // Properties\Advanced. Its key is camel case rather than the underscore style of
                // the CSS-named keys. It is a plain string with an empty SendToCss value and
                // Export true.
                PropDefinition propdef96 = new PropDefinition("customCssProperties", "System.String"); 
                propdef96.DisplayName = "Custom Properties";
                propdef96.Description = "Custom Properties";
                propdef96.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                propdef96.ShouldSerializeType = "true";
                propdef96.Category = "\\Generic Class Properties\\Advanced";
                
                List<System.Attribute> propAttr96 = new List<System.Attribute>();
                propdef96.AddFlag("SendToCss", "");

                propdef96.AddFlag("Export", "true");
                    propdef96.Resolvers.SetResolvers("GenericThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
                propdef96.Attributes = propAttr96.ToArray();
                                properties.Add(propdef96);
        }
    }
}
