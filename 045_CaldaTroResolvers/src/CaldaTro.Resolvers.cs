/*
 * Supplies per-property rules for controls on a form. Each sealed resolver below handles one
 * property and answers some of these questions: what its default is, whether it is visible,
 * whether it applies, whether it is read-only or valid, and which bag entries it depends on. Every
 * answer comes from comparing entries in an IPropertyBag, such as FormType, AttType, ControlType,
 * AutoResize and BorderStyle, through the inherited TypedCompare. The user mode and the
 * abstract-layout flag are read through TypedCompareFromContext instead. The resolvers hold no
 * instance state; their only fields are static arrays shared by all instances. A form whose
 * FormType is "Text" gets its own color defaults, a read-only Height and an AutoResize that cannot
 * be false.
 */
namespace CaldaTro.Resolvers
{
    using System;
    using Jalnora.Common.Properties;
    using CaldaTro.Common;
    using CaldaTro.Common.Controls;
    using System.Drawing;

    #region FORMATTBackColorResolver

    /// <summary>
    /// Back color for forms whose FormType is not "Text", defaulting to the system Window color. It
    /// is hidden for four AttType values, and for an abstract layout control in User mode. Text
    /// forms are covered by FORMATTBackColorTextResolver, whose IsApplicable is the exact opposite
    /// test.
    /// </summary>
    internal sealed class FORMATTBackColorResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region Methods
        /// <summary>
        /// ColorConverter turns the invariant name into a System.Drawing.Color for that system
        /// color, so the default is a Color object rather than a string. A new converter is built
        /// on each call, and the result is always reported with true.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = new ColorConverter().ConvertFromInvariantString("Window");
            return true;
        }

        /// <summary>
        /// Returns false as soon as any hiding rule matches, treating a TypedCompare result of 0 as
        /// equality. Every rule returns false, so their order does not change the result, only how
        /// many comparisons run.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Both type codes are checked against the same AttType entry, so matching either one
            // is enough.
            if (TypedCompare(propertyBag, "AttType", (int)eDBType.VARCHAR) == 0 || TypedCompare(propertyBag, "AttType", (int)eDBType.VARBINARY) == 0)
            {
                return false;
            }

            // These two values come from the bag's context rather than its own entries, and both
            // must match. An abstract layout control in any mode other than User keeps the
            // property visible.
            if (TypedCompareFromContext(propertyBag, "IsAbstractLayoutControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeDescriptor.eUserMode.User) == 0)
            {
                return false;
            }

            if (TypedCompare(propertyBag, "AttType", (int)eDBType.GX_SDT_DATE) == 0)
            {
                return false;
            }

            if (TypedCompare(propertyBag, "AttType", (int)eDBType.GX_SDT_LONGVARCHAR) == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This is the complement of FORMATTBackColorTextResolver.IsApplicable, so for a given bag
        /// exactly one of the two applies.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            return TypedCompare(propertyBag, "FormType", "Text") != 0;
        }

        /// <summary>
        /// Returns the shared static array itself, not a copy, so callers should treat it as
        /// read-only.
        /// </summary>
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTBackColorResolver()
        {
        }

        #endregion

        #region Static Members
        /// <summary>
        /// Names of the bag entries this resolver declares as dependencies; one array is shared by
        /// every instance.
        /// </summary>
        static private string[] m_dependencies = new string[] { "AttID", "AttType", "FormType" };

        #endregion
    }

    #endregion

    #region FORMATTBackColorTextResolver

    /// <summary>
    /// Back color for Text forms. The default is stored as the name string "Black" rather than a
    /// Color, unlike FORMATTBackColorResolver.
    /// </summary>
    internal sealed class FORMATTBackColorTextResolver : FORMATTResourceResolverBase, IDefaultResolver
    {
        #region Methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Black";
            return true;
        }

        /// <summary>
        /// Applies only when FormType compares equal to "Text", mirroring the check in
        /// FORMATTBackColorResolver.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "FormType", "Text") == 0)
            {
                return true;
            }

            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTBackColorTextResolver()
        {
        }

        #endregion

        #region Static Members
        static private string[] m_dependencies = new string[] { "FormType" };

        #endregion
    }

    #endregion

    #region FORMATTForeColorResolver

    /// <summary>
    /// Fore color for forms whose FormType is not "Text", defaulting to the system WindowText
    /// color. Its IsVisible and IsApplicable bodies match FORMATTBackColorResolver's, so keeping
    /// the two in step keeps both colors shown or hidden together.
    /// </summary>
    internal sealed class FORMATTForeColorResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region Methods
        /// <summary>
        /// Produces a System.Drawing.Color through ColorConverter, so the type matches the back
        /// color default rather than the Text-form string defaults.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = new ColorConverter().ConvertFromInvariantString("WindowText");
            return true;
        }

        /// <summary>
        /// Hides the property under the same four AttType values, and under the same
        /// abstract-layout-in-User-mode condition, as the back color.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "AttType", (int)eDBType.VARCHAR) == 0 || TypedCompare(propertyBag, "AttType", (int)eDBType.VARBINARY) == 0)
            {
                return false;
            }

            if (TypedCompareFromContext(propertyBag, "IsAbstractLayoutControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeDescriptor.eUserMode.User) == 0)
            {
                return false;
            }

            if (TypedCompare(propertyBag, "AttType", (int)eDBType.GX_SDT_DATE) == 0)
            {
                return false;
            }

            if (TypedCompare(propertyBag, "AttType", (int)eDBType.GX_SDT_LONGVARCHAR) == 0)
            {
                return false;
            }

            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            return TypedCompare(propertyBag, "FormType", "Text") != 0;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTForeColorResolver()
        {
        }

        #endregion

        #region Static Members
        static private string[] m_dependencies = new string[] { "AttID", "AttType", "FormType" };

        #endregion
    }

    #endregion

    #region FORMATTForeColorTextResolver

    /// <summary>
    /// Fore color for Text forms, defaulting to the name string "Lime". It is paired with the
    /// "Black" back color default above.
    /// </summary>
    internal sealed class FORMATTForeColorTextResolver : FORMATTResourceResolverBase, IDefaultResolver
    {
        #region Methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Lime";
            return true;
        }

        /// <summary>
        /// Applies only to Text forms, which is the complement of
        /// FORMATTForeColorResolver.IsApplicable.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "FormType", "Text") == 0)
            {
                return true;
            }

            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTForeColorTextResolver()
        {
        }

        #endregion

        #region Static Members
        static private string[] m_dependencies = new string[] { "FormType" };

        #endregion
    }

    #endregion

    #region FORMATTFillResolver

    /// <summary>
    /// Fill flag whose default depends on whether the control is a Variable. It is hidden for the
    /// same four AttType values as the colors, without the abstract-layout check, and applies only
    /// in User mode on forms that are not Text.
    /// </summary>
    internal sealed class FORMATTFillResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region Methods
        /// <summary>
        /// A Variable control sets false and returns true. Any other control sets true but returns
        /// false. The out parameter must be assigned on both paths, so the returned flag is what
        /// separates the two cases.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            if (TypedCompare(propertyBag, "ControlType", (int)ControlFactory.eControlType.Variable) == 0)
            {
                value = false;
                return true;
            }

            value = true;
            return false;
        }

        /// <summary>
        /// There are no context checks here, so an abstract layout control in User mode still shows
        /// Fill, unlike the color properties.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "AttType", (int)eDBType.VARCHAR) == 0 || TypedCompare(propertyBag, "AttType", (int)eDBType.VARBINARY) == 0)
            {
                return false;
            }

            if (TypedCompare(propertyBag, "AttType", (int)eDBType.GX_SDT_DATE) == 0)
            {
                return false;
            }

            if (TypedCompare(propertyBag, "AttType", (int)eDBType.GX_SDT_LONGVARCHAR) == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both conditions must hold: the context's UserMode equals User, and FormType is not
        /// "Text".
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            return (TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeDescriptor.eUserMode.User) == 0 && TypedCompare(propertyBag, "FormType", "Text") != 0);
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTFillResolver()
        {
        }

        #endregion

        #region Static Members
        /// <summary>
        /// ControlType is listed alongside the type entries because GetDefaultValue reads it.
        /// </summary>
        static private string[] m_dependencies = new string[] { "AttID", "AttType", "FormType", "ControlType" };

        #endregion
    }

    #endregion

    #region FORMATTBorderStyleResolver

    /// <summary>
    /// Border style chosen from a fixed list of three codes. It is visible only on forms that are
    /// not Text, and applicable only in User mode.
    /// </summary>
    internal sealed class FORMATTBorderStyleResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        /// <summary>
        /// Integer codes paired with display names. GetValueFromName and GetNameFromValue search
        /// this same table through the base helpers, so an entry added here becomes convertible in
        /// both directions.
        /// </summary>
        static readonly ValuesItem[] m_values = new ValuesItem[] 
			{
				new ValuesItem(0, "None"),
				new ValuesItem(1, "Single"),
				new ValuesItem(2, "3D")
			};

        #region Methods
        /// <summary>
        /// On a Text form the value is 0 ("None") and the method returns true. Any other FormType
        /// gives 2 ("3D") and returns false.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            if (TypedCompare(propertyBag, "FormType", "Text") == 0)
            {
                value = 0;
                return true;
            }

            value = 2;
            return false;
        }

        /// <summary>
        /// Applicability checks only the user mode, so on a Text form in User mode the resolver
        /// applies while the property stays hidden.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return TypedCompare(propertyBag, "FormType", "Text") != 0;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            return TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeDescriptor.eUserMode.User) == 0;
        }

        /// <summary>
        /// Returns the same array on every call; the bag is not consulted.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTBorderStyleResolver()
        {
        }

        #endregion

        #region Static Members
        static private string[] m_dependencies = new string[] { "FormType" };

        #endregion
    }

    #endregion

    #region FORMATTBorderWidthResolver

    /// <summary>
    /// Border width with a default of 1. It is shown only while BorderStyle equals the Single
    /// member of FormDescriptor.eBorderStyle.
    /// </summary>
    internal sealed class FORMATTBorderWidthResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region Methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 1;
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Any BorderStyle other than that member hides the width, which is why BorderStyle is
            // listed as a dependency.
            if (TypedCompare(propertyBag, "BorderStyle", (int)FormDescriptor.eBorderStyle.Single) != 0)
            {
                return false;
            }

            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Applies only to forms that are not Text, the same split used by the color resolvers.
            return TypedCompare(propertyBag, "FormType", "Text") != 0;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTBorderWidthResolver()
        {
        }

        #endregion

        #region Static Members
        static private string[] m_dependencies = new string[] { "BorderStyle", "FormType" };

        #endregion
    }

    #endregion

    #region FORMATTFontResolver

    /// <summary>
    /// Default font given as a "name,size" string. It applies only in User mode on forms that are
    /// not Text.
    /// </summary>
    internal sealed class FORMATTFontResolver : FORMATTResourceResolverBase, IDefaultResolver
    {
        #region Methods
        /// <summary>
        /// Text forms get size 10 and all other forms size 9; both branches return true.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            if (TypedCompare(propertyBag, "FormType", "Text") == 0)
            {
                value = "Courier New,10";
                return true;
            }

            value = "Courier New,9";
            return true;
        }

        /// <summary>
        /// Both conditions must hold, as in FORMATTFillResolver: UserMode from the context equals
        /// User, and FormType is not "Text".
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            return (TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeDescriptor.eUserMode.User) == 0 && TypedCompare(propertyBag, "FormType", "Text") != 0);
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTFontResolver()
        {
        }

        #endregion
        #region Static Members
        static private string[] m_dependencies = new string[] { "FormType" };

        #endregion
    }

    #endregion

    #region FORMATTFontSizeResolver

    /// <summary>
    /// Font size setting, visible for every control type except Image and applicable only when the
    /// context's UserMode is Design. The five resolvers after it, for name, bold, italic, underline
    /// and strikethrough, use the same two tests and the same single dependency.
    /// </summary>
    internal sealed class FORMATTFontSizeResolver : FORMATTResourceResolverBase, IVisibleResolver
    {
        #region Methods
        /// <summary>
        /// Only ControlType is consulted, so these font parts stay visible on Text forms and for
        /// every AttType.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return (TypedCompare(propertyBag, "ControlType", (int)ControlFactory.eControlType.Image) != 0);
        }

        /// <summary>
        /// Tests the Design mode, in contrast with the User mode tested by the color, fill, border
        /// and font-default resolvers above.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            return TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeDescriptor.eUserMode.Design) == 0;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTFontSizeResolver()
        {
        }

        #endregion

        #region Static Members
        static private string[] m_dependencies = new string[] { "ControlType" };

        #endregion
    }

    #endregion

    #region FORMATTFontNameResolver

    /// <summary>
    /// Font name setting, following the same rules as FORMATTFontSizeResolver: hidden only for
    /// Image controls, applicable only in Design mode.
    /// </summary>
    internal sealed class FORMATTFontNameResolver : FORMATTResourceResolverBase, IVisibleResolver
    {
        #region Methods
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return (TypedCompare(propertyBag, "ControlType", (int)ControlFactory.eControlType.Image) != 0);
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            return TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeDescriptor.eUserMode.Design) == 0;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTFontNameResolver()
        {
        }

        #endregion
        #region Static Members
        static private string[] m_dependencies = new string[] { "ControlType" };

        #endregion
    }

    #endregion

    #region FORMATTFontBoldResolver

    /// <summary>
    /// Bold setting, following the same rules as FORMATTFontSizeResolver.
    /// </summary>
    internal sealed class FORMATTFontBoldResolver : FORMATTResourceResolverBase, IVisibleResolver
    {
        #region Methods
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return (TypedCompare(propertyBag, "ControlType", (int)ControlFactory.eControlType.Image) != 0);
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            return TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeDescriptor.eUserMode.Design) == 0;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTFontBoldResolver()
        {
        }

        #endregion
        #region Static Members
        static private string[] m_dependencies = new string[] { "ControlType" };

        #endregion
    }

    #endregion

    #region FORMATTFontItalicResolver

    /// <summary>
    /// Italic setting, following the same rules as FORMATTFontSizeResolver.
    /// </summary>
    internal sealed class FORMATTFontItalicResolver : FORMATTResourceResolverBase, IVisibleResolver
    {
        #region Methods
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return (TypedCompare(propertyBag, "ControlType", (int)ControlFactory.eControlType.Image) != 0);
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            return TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeDescriptor.eUserMode.Design) == 0;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTFontItalicResolver()
        {
        }

        #endregion
        #region Static Members
        static private string[] m_dependencies = new string[] { "ControlType" };

        #endregion
    }

    #endregion

    #region FORMATTFontUnderlineResolver

    /// <summary>
    /// Underline setting, following the same rules as FORMATTFontSizeResolver.
    /// </summary>
    internal sealed class FORMATTFontUnderlineResolver : FORMATTResourceResolverBase, IVisibleResolver
    {
        #region Methods
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return (TypedCompare(propertyBag, "ControlType", (int)ControlFactory.eControlType.Image) != 0);
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            return TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeDescriptor.eUserMode.Design) == 0;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTFontUnderlineResolver()
        {
        }

        #endregion
        #region Static Members
        static private string[] m_dependencies = new string[] { "ControlType" };

        #endregion
    }

    #endregion

    #region FORMATTFontStrikethruResolver

    /// <summary>
    /// Strikethrough setting, following the same rules as FORMATTFontSizeResolver.
    /// </summary>
    internal sealed class FORMATTFontStrikethruResolver : FORMATTResourceResolverBase, IVisibleResolver
    {
        #region Methods
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return (TypedCompare(propertyBag, "ControlType", (int)ControlFactory.eControlType.Image) != 0);
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            return TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeDescriptor.eUserMode.Design) == 0;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTFontStrikethruResolver()
        {
        }

        #endregion
        #region Static Members
        static private string[] m_dependencies = new string[] { "ControlType" };

        #endregion
    }

    #endregion

    #region FORMATTAutoResizeResolver

    /// <summary>
    /// Auto-resize flag with a default of true. IsValid refuses false on Text forms, while the
    /// resolver applies only in User mode on forms that are not Text.
    /// </summary>
    internal sealed class FORMATTAutoResizeResolver : FORMATTResourceResolverBase, IDefaultResolver, IValidResolver
    {
        #region Methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        /// <summary>
        /// TypedCompare receives the candidate value itself in place of a property name. The value
        /// is rejected only when it equals false and FormType is "Text". For example, false on a
        /// Text form gives false, true on a Text form gives true, and false on another form gives
        /// true.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (TypedCompare(propertyBag, value, false) == 0 && TypedCompare(propertyBag, "FormType", "Text") == 0)
            {
                return false;
            }

            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            return (TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeDescriptor.eUserMode.User) == 0 && TypedCompare(propertyBag, "FormType", "Text") != 0);
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTAutoResizeResolver()
        {
        }

        #endregion

        #region Static Members
        static private string[] m_dependencies = new string[] { "FormType" };

        #endregion
    }

    #endregion

    #region FORMATTLeftResolver

    /// <summary>
    /// Default left position of 10. GetDependencies returns null rather than an empty array, so a
    /// caller reading it must handle null.
    /// </summary>
    internal sealed class FORMATTLeftResolver : FORMATTResourceResolverBase, IDefaultResolver
    {
        #region Methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 10;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion

        #region Constructors
        public FORMATTLeftResolver()
        {
        }

        #endregion
    }

    #endregion

    #region FORMATTTopResolver

    /// <summary>
    /// Default top position of 10, with the same null dependency list as FORMATTLeftResolver.
    /// </summary>
    internal sealed class FORMATTTopResolver : FORMATTResourceResolverBase, IDefaultResolver
    {
        #region Methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 10;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion

        #region Constructors
        public FORMATTTopResolver()
        {
        }

        #endregion
    }

    #endregion

    #region FORMATTWidthResolver

    /// <summary>
    /// Default width of 30. The width becomes read-only whenever AutoResize compares equal to true.
    /// </summary>
    internal sealed class FORMATTWidthResolver : FORMATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver
    {
        #region Methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 30;
            return true;
        }

        /// <summary>
        /// Any other AutoResize value, including false, leaves the width editable.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return TypedCompare(propertyBag, "AutoResize", true) == 0;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTWidthResolver()
        {
        }

        #endregion

        #region Static Members
        /// <summary>
        /// Lists AutoResize together with the font, border and AttID entries as dependencies of the
        /// width.
        /// </summary>
        static private string[] m_dependencies = new string[] { "AutoResize", "Font", "BorderStyle", "BorderWidth", "AttID" };

        #endregion
    }

    #endregion

    #region FORMATTHeightResolver

    /// <summary>
    /// Default height of 17. Read-only depends on AutoResize, the control type and FormType
    /// together.
    /// </summary>
    internal sealed class FORMATTHeightResolver : FORMATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver
    {
        #region Methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 17;
            return true;
        }

        /// <summary>
        /// With AutoResize true and a ControlType that is neither RadioButton nor
        /// HorizontalRadioButton, this returns true immediately. With AutoResize true on either
        /// radio type, or AutoResize not true, control falls through and the result is true only on
        /// a Text form. So radio buttons keep an editable height under AutoResize, except on Text
        /// forms.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "AutoResize", true) == 0)
            {
                // Both radio types are exempt, because the inner test needs ControlType to differ
                // from each of them.
                if (TypedCompare(propertyBag, "ControlType", (int)CaldaTro.Common.Controls.ControlFactory.eControlType.RadioButton) != 0 &&
                    TypedCompare(propertyBag, "ControlType", (int)CaldaTro.Common.Controls.ControlFactory.eControlType.HorizontalRadioButton) != 0)
                {
                    return true;
                }
            }

            // Reached when AutoResize is not true or the control is a radio button. A Text form
            // locks the height in either case.
            return TypedCompare(propertyBag, "FormType", "Text") == 0;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region Constructors
        public FORMATTHeightResolver()
        {
        }

        #endregion

        #region Static Members
        /// <summary>
        /// ControlType and FormType appear here, unlike in the width list, because IsReadOnly reads
        /// both.
        /// </summary>
        static private string[] m_dependencies = new string[] { "AutoResize", "ControlType", "FormType", "Font", "BorderStyle", "BorderWidth", "AttID" };

        #endregion
    }

    #endregion
}
