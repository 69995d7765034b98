/*
 * Describes the editable properties of a FormSDClassThemeStyle object. It has one resolver class
 * per property, giving defaults, fixed value lists, visibility and validity rules. A factory
 * registers each resolver under its property name, together with extra shared resolvers and
 * after-set handlers. A loader then builds one PropDefinition per property. The loader keeps a
 * single static factory and parent resolver and hands both, with the object and property names, to
 * every definition's SetResolvers call, so the names used here must match the factory keys
 * exactly. Rules chain through GetDependencies: sd_close_effect's default follows sd_enter_effect,
 * and target size, width and height visibility follow sd_call_type and sd_target_size.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;
using IPropertiesContextResolver = Jalnora.Common.Properties.IContextResolver;
using CaldaTro.Common.Consts;
using Jalnora.Architecture.Common.Objects;
using System.Drawing;
using System.Reflection;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Common base for every resolver in this file; its only addition to ResolverBase is access to
	/// the resource table named CaldaTro.Resolvers.Resources.
	/// </summary>
	internal class FormSDClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so a single ResourceManager is shared by all derived resolvers rather than one
		/// per instance.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
		public System.Resources.ResourceManager GetResourceManager()
		{
			// Created lazily on the first call and reused afterwards; the assembly comes from the
			// runtime type of whichever derived resolver calls first.
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

    /// <summary>
    /// Validity rule for ThemeStyleName: a name is accepted only when it is neither null nor an
    /// empty string.
    /// </summary>
    internal sealed class FormSDClassThemeStyleThemeStyleNameResolver : FormSDClassThemeStyleResourceResolverBase, IValidResolver
    {
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // Null is checked before the typed string comparison, so the empty-string test only
            // sees a non-null value; for example "Title" passes both checks and returns true,
            // while "" fails the second.
            if (Compare(propertyBag, value, (object)null) == 0)
            {
                return false;
            }
            if (TypedCompare(propertyBag, value, "") == 0)
            {
                return false;
            }

            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        /// <summary>
        /// Lists ThemeStyleCanRename, so the name's rules are re-evaluated when that property
        /// changes.
        /// </summary>
        private static string[] m_dependencies = new string[] {  "ThemeStyleCanRename" };

    }

    /// <summary>
    /// Adds nothing beyond the dependency on ThemeStyleName; the description's default comes from
    /// the ObjectDescriptionResolver the factory registers for it.
    /// </summary>
    internal sealed class FormSDClassThemeStyleThemeStyleDescriptionResolver : FormSDClassThemeStyleResourceResolverBase
    {

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        private static string[] m_dependencies = new string[] {  "ThemeStyleName" };

    }

    /// <summary>
    /// Default for ThemeStyleCanRename is always true; this matches the DefaultValue the loader
    /// sets on the same definition.
    /// </summary>
    internal sealed class FormSDClassThemeStyleThemeStyleCanRenameResolver : FormSDClassThemeStyleResourceResolverBase, IDefaultResolver
    {

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Default for ResponsiveRuleId is the empty string, matching the loader's DefaultValue for
    /// that property.
    /// </summary>
    internal sealed class FormSDClassThemeStyleResponsiveRuleIdResolver : FormSDClassThemeStyleResourceResolverBase, IDefaultResolver
    {

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Offers the fixed list of enter transitions and defaults to gx_default; the close-effect
    /// resolver reads the chosen value to derive its own default.
    /// </summary>
    internal sealed class FormSDClassThemeStylesd_enter_effectResolver : FormSDClassThemeStyleResourceResolverBase, IDefaultResolver, IValuesResolver
    {

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "gx_default";
            return true;
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Name-to-value and value-to-name lookups both go through the base helpers over this
        /// class's own table, so only entries in m_values can be converted.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        /// <summary>
        /// Returning false limits the property to a single value from the list rather than a
        /// combination.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }
        /// <summary>
        /// Each entry pairs the stored string, such as gx_fade, with its label; gx_default comes
        /// first and is the resolver's default.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("gx_default", "Default"), new ValuesItem("gx_curl_up", "Curl Up (iOS only)"), new ValuesItem("gx_curl_down", "Curl Down (iOS only)"), new ValuesItem("gx_flip_from_left", "Flip From Left (iOS only)"), new ValuesItem("gx_flip_from_right", "Flip From Right (iOS only)"), new ValuesItem("gx_slide_down", "Slide Down"), new ValuesItem("gx_slide_up", "Slide Up"), new ValuesItem("gx_slide_left", "Slide Left"), new ValuesItem("gx_slide_right", "Slide Right"), new ValuesItem("gx_push_down", "Push Down"), new ValuesItem("gx_push_up", "Push Up"), new ValuesItem("gx_push_left", "Push Left"), new ValuesItem("gx_push_right", "Push Right"), new ValuesItem("gx_fade", "Fade"), new ValuesItem("gx_none", "None") };

        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Derives the exit transition from the chosen enter transition, offering the same list of
    /// choices.
    /// </summary>
    internal sealed class FormSDClassThemeStylesd_close_effectResolver : FormSDClassThemeStyleResourceResolverBase, IDefaultResolver, IValuesResolver
    {

        /// <summary>
        /// Checks sd_enter_effect against each paired value in turn and returns the mirror of the
        /// first match; for example an enter effect of gx_push_left gives gx_push_right, and
        /// gx_curl_up gives gx_curl_down.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            if (TypedCompare(propertyBag, "sd_enter_effect", "gx_curl_down") == 0)
            {
                value = "gx_curl_up";
                return true;
            }
            if (TypedCompare(propertyBag, "sd_enter_effect", "gx_curl_up") == 0)
            {
                value = "gx_curl_down";
                return true;
            }
            if (TypedCompare(propertyBag, "sd_enter_effect", "gx_flip_from_right") == 0)
            {
                value = "gx_flip_from_left";
                return true;
            }
            if (TypedCompare(propertyBag, "sd_enter_effect", "gx_flip_from_left") == 0)
            {
                value = "gx_flip_from_right";
                return true;
            }
            if (TypedCompare(propertyBag, "sd_enter_effect", "gx_slide_up") == 0)
            {
                value = "gx_slide_down";
                return true;
            }
            if (TypedCompare(propertyBag, "sd_enter_effect", "gx_slide_down") == 0)
            {
                value = "gx_slide_up";
                return true;
            }
            if (TypedCompare(propertyBag, "sd_enter_effect", "gx_push_up") == 0)
            {
                value = "gx_push_down";
                return true;
            }
            if (TypedCompare(propertyBag, "sd_enter_effect", "gx_push_down") == 0)
            {
                value = "gx_push_up";
                return true;
            }
            if (TypedCompare(propertyBag, "sd_enter_effect", "gx_push_right") == 0)
            {
                value = "gx_push_left";
                return true;
            }
            if (TypedCompare(propertyBag, "sd_enter_effect", "gx_push_left") == 0)
            {
                value = "gx_push_right";
                return true;
            }
            // Fade, none and default have no opposite, so each maps to itself.
            if (TypedCompare(propertyBag, "sd_enter_effect", "gx_fade") == 0)
            {
                value = "gx_fade";
                return true;
            }
            if (TypedCompare(propertyBag, "sd_enter_effect", "gx_none") == 0)
            {
                value = "gx_none";
                return true;
            }
            if (TypedCompare(propertyBag, "sd_enter_effect", "gx_default") == 0)
            {
                value = "gx_default";
                return true;
            }
            // Any other enter value, such as gx_slide_left or gx_slide_right, reaches here: value
            // is still set to gx_default, but false reports that no default was derived.
            value = "gx_default";
            return false;
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }
        /// <summary>
        /// Same entries in the same order as the enter-effect table, so both properties offer
        /// identical choices; a change to one table needs the same change in the other.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("gx_default", "Default"), new ValuesItem("gx_curl_up", "Curl Up (iOS only)"), new ValuesItem("gx_curl_down", "Curl Down (iOS only)"), new ValuesItem("gx_flip_from_left", "Flip From Left (iOS only)"), new ValuesItem("gx_flip_from_right", "Flip From Right (iOS only)"), new ValuesItem("gx_slide_down", "Slide Down"), new ValuesItem("gx_slide_up", "Slide Up"), new ValuesItem("gx_slide_left", "Slide Left"), new ValuesItem("gx_slide_right", "Slide Right"), new ValuesItem("gx_push_down", "Push Down"), new ValuesItem("gx_push_up", "Push Up"), new ValuesItem("gx_push_left", "Push Left"), new ValuesItem("gx_push_right", "Push Right"), new ValuesItem("gx_fade", "Fade"), new ValuesItem("gx_none", "None") };
        /// <summary>
        /// Declares sd_enter_effect so the derived default is recomputed whenever the enter effect
        /// changes.
        /// </summary>
        private static string[] m_dependencies = new string[] {  "sd_enter_effect" };

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }

    /// <summary>
    /// Call type choices with gx_default as the default; popup and callout are the values that make
    /// the target size and width properties visible.
    /// </summary>
    internal sealed class FormSDClassThemeStylesd_call_typeResolver : FormSDClassThemeStyleResourceResolverBase, IDefaultResolver, IValuesResolver
    {

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "gx_default";
            return true;
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("gx_default", "Default"), new ValuesItem("push", "Push"), new ValuesItem("replace", "Replace"), new ValuesItem("popup", "Popup"), new ValuesItem("callout", "Callout") };

        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Only declares that it has no dependencies; the property has no default, value list or
    /// visibility rule of its own.
    /// </summary>
    internal sealed class FormSDClassThemeStylesd_target_nameResolver : FormSDClassThemeStyleResourceResolverBase
    {

        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Target size choices, shown only for some call types; choosing custom reveals the width and
    /// height properties.
    /// </summary>
    internal sealed class FormSDClassThemeStylesd_target_sizeResolver : FormSDClassThemeStyleResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "gx_default";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden unless sd_call_type is popup or callout; for example push or gx_default makes
            // both comparisons non-zero, so the method returns false.
            if (TypedCompare(propertyBag, "sd_call_type", "popup") != 0 && TypedCompare(propertyBag, "sd_call_type", "callout") != 0)
            {
                return false;
            }

            return true;
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("gx_default", "Default"), new ValuesItem("small", "Small"), new ValuesItem("medium", "Medium"), new ValuesItem("large", "Large"), new ValuesItem("custom", "Custom") };
        /// <summary>
        /// Depends on sd_call_type because IsVisible reads it.
        /// </summary>
        private static string[] m_dependencies = new string[] {  "sd_call_type" };

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }

    /// <summary>
    /// Target width defaults to 100% and is shown only for a custom size with a popup or callout
    /// call type.
    /// </summary>
    internal sealed class FormSDClassThemeStylesd_target_widthResolver : FormSDClassThemeStyleResourceResolverBase, IDefaultResolver, IVisibleResolver
    {

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "100%";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden if the size is not custom, or if the call type is neither popup nor callout;
            // for example custom with popup shows it, while custom with push hides it.
            if (TypedCompare(propertyBag, "sd_target_size", "custom") != 0 || ( TypedCompare(propertyBag, "sd_call_type", "popup") != 0 && TypedCompare(propertyBag, "sd_call_type", "callout") != 0 ))
            {
                return false;
            }

            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        /// <summary>
        /// Lists both properties read by IsVisible, so visibility is re-evaluated when either
        /// changes.
        /// </summary>
        private static string[] m_dependencies = new string[] {  "sd_target_size", "sd_call_type" };

    }

    /// <summary>
    /// Target height defaults to 100%; unlike the width, its visibility checks only sd_target_size.
    /// </summary>
    internal sealed class FormSDClassThemeStylesd_target_heightResolver : FormSDClassThemeStyleResourceResolverBase, IDefaultResolver, IVisibleResolver
    {

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "100%";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Any size other than custom hides the height, whatever the call type.
            if (TypedCompare(propertyBag, "sd_target_size", "custom") != 0)
            {
                return false;
            }

            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        private static string[] m_dependencies = new string[] {  "sd_target_size" };

    }
    /// <summary>
    /// Maps each property name to the resolvers and handlers that serve it; the loader passes this
    /// factory to every definition.
    /// </summary>
    public sealed class FormSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
    {
        /// <summary>
        /// Fills the lookup tables inherited from ResolverFactoryBase: the basic resolvers from
        /// this file, plus custom default, read-only, visible and valid resolvers and after-set
        /// handlers from other libraries.
        /// </summary>
        public FormSDClassThemeStylePropertyResolverFactory()
        {
            m_BasicResolvers.Add("ThemeStyleName", (ResolverBase)new FormSDClassThemeStyleThemeStyleNameResolver());
            // ThemeStyleName also gets a custom read-only rule and a handler that runs after its
            // value is set, besides the validity rule of its basic resolver.
            m_CustomReadOnlyResolver.Add("ThemeStyleName", (IReadOnlyResolver)new ThemeStyleNameReadOnlyResolver());
            m_AfterSetHandlersResolver.Add("ThemeStyleName", (IAfterSetValueHandler)new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
            // Supplies the description default from ObjectDescriptionResolver; the basic
            // description resolver only adds its dependency.
            m_CustomDefaultResolver.Add("ThemeStyleDescription", (IDefaultResolver)new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
            m_BasicResolvers.Add("ThemeStyleDescription", (ResolverBase)new FormSDClassThemeStyleThemeStyleDescriptionResolver());
            m_CustomVisibleResolver.Add("ThemeStyleCanRename", (IVisibleResolver)new IsDebugVisibleResolver());
            m_BasicResolvers.Add("ThemeStyleCanRename", (ResolverBase)new FormSDClassThemeStyleThemeStyleCanRenameResolver());
            // Reuses the same IsDebugVisibleResolver instance registered for ThemeStyleCanRename,
            // so that line must stay above this one.
            m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
            m_BasicResolvers.Add("ResponsiveRuleId", (ResolverBase)new FormSDClassThemeStyleResponsiveRuleIdResolver());
            m_BasicResolvers.Add("sd_enter_effect", (ResolverBase)new FormSDClassThemeStylesd_enter_effectResolver());
            m_BasicResolvers.Add("sd_close_effect", (ResolverBase)new FormSDClassThemeStylesd_close_effectResolver());
            // sd_close_effect has both a custom default resolver and a basic resolver that
            // implements IDefaultResolver.
            m_CustomDefaultResolver.Add("sd_close_effect", (IDefaultResolver)new SDTransitionsDefaultResolver());
            m_BasicResolvers.Add("sd_call_type", (ResolverBase)new FormSDClassThemeStylesd_call_typeResolver());
            m_BasicResolvers.Add("sd_target_name", (ResolverBase)new FormSDClassThemeStylesd_target_nameResolver());
            m_BasicResolvers.Add("sd_target_size", (ResolverBase)new FormSDClassThemeStylesd_target_sizeResolver());
            m_BasicResolvers.Add("sd_target_width", (ResolverBase)new FormSDClassThemeStylesd_target_widthResolver());
            // Width values are checked and post-processed by the shared transform resolver and
            // handler rather than by its basic resolver.
            m_CustomValidResolver.Add("sd_target_width", (IValidResolver)new SDTransformValuePropertyValidResolver());
            m_AfterSetHandlersResolver.Add("sd_target_width", (IAfterSetValueHandler)new CaldaTro.Common.Resolvers.Handlers.SDTransformValuePropertyAfterSetValueHandler());
            m_BasicResolvers.Add("sd_target_height", (ResolverBase)new FormSDClassThemeStylesd_target_heightResolver());
            // Height reuses the validity resolver and after-set handler instances registered for
            // sd_target_width, so the width registrations must come first.
            m_CustomValidResolver.Add("sd_target_height", m_CustomValidResolver["sd_target_width"]);
            m_AfterSetHandlersResolver.Add("sd_target_height", m_AfterSetHandlersResolver["sd_target_width"]);
            // The context resolver is read back by the loader through GetContextResolver.
            m_ContextResolver = (IPropertiesContextResolver)new ContextResolverBase();
        }
    }
    /// <summary>
    /// Builds the property definitions for FormSDClassThemeStyle and wires each one to the shared
    /// factory and parent resolver.
    /// </summary>
    public sealed class FormSDClassThemeStyleDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Static, so every Accept call and every definition shares the same factory instance and
        /// its registered resolvers.
        /// </summary>
        private static IResolverFactory m_factory = (IResolverFactory)new FormSDClassThemeStylePropertyResolverFactory();
        private static IParentResolver m_parentResolver = (IParentResolver)new ThemeStyleParentResolver();

        /// <summary>
        /// Adds eleven definitions in a fixed order; each sets names, converter, category, optional
        /// default and flags, then binds resolvers by property name and adds the definition.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // Taken from the factory so the collection uses the same ContextResolverBase instance
            // the factory created.
            properties.ContextResolver = m_factory.GetContextResolver();
            PropDefinition prop = new PropDefinition("ThemeStyleName", "System.String");
            prop.DisplayName = "Name";
            prop.Description = "Name";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.ShouldSerializeType = "true";
            prop.Category = "\\Base SD Theme Style Properties";
            // No attributes are ever added, so each definition receives an empty Attributes array.
            List<Attribute> attributesList = new List<Attribute>();
            // The property name passed here must match a factory key for the resolvers above to be
            // found.
            prop.Resolvers.SetResolvers("FormSDClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
            prop.Attributes = attributesList.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("ThemeStyleDescription", "System.String");
            prop.DisplayName = "Description";
            prop.Description = "Description";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.ShouldSerializeType = "true";
            prop.Category = "\\Base SD Theme Style Properties";
            attributesList = new List<Attribute>();
            prop.Resolvers.SetResolvers("FormSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
            prop.Attributes = attributesList.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
            prop.DisplayName = "CanRename";
            prop.Description = "CanRename";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.ShouldSerializeType = "true";
            prop.Category = "\\Base SD Theme Style Properties";
            // Matches the true default returned by the CanRename resolver.
            prop.DefaultValue = true;
            attributesList = new List<Attribute>();
            prop.Resolvers.SetResolvers("FormSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
            prop.Attributes = attributesList.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("ResponsiveRuleId", "System.String");
            prop.DisplayName = "ResponsiveRuleId";
            prop.Description = "ResponsiveRuleId";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.ShouldSerializeType = "true";
            prop.Category = "\\Base SD Theme Style Properties";
            prop.DefaultValue = "";
            attributesList = new List<Attribute>();
            // ResponsiveRuleId is the first definition that carries the Export flag; the two name
            // and description properties and CanRename have none.
            prop.AddFlag("Export", "true");
            prop.Resolvers.SetResolvers("FormSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
            prop.Attributes = attributesList.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("sd_enter_effect", "System.String");
            prop.DisplayName = "Enter Effect";
            prop.Description = "Enter Effect";
            // Uses the library's standard-values converter, so the editor can offer the list
            // returned by the enter-effect resolver's GetValues.
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\Form SD Theme Style Properties";
            prop.DefaultValue = "gx_default";
            attributesList = new List<Attribute>();
            prop.AddFlag("SendToCss", "All");
             prop.AddFlag("Export", "true");
	          // JsonName gives the key without the sd_ prefix; the same pattern holds for every
	          // sd_ property below.
	          prop.AddFlag("JsonName", "enter_effect");
            prop.AddFlag("SerializeDefaultToMetadata", "true");
            // The final argument is true only for sd_enter_effect, sd_call_type, sd_target_size,
            // sd_target_width and sd_target_height.
            prop.Resolvers.SetResolvers("FormSDClassThemeStyle", "sd_enter_effect", m_parentResolver, m_factory, true);
            prop.Attributes = attributesList.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("sd_close_effect", "System.String");
            prop.DisplayName = "Exit Effect";
            prop.Description = "Exit Effect";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\Form SD Theme Style Properties";
            // This static default is gx_default, while the resolvers can derive a different exit
            // effect from the enter effect.
            prop.DefaultValue = "gx_default";
            attributesList = new List<Attribute>();
            prop.AddFlag("SendToCss", "All");
             prop.AddFlag("Export", "true");
	          prop.AddFlag("JsonName", "close_effect");
            prop.AddFlag("SerializeDefaultToMetadata", "true");
            prop.Resolvers.SetResolvers("FormSDClassThemeStyle", "sd_close_effect", m_parentResolver, m_factory, false);
            prop.Attributes = attributesList.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("sd_call_type", "System.String");
            prop.DisplayName = "Call Type";
            prop.Description = "Call Type";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\Form SD Theme Style Properties";
            prop.DefaultValue = "gx_default";
            attributesList = new List<Attribute>();
            prop.AddFlag("SendToCss", "All");
             prop.AddFlag("Export", "true");
	          prop.AddFlag("JsonName", "call_type");
            prop.AddFlag("SerializeDefaultToMetadata", "true");
            prop.Resolvers.SetResolvers("FormSDClassThemeStyle", "sd_call_type", m_parentResolver, m_factory, true);
            prop.Attributes = attributesList.ToArray();
            properties.Add(prop);

            // Plain string with no DefaultValue, matching its resolver, which supplies no default
            // either.
            prop = new PropDefinition("sd_target_name", "System.String");
            prop.DisplayName = "Target Name";
            prop.Description = "Target Name";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\Form SD Theme Style Properties";
            attributesList = new List<Attribute>();
            prop.AddFlag("SendToCss", "All");
             prop.AddFlag("Export", "true");
	          prop.AddFlag("JsonName", "target_name");
            prop.AddFlag("SerializeDefaultToMetadata", "true");
            prop.Resolvers.SetResolvers("FormSDClassThemeStyle", "sd_target_name", m_parentResolver, m_factory, false);
            prop.Attributes = attributesList.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("sd_target_size", "System.String");
            prop.DisplayName = "Target Size";
            prop.Description = "Target Size";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\Form SD Theme Style Properties";
            prop.DefaultValue = "gx_default";
            attributesList = new List<Attribute>();
            prop.AddFlag("SendToCss", "All");
             prop.AddFlag("Export", "true");
	          prop.AddFlag("JsonName", "target_size");
            prop.AddFlag("SerializeDefaultToMetadata", "true");
            prop.Resolvers.SetResolvers("FormSDClassThemeStyle", "sd_target_size", m_parentResolver, m_factory, true);
            prop.Attributes = attributesList.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("sd_target_width", "System.String");
            prop.DisplayName = "Target Width";
            prop.Description = "Target Width";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.ShouldSerializeType = "true";
            prop.Category = "\\Form SD Theme Style Properties";
            prop.DefaultValue = "100%";
            attributesList = new List<Attribute>();
            // Width and height set SendToCss to an empty string, while the other sd_ properties
            // use All.
            prop.AddFlag("SendToCss", "");
	          prop.AddFlag("JsonName", "target_width");
              // Sets dip as the default unit for a width value entered without an explicit unit.
              prop.AddFlag("DefaultLengthUnit", "dip");
             prop.AddFlag("Export", "true");
            prop.Resolvers.SetResolvers("FormSDClassThemeStyle", "sd_target_width", m_parentResolver, m_factory, true);
            prop.Attributes = attributesList.ToArray();
            properties.Add(prop);

            // Built like the width definition; only the names and JsonName differ.
            prop = new PropDefinition("sd_target_height", "System.String");
            prop.DisplayName = "Target Height";
            prop.Description = "Target Height";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.ShouldSerializeType = "true";
            prop.Category = "\\Form SD Theme Style Properties";
            prop.DefaultValue = "100%";
            attributesList = new List<Attribute>();
            prop.AddFlag("SendToCss", "");
	          prop.AddFlag("JsonName", "target_height");
              prop.AddFlag("DefaultLengthUnit", "dip");
             prop.AddFlag("Export", "true");
            prop.Resolvers.SetResolvers("FormSDClassThemeStyle", "sd_target_height", m_parentResolver, m_factory, true);
            prop.Attributes = attributesList.ToArray();
            properties.Add(prop);
        }
    }
}
