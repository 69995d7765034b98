using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    #region Resolvers class declaration

    /// <summary>
    /// Base for every resolver in this file. It supplies one resource manager that all of them
    /// share, because the field below is static.
    /// </summary>
    internal class GridColumnClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        /// <summary>
        /// Static, so one instance serves every subclass. It stays null until the first
        /// GetResourceManager call.
        /// </summary>
        private static System.Resources.ResourceManager m_ResourceManager;
        /// <summary>
        /// Builds the manager on the first call and returns that same instance on every later call.
        /// It looks up the "CaldaTro.Resolvers.Resources" base name in the assembly of the
        /// runtime type that made the first call. Later callers get that manager whatever their own
        /// type is.
        /// </summary>
        public System.Resources.ResourceManager GetResourceManager()
        {
            // The null test makes creation lazy, so resolvers that never ask for resources never
            // build a manager.
            if (m_ResourceManager == null)
                m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);

            // Every call after the first returns the cached instance without touching the assembly
            // again.
            return m_ResourceManager;
        }
    }

    #endregion

    #region Properties Resolvers

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.Name property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleThemeStyleNameResolver : GridColumnClassThemeStyleResourceResolverBase, IValidResolver
    {
        /// <summary>
        /// A change to ThemeStyleCanRename is reported as affecting the name property. The array is
        /// static, so every instance returns the same array object.
        /// </summary>
        private static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };
        /// <summary>
        /// A name counts as valid only when it is set and not empty. Null is rejected first, then
        /// the empty string. Any other text passes, including text made only of spaces, since
        /// nothing here trims or inspects the characters.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // Null is tested on its own, before the typed comparison against "" below. A missing
            // value and an empty value are therefore both rejected, each by its own check.
            if (this.Compare(propertyBag, value, null) == 0)
            {
                return false;
            }

            // TypedCompare is used against "", so the empty-string case goes through the typed
            // comparison rather than the plain one above.
            if (this.TypedCompare(propertyBag, value, "") == 0)
            {
                return false;
            }

            // Reached only when both comparisons came back non-zero, meaning the value is neither
            // null nor "".
            return true;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.Description property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleThemeStyleDescriptionResolver : GridColumnClassThemeStyleResourceResolverBase
    {
        /// <summary>
        /// The description lists ThemeStyleName as its only dependency, so a change to the name is
        /// reported as affecting the description.
        /// </summary>
        private static string[] m_dependencies = new string[] { "ThemeStyleName" };

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }

    /// <summary>
    /// Resolver that gives the rename flag its default. It has no dependencies.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleThemeStyleCanRenameResolver : GridColumnClassThemeStyleResourceResolverBase, IDefaultResolver
    {
        /// <summary>
        /// Always returns true with the value true, so a new style starts out renameable. The
        /// property bag is not read.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Boxed bool. Callers that unbox it must expect a bool, not a string.
            value = true;
            return true;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            // Null rather than an empty array stands for "no dependencies". This holds for every
            // resolver in this file that returns null here, so callers must accept null.
            return null;
        }
    }

    /// <summary>
    /// Resolver that gives the responsive rule id its default. It has no dependencies.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleResponsiveRuleIdResolver : GridColumnClassThemeStyleResourceResolverBase, IDefaultResolver
    {
        /// <summary>
        /// Always reports that a default exists, and that default is the empty string, not null.
        /// Code that tests for "no rule" against this default must therefore compare with "".
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The empty string is the starting value, so a new style has a non-null but empty rule
            // id.
            value = "";
            return true;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ExternalCss property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleThemeStyleExternalClassResolver : GridColumnClassThemeStyleResourceResolverBase, IDefaultResolver
    {
        /// <summary>
        /// Always returns true with the value false, so a new style starts with the external-class
        /// flag off. The property bag is not read.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Boxed bool false, in line with the CanRename default, which is also a bool.
            value = false;
            return true;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.background.attachment property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylebackground_attachmentResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// The first entry, with an empty name and an empty value, lets the property stay unset.
        /// Each name equals its value, so the text shown and the CSS text stored are the same
        /// string. For example, "fixed" maps to "fixed". The same pattern holds for every
        /// ValuesItem table in this file.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("scroll", "scroll"),
            new ValuesItem("fixed", "fixed")
        };

        /// <summary>
        /// Returns the static table itself. The property bag is ignored, so the choices never
        /// depend on other property values.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Maps a shown name to its stored value through the shared base helper over this
        /// resolver's table. Since name and value are identical here, the text comes back unchanged
        /// for any listed entry.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        /// <summary>
        /// Reverse mapping through the base helper over the same table.
        /// </summary>
        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        /// <summary>
        /// Returns false, so this property takes a single choice from the list, not a combination
        /// of entries.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.background.color property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylebackground_colorResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.background.position property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylebackground_positionResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.background.repeat property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylebackground_repeatResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Choices are an empty entry plus the four background-repeat keywords. Adding a keyword
        /// means adding one ValuesItem with the same text for name and value.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("repeat", "repeat"),
            new ValuesItem("repeat-x", "repeat-x"),
            new ValuesItem("repeat-y", "repeat-y"),
            new ValuesItem("no-repeat", "no-repeat")
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.border.bottom property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleborder_bottomResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.border.left property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleborder_leftResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.border.right property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleborder_rightResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.border.top property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleborder_topResolver : GridColumnClassThemeStyleResourceResolverBase
    {
        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.bottom property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylebottomResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.box-sizing property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylebox_sizingResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Empty entry plus "inherit", "border-box" and "content-box". Compare with the
        /// _moz_box_sizing table, which lists "padding-box" instead of "inherit".
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("inherit", "inherit"),
            new ValuesItem("border-box", "border-box"),
            new ValuesItem("content-box", "content-box")
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.box-shadow property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylebox_shadowResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.box-shadow-h property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleh_boxshadowResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.box-shadow-v property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylev_boxshadowResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.box-shadow-blur property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleboxblurResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.box-shadow-spread property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleboxspreadResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.box-shadow-color property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleboxshadow_colorResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.box-shadow-inset property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleboxshadow_insetResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Only two choices: unset (empty) or "inset". The shadow is therefore either inset or uses
        /// the default with no keyword written.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("inset", "inset")
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.clear property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleclearResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Empty entry plus the four clear keywords, including "both", which the float table does
        /// not have.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("none", "none"),
            new ValuesItem("left", "left"),
            new ValuesItem("right", "right"),
            new ValuesItem("both", "both")
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.float property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylefloatResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Empty entry plus none, left and right.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("none", "none"),
            new ValuesItem("left", "left"),
            new ValuesItem("right", "right")
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.ime-mode property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleime_modeResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Empty entry plus the four ime-mode keywords.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("auto", "auto"),
            new ValuesItem("active", "active"),
            new ValuesItem("inactive", "inactive"),
            new ValuesItem("disabled", "disabled")
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.left property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleleftResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.margin property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylemarginResolver : GridColumnClassThemeStyleResourceResolverBase
    {
        /// <summary>
        /// The margin shorthand reports the four side properties as its dependencies, in the order
        /// top, left, bottom, right. Unlike padding and border_color, it does not list its own
        /// name.
        /// </summary>
        private static string[] m_dependencies = new string[] { "margin_top", "margin_left", "margin_bottom", "margin_right" };

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.margin.bottom property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylemargin_bottomResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.margin.left property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylemargin_leftResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.margin.right property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylemargin_rightResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.margin.top property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylemargin_topResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.overflow property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleoverflowResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Empty entry plus the four overflow keywords.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("visible", "visible"),
            new ValuesItem("hidden", "hidden"),
            new ValuesItem("scroll", "scroll"),
            new ValuesItem("auto", "auto")
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.padding property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylepaddingResolver : GridColumnClassThemeStyleResourceResolverBase
    {
        /// <summary>
        /// The padding shorthand lists its own name "padding" first, then the four sides. Its side
        /// order is top, left, right, bottom, which differs from the margin list.
        /// </summary>
        private static string[] m_dependencies = new string[] { "padding", "padding_top", "padding_left", "padding_right", "padding_bottom" };

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.padding.bottom property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylepadding_bottomResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.padding.left property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylepadding_leftResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.padding.right property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylepadding_rightResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.padding.top property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylepadding_topResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.position property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylepositionResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Empty entry plus the four position keywords and "inherit", six entries in all.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("static", "static"),
            new ValuesItem("relative", "relative"),
            new ValuesItem("absolute", "absolute"),
            new ValuesItem("fixed", "fixed"),
            new ValuesItem("inherit", "inherit")
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.right property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylerightResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.top property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyletopResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.visibility property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylevisibilityResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Empty entry plus inherit, visible, hidden and collapse.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("inherit", "inherit"),
            new ValuesItem("visible", "visible"),
            new ValuesItem("hidden", "hidden"),
            new ValuesItem("collapse", "collapse")
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.display property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyledisplayResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// The largest table here: an empty entry plus 17 display keywords, 18 entries in all. The
        /// list holds keywords only, so a display value not in it cannot be picked from this list.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("block", "block"),
            new ValuesItem("inline", "inline"),
            new ValuesItem("list-item", "list-item"),
            new ValuesItem("inherit", "inherit"),
            new ValuesItem("inline-block", "inline-block"),
            new ValuesItem("run-in", "run-in"),
            new ValuesItem("table", "table"),
            new ValuesItem("inline-table", "inline-table"),
            new ValuesItem("table-caption", "table-caption"),
            new ValuesItem("table-cell", "table-cell"),
            new ValuesItem("table-column", "table-column"),
            new ValuesItem("table-row", "table-row"),
            new ValuesItem("table-row-group", "table-row-group"),
            new ValuesItem("table-column-group", "table-column-group"),
            new ValuesItem("table-footer-group", "table-footer-group"),
            new ValuesItem("table-header-group", "table-header-group"),
            new ValuesItem("none", "none")
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.list-style-image property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylelist_style_imageResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.list-style-position property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylelist_style_positionResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Empty entry plus inside and outside.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("inside", "inside"),
            new ValuesItem("outside", "outside")
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.list-style-type property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylelist_style_typeResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Empty entry plus eight list-style-type keywords, ending at "lower-alpha".
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("none", "none"),
            new ValuesItem("disc", "disc"),
            new ValuesItem("circle", "circle"),
            new ValuesItem("square", "square"),
            new ValuesItem("decimal", "decimal"),
            new ValuesItem("lower-roman", "lower-roman"),
            new ValuesItem("upper-roman", "upper-roman"),
            new ValuesItem("lower-alpha", "lower-alpha")
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.white-space property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylewhite_spaceResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Empty entry plus normal, pre and nowrap.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("normal", "normal"),
            new ValuesItem("pre", "pre"),
            new ValuesItem("nowrap", "nowrap")
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle._moz-box-sizing property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyle_moz_box_sizingResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Empty entry plus content-box, border-box and padding-box. This is the only table in the
        /// file that offers padding-box.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("content-box", "content-box"),
            new ValuesItem("border-box", "border-box"),
            new ValuesItem("padding-box", "padding-box")
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.grid_background_color property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylegrid_background_colorResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.background_image property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylebackground_imageResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.color property.
    /// </summary>
    internal sealed class GridColumnClassThemeStylecolorResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.border_color property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleborder_colorResolver : GridColumnClassThemeStyleResourceResolverBase
    {
        /// <summary>
        /// The border-color shorthand lists its own name first, then the four side colours in the
        /// order top, right, bottom, left.
        /// </summary>
        private static string[] m_dependencies = new string[] { "border_color", "border_top_color", "border_right_color", "border_bottom_color", "border_left_color" };

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.border_bottom_color property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleborder_bottom_colorResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.border_left_color property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleborder_left_colorResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.border_right_color property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleborder_right_colorResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Resolves the KGEObject.ThemeStyle.ThemeStyleStyle.border_top_color property.
    /// </summary>
    internal sealed class GridColumnClassThemeStyleborder_top_colorResolver : GridColumnClassThemeStyleResourceResolverBase
    {

        /// <summary>
        /// Returns the property dependencies.
        /// </summary>
        /// <returns></returns>
        public string[] GetDependencies()
        {
            return null;
        }
    }


    #endregion
}
