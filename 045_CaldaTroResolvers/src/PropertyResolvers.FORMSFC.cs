/*
 * Defines small sealed resolvers, one per form property, that each answer for a property bag
 * whether the property has a default, applies, is visible or is read-only. Each decision rests on
 * the TypedCompare and TypedCompareFromContext helpers of FORMSFCResourceResolverBase, where a
 * zero result is treated as a match. FormType splits the color resolvers into two sets: the "Text"
 * form type gets string colour names as defaults, and every other form type gets System.Drawing
 * Color values. UserMode gates the enabled, auto-resize and font resolvers, and AutoResize makes
 * width and height read-only. GetDependencies returns either null or a static array of property
 * names.
 */
using System;
using CaldaTro.Common;
using System.Drawing;
using Jalnora.Common.Properties;
using Jalnora.Common.Properties.Rules;
using Status=System.Int32;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;

namespace CaldaTro.Resolvers
{
    //Interfaz de usuario
    internal sealed class FORMSFCEnabledResolver : FORMSFCResourceResolverBase, IApplyResolver
    {
        #region Public Interface

        /// <summary>
        /// Applicable only when the context UserMode compares equal to Full. Every other mode,
        /// including Light, returns false.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			if(TypedCompareFromContext( propertyBag, "UserMode", (short)UserMode.Full) == 0)
				return true;
            
			return false;
        }
        #endregion

		/// <summary>
		/// Returns null instead of an array, so this resolver lists no dependencies.
		/// </summary>
		public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Supplies true as the default and implements no visibility, applicability or read-only test.
    /// </summary>
    internal sealed class FORMSFCvisibleResolver : FORMSFCResourceResolverBase, IDefaultResolver
    {
        #region Public Interface

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = true;
            return true;
        }
        #endregion


