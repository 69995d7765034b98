/*
 * Defines a set of resolver classes, each named after one column property and deriving from
 * HTMLSFLCOLResourceResolverBase. Each class implements only the resolver interfaces it needs:
 * IDefaultResolver supplies a default, IVisibleResolver and IReadOnlyResolver decide display and
 * editing, IValidResolver accepts or rejects a value, IApplyResolver decides whether the property
 * applies, and IValuesResolver lists allowed values. Each decision compares other bag properties
 * with TypedCompare or Compare, or context values with TypedCompareFromContext or
 * CompareFromContext, and a test counts as a match when the comparison returns 0. GetDependencies
 * returns the bag properties a resolver reads, or null when its answers are constant or use only
 * context values.
 */
using System.Drawing;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Services;

namespace CaldaTro.Resolvers
{
    #region HTMLSFLCOLHelpKeywordResolver

    /// <summary>
    /// Ignores the bag entirely: the default is the integer 58, boxed as an object, and the
    /// property is hidden in every case.
    /// </summary>
    internal sealed class HTMLSFLCOLHelpKeywordResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 58;
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLidIsSDControlResolver

    /// <summary>
    /// All three answers are constant, so the property always defaults to false and is always
    /// read-only and hidden, whatever the bag holds.
    /// </summary>
    internal sealed class HTMLSFLCOLidIsSDControlResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLIsAbstractLayoutControlResolver

    /// <summary>
    /// Follows the same constant pattern as HTMLSFLCOLidIsSDControlResolver: default false,
    /// read-only and hidden for every bag.
    /// </summary>
    internal sealed class HTMLSFLCOLIsAbstractLayoutControlResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLIsEnumeratedResolver

    /// <summary>
    /// Implements only IVisibleResolver, and IsVisible returns false for any bag. Because nothing
    /// from the bag is read, GetDependencies returns null. The hidden-only resolvers that follow
    /// are built the same way.
    /// </summary>
    internal sealed class HTMLSFLCOLIsEnumeratedResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLAttTypeResolver

    internal sealed class HTMLSFLCOLAttTypeResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLBaseAttTypeResolver

    internal sealed class HTMLSFLCOLBaseAttTypeResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLPROP_EXT_BASE_ATT_COLLECTIONResolver

    internal sealed class HTMLSFLCOLPROP_EXT_BASE_ATT_COLLECTIONResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLAttNameResolver

    internal sealed class HTMLSFLCOLAttNameResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLColEXTSdtCtrlNameResolver

    internal sealed class HTMLSFLCOLColEXTSdtCtrlNameResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLAttDateFormatResolver

    internal sealed class HTMLSFLCOLAttDateFormatResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLGxObjClassResolver

    /// <summary>
    /// The default is the integer -1, unlike the boolean defaults of its neighbours, and the
    /// property is always hidden.
    /// </summary>
    internal sealed class HTMLSFLCOLGxObjClassResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = -1;
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLisVariableResolver

    /// <summary>
    /// The default is the boolean false, and the property is hidden for every bag.
    /// </summary>
    internal sealed class HTMLSFLCOLisVariableResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLisAttributeResolver

    internal sealed class HTMLSFLCOLisAttributeResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLColCountResolver

    internal sealed class HTMLSFLCOLColCountResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLRowCountResolver

    internal sealed class HTMLSFLCOLRowCountResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLColAttIdResolver

