/*
 * Describes the horizontal line theme style's properties and the resolvers behind them.
 * HorizontalLineSDClassThemeStyleDefinitionLoader.Accept sets the context resolver, then builds
 * one PropDefinition per property and adds them in a fixed order. Each definition passes its
 * property name to SetResolvers together with a static parent resolver and factory. The factory's
 * constructor fills tables keyed by those names with default, validity, visibility and after-set
 * resolvers. The small resolver classes supply fixed defaults and dependency lists, and all of
 * them share one lazily created ResourceManager through their common base class.
 */
using System.Collections.Generic;
namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Every table here is keyed by property name, so a key only takes effect if it matches the
    /// name a definition passes to SetResolvers in the loader below.
    /// </summary>
    public sealed class HorizontalLineSDClassThemeStylePropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
    {
        public HorizontalLineSDClassThemeStylePropertyResolverFactory()
        {
            //Family:BasicResolvers
            m_BasicResolvers["ThemeStyleName"] = new HorizontalLineSDClassThemeStyleThemeStyleNameResolver();
            m_BasicResolvers["ThemeStyleDescription"] = new HorizontalLineSDClassThemeStyleThemeStyleDescriptionResolver();
            // ThemeStyleCanRename gets a basic default resolver that returns true, which agrees
            // with the DefaultValue of true set on its definition in the loader.
            m_BasicResolvers["ThemeStyleCanRename"] = new HorizontalLineSDClassThemeStyleThemeStyleCanRenameResolver();
            m_BasicResolvers["ResponsiveRuleId"] = new HorizontalLineSDClassThemeStyleResponsiveRuleIdResolver();
            // The background color default is the name "Dominant" rather than a color code.
            m_BasicResolvers["background_color"] = new HorizontalLineSDClassThemeStylebackground_colorResolver();
            m_BasicResolvers["background_image"] = new HorizontalLineSDClassThemeStylebackground_imageResolver();
            // The sd_height resolver supplies no default value, only an empty dependency list, so
            // the height starts with no default from this table.
            m_BasicResolvers["sd_height"] = new HorizontalLineSDClassThemeStylesd_heightResolver();
            //Family:CustomReadOnlyResolver
            m_CustomReadOnlyResolver["ThemeStyleName"] = new CaldaTro.Common.Resolvers.ThemeStyleNameReadOnlyResolver();
            //Family:AfterSetHandlersResolver
            m_AfterSetHandlersResolver["ThemeStyleName"] = new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler();
            //Family:CustomDefaultResolver
            m_CustomDefaultResolver["ThemeStyleDescription"] = new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver();
            //Family:CustomVisibleResolver
            m_CustomVisibleResolver["ThemeStyleCanRename"] = new CaldaTro.Common.Resolvers.IsDebugVisibleResolver();
            // ResponsiveRuleId reuses the very object stored for ThemeStyleCanRename. Replacing
            // the ThemeStyleCanRename entry later would not update this one, so change both
            // together.
            m_CustomVisibleResolver["ResponsiveRuleId"] = m_CustomVisibleResolver["ThemeStyleCanRename"];
            //Family:CustomValidResolver
            m_CustomValidResolver["sd_height"] = new CaldaTro.Common.Resolvers.SDLengthPropertyValidResolver();
            //Family:AfterSetHandlersResolver
            m_AfterSetHandlersResolver["sd_height"] = new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler();
            //Context
            m_ContextResolver = new CaldaTro.Common.Resolvers.ContextResolverBase();
        }
    }
    public sealed class HorizontalLineSDClassThemeStyleDefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader
    {
        /// <summary>
        /// The two Base categories hold the first four definitions and the horizontal line category
        /// holds the last three, and definitions enter the collection in the order of the Add
        /// calls.
        /// </summary>
        public void Accept(Jalnora.Common.Properties.PropDefinitionCollection properties)
        {
            // The context resolver is assigned before any definition is added, so it is already in
            // place for every SetResolvers call that follows.
            properties.ContextResolver = m_factory.GetContextResolver();
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("ThemeStyleName", "System.String");
                a.DisplayName = "Name";
                a.Description = "Name";
                a.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.ShouldSerializeType = "true";
                a.Category = "\\Base SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                // The first argument is the style type name and the second is the key looked up in
                // the factory's tables. The final flag is false here and true only for the
                // ColorType2 property background_color.
                a.Resolvers.SetResolvers("HorizontalLineSDClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("ThemeStyleDescription", "System.String");
                a.DisplayName = "Description";
                a.Description = "Description";
                a.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.ShouldSerializeType = "true";
                a.Category = "\\Base SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.Resolvers.SetResolvers("HorizontalLineSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("ThemeStyleCanRename", "System.Boolean");
                a.DisplayName = "CanRename";
                a.Description = "CanRename";
                a.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.ShouldSerializeType = "true";
                a.Category = "\\Base SD Theme Style Properties";
                // This DefaultValue matches the value returned by the factory's CanRename default
                // resolver. Change both if the default changes.
                a.DefaultValue = true;
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.Resolvers.SetResolvers("HorizontalLineSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("ResponsiveRuleId", "System.String");
                a.DisplayName = "ResponsiveRuleId";
                a.Description = "ResponsiveRuleId";
                a.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.ShouldSerializeType = "true";
                a.Category = "\\Base SD Theme Style Properties";
                // An empty string is the default, matching the ResponsiveRuleId default resolver.
                // This property is flagged for export but has no SendToCss flag.
                a.DefaultValue = "";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("Export","true");
                a.Resolvers.SetResolvers("HorizontalLineSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                a.DisplayName = "Background Color";
                a.Description = "Sets the background color of an element.";
                a.ConverterTypeName = "";
                a.ShouldSerializeType = "true";
                a.Category = "\\Horizontal Line SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"All");
                a.AddFlag("Export","true");
                // The last argument is true because background_color is the one ColorType2-typed
                // property in this style.
                a.Resolvers.SetResolvers("HorizontalLineSDClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                a.DisplayName = "Background Image";
                a.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
                a.ConverterTypeName = "";
                a.ShouldSerializeType = "true";
                a.Category = "\\Horizontal Line SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"All");
                a.AddFlag("Export","true");
                a.Resolvers.SetResolvers("HorizontalLineSDClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                // Unlike the other definitions in this loader, sd_height sets no
                // ShouldSerializeType.
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_height", "System.String");
                a.DisplayName = "Height";
                a.Description = "Height";
                a.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.Category = "\\Horizontal Line SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"All");
                a.AddFlag("Export","true");
                // The exported key drops the "sd_" prefix, so sd_height is written as height.
                a.AddFlag("JsonName","height");
                a.Resolvers.SetResolvers("HorizontalLineSDClassThemeStyle", "sd_height", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
        }
        /// <summary>
        /// These static fields are shared by every loader instance, so a single factory, built
        /// once, serves all Accept calls. They are initialized before Accept first reads them.
        /// </summary>
        static Jalnora.Common.Properties.IResolverFactory m_factory = new HorizontalLineSDClassThemeStylePropertyResolverFactory();
        static Jalnora.Common.Properties.IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ThemeStyleParentResolver();
    } 
    #region Basic Resolvers
    /// <summary>
    /// Every resolver for this style derives from this class and shares one private static
    /// ResourceManager. The null check and the assignment are not synchronized, so concurrent first
    /// calls can each create a manager and the last store wins.
    /// </summary>
    internal class HorizontalLineSDClassThemeStyleResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, Jalnora.Common.Properties.IResourceManagerResolver
    {
        private static System.Resources.ResourceManager m_ResourceManager;
        public System.Resources.ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
                // GetType returns the concrete derived resolver's type, so the resources are read
                // from the assembly that defines that type.
                m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
            }
            return m_ResourceManager;
        }
    }
    internal sealed class HorizontalLineSDClassThemeStyleThemeStyleNameResolver : HorizontalLineSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IValidResolver
    {
        /// <summary>
        /// A name fails if it compares equal to null or, by typed comparison, to the empty string.
        /// Any other value passes, so a style keeps a non-empty name.
        /// </summary>
        public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
        {
            if (this.Compare(propertyBag, value, null) == 0) //Cannot return empty value
                return false;
            if (this.TypedCompare(propertyBag, value, "") == 0) //Cannot be empty
                return false;
            return true;
        }
        /// <summary>
        /// The name resolver lists ThemeStyleCanRename as its dependency, so the name is
        /// re-evaluated when that flag changes.
        /// </summary>
        static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
    internal sealed class HorizontalLineSDClassThemeStyleThemeStyleDescriptionResolver : HorizontalLineSDClassThemeStyleResourceResolverBase
    {
        /// <summary>
        /// The description depends on ThemeStyleName, and its default itself comes from the
        /// ObjectDescriptionResolver registered in the factory.
        /// </summary>
        static string[] m_dependencies = new string[] { "ThemeStyleName" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
    internal sealed class HorizontalLineSDClassThemeStyleThemeStyleCanRenameResolver : HorizontalLineSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
    {
        /// <summary>
        /// The default is always true, and returning true reports that a default was supplied.
        /// </summary>
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
    internal sealed class HorizontalLineSDClassThemeStyleResponsiveRuleIdResolver : HorizontalLineSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
    internal sealed class HorizontalLineSDClassThemeStylebackground_colorResolver : HorizontalLineSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
        {
            // The named value "Dominant" is returned as the default, and true marks it as
            // supplied.
            value = "Dominant";
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
    internal sealed class HorizontalLineSDClassThemeStylebackground_imageResolver : HorizontalLineSDClassThemeStyleResourceResolverBase
    {
        /// <summary>
        /// background_image has no default resolver and no dependencies, and unlike the color it
        /// has no subtype or validity entry in this factory.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
    }
    internal sealed class HorizontalLineSDClassThemeStylesd_heightResolver : HorizontalLineSDClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
    #endregion
}