		public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// Defaults to true, and is applicable only when the context UserMode compares equal to Light.
    /// That is the opposite mode from the one that gates FORMSFCEnabledResolver and the font
    /// resolvers.
    /// </summary>
    internal sealed class FORMSFCAutoResizeResolver : FORMSFCResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        #region Public Interface

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = true;
            return true;
        }
		public bool IsApplicable(IPropertyBag propertyBag)
        {
			if(TypedCompareFromContext(propertyBag, "UserMode", (short)UserMode.Light)==0)
				return true;

			return false;
        }

        #endregion

		public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// One of four color resolvers, with the title back color, back color and fore color ones, that
    /// apply only when FormType is not "Text". Their defaults are Color values that ColorConverter
    /// builds from system color names.
    /// </summary>
    internal sealed class FORMSFCColTitleColorResolver : FORMSFCResourceResolverBase, IDefaultResolver, IApplyResolver
    {
		/// <summary>
		/// Static, so every call to GetDependencies returns this same array instance.
		/// </summary>
		private static string[] m_dependencies = new string[]{"FormType"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // ColorConverter parses the invariant string "WindowText" into the matching
            // System.Drawing system color. A new converter is created on each call.
            value = new ColorConverter().ConvertFromInvariantString("WindowText");
            return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// Uses TypedCompare, not the FromContext variant used for UserMode. Any nonzero
			// result, such as a FormType other than "Text", makes the property applicable.
			if(TypedCompare( propertyBag, "FormType", "Text")!=0)
				return true;

			return false;
        }
        public string[] GetDependencies()
        {
			return m_dependencies;
        }
	}
    internal sealed class FORMSFCColTitleBackColorResolver : FORMSFCResourceResolverBase, IDefaultResolver, IApplyResolver
    {
		private static string[] m_dependencies = new string[]{"FormType"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Same pattern as the title text color, but the default is the "Control" system color.
            value = new ColorConverter().ConvertFromInvariantString("Control");
			return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			if(TypedCompare( propertyBag, "FormType", "Text")!=0)
				return true;

			return false;
        }
        public string[] GetDependencies()
        {
			return m_dependencies;
        }
	}
    /// <summary>
    /// Back color for non-Text forms. Its visibility test hides the property for the IMAGE, BLOB,
    /// VARCHAR_PASS and UDT attribute types, and for abstract layout controls in Light mode.
    /// </summary>
    internal sealed class FORMSFCBackColorResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
		private static string[] m_dependencies = new string[]{"AttID", "FormType"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = new ColorConverter().ConvertFromInvariantString("Window");
			return true;
        }
       
        public bool IsVisible(IPropertyBag propertyBag)
        {
			// && binds tighter than ||, so this reads as IMAGE or BLOB or (IsAbstractLayoutControl
			// true and UserMode Light). For example, an abstract layout control in Full mode with
			// another AttType falls through to the later checks.
			if(TypedCompareFromContext( propertyBag, "AttType", (short)eDBType.IMAGE)==0 || 
				TypedCompareFromContext( propertyBag, "AttType", (short)eDBType.BLOB)==0 ||
                TypedCompareFromContext( propertyBag, "IsAbstractLayoutControl", true)==0 && TypedCompareFromContext( propertyBag, "UserMode", (int)UserMode.Light)==0)
			return false;

			// Password and UDT attribute types are rejected by separate checks before the final
			// default of true.
			if(TypedCompareFromContext( propertyBag, "AttType", (short)eDBType.VARCHAR_PASS)==0)
				return false;

			if(TypedCompareFromContext( propertyBag, "AttType", (short)eDBType.UDT)==0)
				return false;

			return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
			if(TypedCompare( propertyBag, "FormType", "Text")!=0)
				return true;

			return false;
        }
        public string[] GetDependencies()
        {
			return m_dependencies;
        }
	}
    /// <summary>
    /// Mirrors FORMSFCBackColorResolver step for step, with the same dependencies and visibility
    /// rules. Only the default differs: "WindowText" instead of "Window".
    /// </summary>
    internal sealed class FORMSFCForeColorResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
        private static string[] m_dependencies = new string[]{"AttID", "FormType"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = new ColorConverter().ConvertFromInvariantString("WindowText");
			return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
			// Same grouping as in the back color check: the IsAbstractLayoutControl and UserMode
			// comparisons must both match to hide the property through this branch.
			if(TypedCompareFromContext( propertyBag, "AttType", (short)eDBType.IMAGE)==0 || 
				TypedCompareFromContext( propertyBag, "AttType", (short)eDBType.BLOB)==0 ||
                TypedCompareFromContext( propertyBag, "IsAbstractLayoutControl", true)==0 && TypedCompareFromContext( propertyBag, "UserMode", (int)UserMode.Light)==0)
			return false;

			if(TypedCompareFromContext( propertyBag, "AttType", (short)eDBType.VARCHAR_PASS)==0)
				return false;

			if(TypedCompareFromContext( propertyBag, "AttType", (short)eDBType.UDT)==0)
				return false;

			return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
			if(TypedCompare( propertyBag, "FormType", "Text")!=0)
				return true;

			return false;
        }
        public string[] GetDependencies()
        {
			return m_dependencies;
        }
	}
    /// <summary>
    /// First of four resolvers for the "Text" form type, covering the title back and fore colours
    /// and the line back and fore colours.
    /// </summary>
    internal sealed class FORMSFCTitleBackColorTextResolver : FORMSFCResourceResolverBase, IDefaultResolver, IApplyResolver
    {
		private static string[] m_dependencies = new string[]{"FormType"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default is the plain string "Black", not a Color object as in the non-Text
            // resolvers.
            value = "Black";
				
			return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// The inverse of the non-Text test: only a zero comparison, with FormType matching
			// "Text", makes this property applicable.
			if(TypedCompare( propertyBag, "FormType", "Text")==0)
				return true;

			return false;
        }
        public string[] GetDependencies()
        {
			return m_dependencies;
        }
	}
    internal sealed class FORMSFCTitleForeColorTextResolver : FORMSFCResourceResolverBase, IDefaultResolver, IApplyResolver
    {
		private static string[] m_dependencies = new string[]{"FormType"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Pairs with the "Black" title back color, so the title defaults to "Lime" on "Black".
            value = "Lime";
			return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			if(TypedCompare( propertyBag, "FormType", "Text")==0)
				return true;

			return false;
        }
        public string[] GetDependencies()
        {
			return m_dependencies;
        }
	}
    /// <summary>
    /// Line colours for Text forms follow the same FormType rule and the same "Black" and "Lime"
    /// default pair as the title colours.
    /// </summary>
    internal sealed class FORMSFCLinesBackColorTextResolver : FORMSFCResourceResolverBase, IDefaultResolver, IApplyResolver
    {
		private static string[] m_dependencies = new string[]{"FormType"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Black";

			return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			if(TypedCompare( propertyBag, "FormType", "Text")==0)
				return true;

			return false;
        }
        public string[] GetDependencies()
        {
			return m_dependencies;
        }
	}
    internal sealed class FORMSFCLinesForeColorTextResolver : FORMSFCResourceResolverBase, IDefaultResolver, IApplyResolver
    {
		private static string[] m_dependencies = new string[]{"FormType"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Lime";

			return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			if(TypedCompare( propertyBag, "FormType", "Text")==0)
				return true;

			return false;
        }
        public string[] GetDependencies()
        {
			return m_dependencies;
        }
	}

	/// <summary>
	/// One of six font resolvers (size, name, bold, italic, underline and strikethru) that share
	/// the same rules. Each is hidden when ControlType is EDIT and applies only in Full user mode.
	/// </summary>
	internal sealed class FORMSFCFontSizeResolver : FORMSFCResourceResolverBase, IVisibleResolver, IApplyResolver
    {
		public bool IsVisible(IPropertyBag propertyBag)
        {
			// ControlType is read through TypedCompare and is the only name listed in the
			// dependencies. UserMode is read through TypedCompareFromContext instead.
			if(TypedCompare( propertyBag, "ControlType", (short)ControlTypes.EDIT)==0)
				return false;

		    return true;
        }

		public bool IsApplicable(IPropertyBag propertyBag)
        {
			// As in FORMSFCEnabledResolver, Light mode makes this property inapplicable.
			if(TypedCompareFromContext( propertyBag, "UserMode", (short)UserMode.Full)==0)
				return true;

			return false;
        }
		private static string[] m_dependencies = new string[]{"ControlType"};
		public string[] GetDependencies()
        {
			return m_dependencies;
        }
	}
	/// <summary>
	/// Same ControlType and UserMode rules as the font size resolver.
	/// </summary>
	internal sealed class FORMSFCFontNameResolver : FORMSFCResourceResolverBase, IVisibleResolver, IApplyResolver
    {
		public bool IsVisible(IPropertyBag propertyBag)
        {
			if(TypedCompare( propertyBag, "ControlType", (short)ControlTypes.EDIT)==0)
				return false;

			return true;
        }

		public bool IsApplicable(IPropertyBag propertyBag)
        {
			if(TypedCompareFromContext( propertyBag, "UserMode", (short)UserMode.Full)==0)
				return true;

			return false;
        }
		private static string[] m_dependencies = new string[]{"ControlType"};
		public string[] GetDependencies()
        {
			return m_dependencies;
        }
	}
   
    internal sealed class FORMSFCFontBoldResolver : FORMSFCResourceResolverBase, IVisibleResolver, IApplyResolver
    {
		public bool IsVisible(IPropertyBag propertyBag)
        {
			if(TypedCompare( propertyBag, "ControlType", (short)ControlTypes.EDIT)==0)
				return false;

			return true;
        }

		public bool IsApplicable(IPropertyBag propertyBag)
        {
			if(TypedCompareFromContext( propertyBag, "UserMode", (short)UserMode.Full)==0)
				return true;

			return false;
        }
		private static string[] m_dependencies = new string[]{"ControlType"};
		public string[] GetDependencies()
        {
			return m_dependencies;
        }
	}
    /// <summary>
    /// Same rules again, for the italic flag.
    /// </summary>
    internal sealed class FORMSFCFontItalicResolver : FORMSFCResourceResolverBase, IVisibleResolver, IApplyResolver
    {
		public bool IsVisible(IPropertyBag propertyBag)
        {
			if(TypedCompare( propertyBag, "ControlType", (short)ControlTypes.EDIT)==0)
				return false;

		    return true;
        }

		public bool IsApplicable(IPropertyBag propertyBag)
        {
			if(TypedCompareFromContext( propertyBag, "UserMode", (short)UserMode.Full)==0)
				return true;

			return false;
        }
		private static string[] m_dependencies = new string[]{"ControlType"};
		public string[] GetDependencies()
        {
			return m_dependencies;
        }
	}
   
    internal sealed class FORMSFCFontUnderlineResolver : FORMSFCResourceResolverBase, IVisibleResolver, IApplyResolver
    {
		public bool IsVisible(IPropertyBag propertyBag)
        {
			if(TypedCompare( propertyBag, "ControlType", (short)ControlTypes.EDIT)==0)
				return false;

		    return true;
        }

		public bool IsApplicable(IPropertyBag propertyBag)
        {
			if(TypedCompareFromContext( propertyBag, "UserMode", (short)UserMode.Full)==0)
				return true;

			return false;
        }
		private static string[] m_dependencies = new string[]{"ControlType"};
		public string[] GetDependencies()
        {
			return m_dependencies;
        }
	}
    
    /// <summary>
    /// Last of the font group, laid out differently but with the same comparisons and dependency
    /// list.
    /// </summary>
    internal sealed class FORMSFCFontStrikethruResolver : FORMSFCResourceResolverBase, IVisibleResolver, IApplyResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "ControlType", (short)ControlTypes.EDIT) == 0)
                return false;

            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, "UserMode", (short)UserMode.Full) == 0)
                return true;

            return false;
        }
        private static string[] m_dependencies = new string[] { "ControlType" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }

    // ExtensionLAY

    internal sealed class FORMSFCLeftResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region Public Interface

        /// <summary>
        /// Returns the boxed int 10 from defaultValue. Because IsVisible always returns false, the
        /// property gets a value without ever being shown.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = defaultValue;
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        #endregion

        /// <summary>
        /// FORMSFCTopResolver keeps its own copy of this constant with the same value of 10.
        /// </summary>
        private const int defaultValue = 10;

        public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// Same behaviour as FORMSFCLeftResolver: default 10, never visible, no dependencies.
    /// </summary>
    internal sealed class FORMSFCTopResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region Public Interface

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = defaultValue;
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        #endregion

        private const int defaultValue = 10;
        public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// Implements IReadOnlyResolver but not IVisibleResolver, so unlike Height it has no hiding
    /// rule here.
    /// </summary>
    internal sealed class FORMSFCWidthResolver : FORMSFCResourceResolverBase, IDefaultResolver, IReadOnlyResolver
    {
        #region Public Interface

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = defaultValue;
            return true;
        }
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
			// When AutoResize compares equal to true, the width is read-only. Any other comparison
			// result leaves it editable.
			if (TypedCompare(propertyBag, "AutoResize", true) == 0)
				return true;
			return false;
		}
        #endregion

        /// <summary>
        /// Default width is 30, against a default height of 17 in FORMSFCHeightResolver.
        /// </summary>
        private const int defaultValue = 30;

        /// <summary>
        /// Contains AutoResize, which IsReadOnly reads. The array is static and shared across
        /// calls.
        /// </summary>
        private static string[] m_dependencies = new string[]{"AutoResize", "Font", "BorderStyle", "BorderWidth", "AttID"};

		public string[] GetDependencies()
        {
			return m_dependencies;
        }
    }
    /// <summary>
    /// Applies the width rules and adds an IsVisible that always returns false. As a result, height
    /// is read-only under AutoResize and is never shown.
    /// </summary>
    internal sealed class FORMSFCHeightResolver : FORMSFCResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
        #region Public Interface

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {

            value = defaultValue;
            return true;
        }
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
			// Same AutoResize test as for width, so both dimensions become read-only together when
			// AutoResize is true.
			if (TypedCompare(propertyBag, "AutoResize", true) == 0)
				return true;

			return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        #endregion

        /// <summary>
        /// Default height of 17, boxed as an int by GetDefaultValue.
        /// </summary>
        private const int defaultValue = 17;
		private static string[] m_dependencies = new string[]{"AutoResize", "Font", "BorderStyle", "BorderWidth", "AttID"};

		public string[] GetDependencies()
        {
			return m_dependencies;
        }
    }
}