    /// <summary>
    /// Applies only when the context value UserMode matches eUserMode.Beginner, cast to int.
    /// Because no bag property is read, GetDependencies returns null; UserMode is one of the names
    /// the factory's context resolver lists.
    /// </summary>
    internal sealed class HTMLSFLCOLColAttIdResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Beginner) == 0)
                return true;

            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLFieldSpecifierResolver

    internal sealed class HTMLSFLCOLFieldSpecifierResolver : HTMLSFLCOLResourceResolverBase, IValidResolver, IApplyResolver
    {
        /// <summary>
        /// Rejects any value that compares as 0 against null and accepts every other value. The bag
        /// properties play no part in this check.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (this.Compare(propertyBag, value, null) == 0)
                return false;
            if (this.Compare(propertyBag, value, null) == 0)
                return false;

            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Two gates must both pass. First, BaseAttType must be CHARACTER_LONG, BINARY_LONG,
            // BITMAP or MULTIMEDIA, or PROP_EXT_BASE_ATT_COLLECTION must be true. Second, the
            // context UserMode must be Beginner. For example, a BITMAP column in another user mode
            // returns false.
            if (this.TypedCompare(propertyBag, "BaseAttType", (int)eDBType.CHARACTER_LONG) == 0 ||
                this.TypedCompare(propertyBag, "BaseAttType", (int)eDBType.BINARY_LONG) == 0 ||
                this.TypedCompare(propertyBag, "BaseAttType", (int)eDBType.BITMAP) == 0 ||
                this.TypedCompare(propertyBag, "BaseAttType", (int)eDBType.MULTIMEDIA) == 0 ||
                this.TypedCompare(propertyBag, "PROP_EXT_BASE_ATT_COLLECTION", true) == 0)
            {
                if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Beginner) == 0)
                    return true;
            }

            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Static and shared by every instance. BaseAttType and PROP_EXT_BASE_ATT_COLLECTION are
        /// the bag properties IsApplicable reads; AttID is also listed.
        /// </summary>
        private static string[] m_dependencies = { "AttID", "BaseAttType", "PROP_EXT_BASE_ATT_COLLECTION" };
    }

    #endregion

    #region HTMLSFLCOLPROP_SDT_ITEM_OBJECTResolver

    /// <summary>
    /// The property is read-only and hidden for every bag; neither answer reads the properties
    /// named in m_dependencies.
    /// </summary>
    internal sealed class HTMLSFLCOLPROP_SDT_ITEM_OBJECTResolver : HTMLSFLCOLResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = { "AttID", "ColAttId", "FieldSpecifier" };
    }

    #endregion

    #region HTMLSFLCOLControlNameResolver

    internal sealed class HTMLSFLCOLControlNameResolver : HTMLSFLCOLResourceResolverBase, IReadOnlyResolver, IApplyResolver
    {
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // Read-only only when AttNumDim equals the string "0" (Scalar in the AttNumDim value
            // table) and BaseAttType is none of CHARACTER_LONG, BINARY_LONG or BITMAP. For
            // example, a scalar BITMAP column stays editable, and so does any column whose
            // AttNumDim is "1" or "2".
            if (this.TypedCompare(propertyBag, "AttNumDim", "0") == 0 && this.TypedCompare(propertyBag, "BaseAttType", (int)eDBType.CHARACTER_LONG) != 0 && this.TypedCompare(propertyBag, "BaseAttType", (int)eDBType.BINARY_LONG) != 0 && this.TypedCompare(propertyBag, "BaseAttType", (int)eDBType.BITMAP) != 0)
            {
                return true;
            }

            return false;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Beginner) == 0)
                return true;

            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Names the two bag properties IsReadOnly reads. UserMode, which IsApplicable uses, comes
        /// from the context and is not listed here.
        /// </summary>
        private static string[] m_dependencies = { "AttNumDim", "BaseAttType" };
    }

    #endregion

    #region HTMLSFLCOLBaseClassResolver

    internal sealed class HTMLSFLCOLBaseClassResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLClassResolver

    /// <summary>
    /// Implements no resolver interface of its own, only a public GetDependencies that returns
    /// null, so any other behaviour comes from HTMLSFLCOLResourceResolverBase.
    /// </summary>
    internal sealed class HTMLSFLCOLClassResolver : HTMLSFLCOLResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLColumnClassResolver

    internal sealed class HTMLSFLCOLColumnClassResolver : HTMLSFLCOLResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLColCtrlNameResolver

    internal sealed class HTMLSFLCOLColCtrlNameResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver, IApplyResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden only when AttNumDim compares equal to "0". Vector ("1") and matrix ("2")
            // columns show the property.
            if (this.TypedCompare(propertyBag, "AttNumDim", "0") == 0)
                return false;

            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Beginner) == 0)
                return true;

            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = { "AttNumDim" };
    }

    #endregion

    #region HTMLSFLCOLRowIndexResolver

    internal sealed class HTMLSFLCOLRowIndexResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default is the string "1", not an integer. This matches the string form used
            // elsewhere for AttNumDim comparisons.
            value = "1";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "AttNumDim", "0") == 0)
                return false;

            return true;
        }

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // A value that compares as 0 against null is rejected only when AttNumDim is not "0".
            // For example, with AttNumDim "1" a null row index is invalid, while with "0" it is
            // accepted.
            if (this.Compare(propertyBag, value, null) == 0 && this.TypedCompare(propertyBag, "AttNumDim", "0") != 0)
                return false;
            if (this.Compare(propertyBag, value, null) == 0 && this.TypedCompare(propertyBag, "AttNumDim", "0") != 0)
                return false;

            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Beginner) == 0)
                return true;

            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = { "AttNumDim" };
    }

    #endregion

    #region HTMLSFLCOLColIndexResolver

    internal sealed class HTMLSFLCOLColIndexResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "1";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Visible only when AttNumDim compares equal to "2" (Matrix). Scalar and vector
            // columns hide the column index.
            if (this.TypedCompare(propertyBag, "AttNumDim", "2") != 0)
                return false;

            return true;
        }

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // A null-comparing value is rejected only for matrices. For example, with AttNumDim
            // "1" a null column index passes, while with "2" it fails.
            if (this.Compare(propertyBag, value, null) == 0 && this.TypedCompare(propertyBag, "AttNumDim", "2") == 0)
                return false;
            if (this.Compare(propertyBag, value, null) == 0 && this.TypedCompare(propertyBag, "AttNumDim", "2") == 0)
                return false;

            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Beginner) == 0)
                return true;

            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = { "AttNumDim" };
    }

    #endregion

    #region HTMLSFLCOLReturnOnClickResolver

    internal sealed class HTMLSFLCOLReturnOnClickResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IApplyResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // Read-only when ColReadOnly compares equal to false, so the property can be edited
            // only on columns marked read-only.
            if (this.TypedCompare(propertyBag, "ColReadOnly", false) == 0)
                return true;

            return false;
        }

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // Rejects the value true while ColReadOnly is false. On such a column only false
            // passes, which matches the default of false. When ColReadOnly is true, any value is
            // valid here.
            if (this.TypedCompare(propertyBag, value, true) == 0 && this.TypedCompare(propertyBag, "ColReadOnly", false) == 0)
            {
                return false;
            }

            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Beginner) == 0)
                return true;
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = { "ColReadOnly" };
    }

    #endregion

    #region HTMLSFLCOLeventGXResolver

    internal sealed class HTMLSFLCOLeventGXResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // All three nested tests must hold: Beginner mode, a ControlType of Box or CheckBox,
            // and ColReadOnly true. For example, a read-only CheckBox column in Advanced mode
            // returns false.
            if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Beginner) == 0)
            {
                if (this.TypedCompare(propertyBag, "ControlType", (int)eHTMLSFLControlType.Box) == 0 || this.TypedCompare(propertyBag, "ControlType", (int)eHTMLSFLControlType.CheckBox) == 0)
                {
                    if (this.TypedCompare(propertyBag, "ColReadOnly", true) == 0)
                        return true;
                }
            }

            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = { "ControlType", "ColReadOnly" };
    }

    #endregion

    #region HTMLSFLCOLLinkTargetResolver

    internal sealed class HTMLSFLCOLLinkTargetResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // The outer test needs AttType VARCHAR or ControlType Box. The inner test then needs
            // Advanced mode, or AttType LONGVARCHAR with PROP_BLOB_DISPLAY set to
            // ShowAsFileDownload. For example, a Box column that is LONGVARCHAR and shown as a
            // file download qualifies in any user mode, while a VARCHAR column that is not
            // LONGVARCHAR needs Advanced mode.
            if (this.TypedCompare(propertyBag, "AttType", (int)eDBType.VARCHAR) == 0 || this.TypedCompare(propertyBag, "ControlType", (int)eHTMLSFLControlType.Box) == 0)
            {
                if ((this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Advanced) == 0) || (this.TypedCompare(propertyBag, "AttType", (int)eDBType.LONGVARCHAR) == 0 && this.TypedCompare(propertyBag, "PROP_BLOB_DISPLAY", (int)eBlobDisplay.ShowAsFileDownload) == 0))
                    return true;
            }

            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = { "AttType", "ControlType", "PROP_BLOB_DISPLAY" };
    }

    #endregion

    #region HTMLSFLCOLFillResolver

    internal sealed class HTMLSFLCOLFillResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Both branches set value to true, so only the return value differs. It is true when
            // the context BackColorStyle is Row, Header or RowAlternating, and false for any other
            // style.
            if (this.TypedCompareFromContext(propertyBag, "BackColorStyle", (int)eBackColorStyle.Row) == 0 || this.TypedCompareFromContext(propertyBag, "BackColorStyle", (int)eBackColorStyle.Header) == 0 || this.TypedCompareFromContext(propertyBag, "BackColorStyle", (int)eBackColorStyle.RowAlternating) == 0)
            {
                value = true;
                return true;
            }
            else
            {
                value = true;
                return false;
            }
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Every path returns false, because the last expression is ANDed with the constant
            // false. The property is therefore hidden for every AttType, including the raw codes
            // 93 and 92.
            if (this.TypedCompare(propertyBag, "AttType", (int)eDBType.VARCHAR) == 0 || this.TypedCompare(propertyBag, "AttType", (int)eDBType.LONGVARCHAR) == 0)
                return false;

            if (this.TypedCompare(propertyBag, "AttType", 93) == 0)
                return false;

            return this.TypedCompare(propertyBag, "AttType", 92) == 0 && false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Static list of the bag properties this resolver depends on. BackColorStyle, used by
        /// GetDefaultValue, is read from the context and is not in this list.
        /// </summary>
        private static string[] m_dependencies = { "AttID", "AttType" };
    }

    #endregion

    #region HTMLSFLCOLTitleFormatResolver

    internal sealed class HTMLSFLCOLTitleFormatResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Applies only in Advanced mode. The resolvers for TitleBackStyle, TitleFontName and
            // TitleFontSize use the same UserMode test.
            if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Advanced) == 0)
                return true;

            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLAttNumDimResolver

    internal sealed class HTMLSFLCOLAttNumDimResolver : HTMLSFLCOLResourceResolverBase, IReadOnlyResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // The checks run in order and each one alone makes the property read-only. They are
            // AttCollection true, context VarDimsProtected or AttEditReadonly equal to the string
            // "-1" through the untyped CompareFromContext, and IsStandardVariable true.
            if (this.TypedCompare(propertyBag, "AttCollection", true) == 0)
                return true;

            if (this.CompareFromContext(propertyBag, "VarDimsProtected", "-1") == 0)
                return true;

            if (this.CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
                return true;

            if (this.TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
                return true;

            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // Rejects "1" (Vector) and "2" (Matrix) when AttCollection is true, so a collection
            // can only be scalar "0". Without a collection, every value passes this check.
            if (this.TypedCompare(propertyBag, value, "1") == 0 && this.TypedCompare(propertyBag, "AttCollection", true) == 0)
                return false;
            if (this.TypedCompare(propertyBag, value, "2") == 0 && this.TypedCompare(propertyBag, "AttCollection", true) == 0)
                return false;

            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // All four tests must hold: OBJ_TYPE not id_OTYPE_ATT, OBJ_DATATYPE neither DT_BLOB
            // nor DT_OBJECT, and IsEnumerated not true. Any single match makes the property
            // inapplicable.
            if (this.TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") != 0 && this.TypedCompareFromContext(propertyBag, "OBJ_DATATYPE", "DT_BLOB") != 0 && this.TypedCompareFromContext(propertyBag, "OBJ_DATATYPE", "DT_OBJECT") != 0 && this.TypedCompare(propertyBag, "IsEnumerated", true) != 0)
                return true;

            return false;
        }

        /// <summary>
        /// Stored values are the strings "0", "1" and "2". These match the string literals other
        /// resolvers compare AttNumDim against, and the names are the display text for each value.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("0", "Scalar"), new ValuesItem("1", "Vector"), new ValuesItem("2", "Matrix") };

        public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // Filters the static table through IsValid for the current bag. For example, with
            // AttCollection true only Scalar is offered; otherwise all three values are offered.
            return ResolverBase.Where<ValuesItem>(m_values, (v) => (IsValid(propertyBag, v.Value)));
        }

        /// <summary>
        /// Name and value lookups use the same m_values table through base-class helpers, so
        /// GetValues, GetValueFromName and GetNameFromValue stay consistent.
        /// </summary>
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

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Contains IsEnumerated, AttCollection and IsStandardVariable, which this class reads,
        /// together with Type and IDEnumDefinedValues.
        /// </summary>
        private static string[] m_dependencies = { "Type", "IDEnumDefinedValues", "IsEnumerated", "AttCollection", "IsStandardVariable" };
    }

    #endregion

    #region HTMLSFLCOLAttCollectionResolver

    internal sealed class HTMLSFLCOLAttCollectionResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // Read-only when the context AttEditReadonly equals "-1" or IsStandardVariable is
            // true. Unlike AttNumDim, VarDimsProtected has no effect here.
            if (this.CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
                return true;

            if (this.TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
                return true;

            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden when OBJ_TYPE is id_OTYPE_ATT or is anything other than id_OTYPE_SDT. Since
            // those are different literals, the property is shown only when OBJ_TYPE equals
            // id_OTYPE_SDT.
            if (this.TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") == 0 || this.TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0)
                return false;

            return true;
        }

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // Rejects true for an id_OTYPE_ATT object. False, the default, is always accepted.
            if (this.TypedCompare(propertyBag, value, true) == 0 && this.TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") == 0)
                return false;

            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = { "DomainKey", "IsStandardVariable" };
    }

    #endregion

    #region HTMLSFLCOLTitleBackColorResolver

    internal sealed class HTMLSFLCOLTitleBackColorResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Creates a new ColorConverter on each call and parses the invariant name "Window",
            // which gives the System.Drawing system color of that name as a boxed Color.
            value = new ColorConverter().ConvertFromInvariantString("Window");
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Returns true only when the context UserMode is Advanced. In that case the inner
            // test's first alternative already holds, so the IsAbstractLayoutControl comparison
            // does not change the result.
            if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Advanced) == 0)
            {
                if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Advanced) == 0 || this.TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = { "IsAbstractLayoutControl" };
    }

    #endregion

    #region HTMLSFLCOLTitleBackStyleResolver

    internal sealed class HTMLSFLCOLTitleBackStyleResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default is the boolean true, and the property applies only in Advanced mode.
            value = true;
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Advanced) == 0)
                return true;

            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLTitleFontNameResolver

    internal sealed class HTMLSFLCOLTitleFontNameResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Advanced) == 0)
                return true;

            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion

    #region HTMLSFLCOLTitleFontSizeResolver

    internal sealed class HTMLSFLCOLTitleFontSizeResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)eUserMode.Advanced) == 0)
                return true;

            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    #endregion
}
