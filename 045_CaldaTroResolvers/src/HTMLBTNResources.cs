/*
 * Defines one resolver class per button property, each built on a shared base whose comparison
 * helpers answer questions about a property bag. The resolvers test values in the bag itself, such
 * as IsAbstractLayoutControl, idIsSDControl and FontStrikethru. They also test values from the
 * surrounding context, chiefly UserMode and AttType, and many decide applicability by Basic versus
 * Advanced user mode. In every check, a comparison result of zero is taken as a match. Defaults
 * are fixed constants; colours are built through ColorConverter, while font and border defaults
 * are strings.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.IO;
using System.Drawing;
using Jalnora.Common.Helpers.Conventions;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Framework.Application;
using Jalnora.Common.Framework;
using CaldaTro.Common;
using Jalnora.Common.Framework.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.UI.Aspects;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Resolvers
{
	#region HTMLBTNidISControl
	/// <summary>
	/// A marker flag that starts false, can't be edited and is never shown. The visible and enabled
	/// resolvers read it to widen the cases where they apply.
	/// </summary>
	internal sealed class HTMLBTNidIsSDControlResolver : HTMLBTNResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region HTMLBTNIsAbstractLayoutControl
	/// <summary>
	/// Like idIsSDControl, this is a hidden read-only flag that defaults to false. The ForeColor,
	/// BackColor, Border, BorderColor and ButtonBorderStyle resolvers test it for visibility or
	/// applicability.
	/// </summary>
	internal sealed class HTMLBTNIsAbstractLayoutControlResolver : HTMLBTNResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region HTMLBTNControlName
	internal sealed class HTMLBTNControlNameResolver : HTMLBTNResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable only when the context UserMode equals Basic, so in Advanced mode this
			// resolver reports ControlName as not applicable.
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Basic) == 0)
				return true;

			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	#region HTMLBTNBaseClass
	/// <summary>
	/// Only hides BaseClass; its default comes from the custom default resolver that the factory
	/// registers for the same name.
	/// </summary>
	internal sealed class HTMLBTNBaseClassResolver : HTMLBTNResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region HTMLBTNClass
	/// <summary>
	/// Adds nothing beyond the base class; Class draws its default from the factory's custom
	/// default resolver.
	/// </summary>
	internal sealed class HTMLBTNClassResolver : HTMLBTNResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region HTMLBTNEvent
	internal sealed class HTMLBTNEventResolver : HTMLBTNResourceResolverBase, IDefaultResolver, IValidResolver, IApplyResolver
	{
		/// <summary>
		/// Caption is the one property this resolver depends on.
		/// </summary>
		private static string[] m_dependencies = new string[] { "Caption" };
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the plain string Enter.
			value = "Enter";
			return true;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// A value that compares equal to null is rejected; every other value is accepted.
			if (Compare(propertyBag, value, null) == 0)
				return false;

			if (Compare(propertyBag, value, null) == 0)
				return false;

			return true;
		}

		#endregion
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Basic) == 0)
				return true;

			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion
	#region HTMLBTNCaption
	internal sealed class HTMLBTNCaptionResolver : HTMLBTNResourceResolverBase, IValidResolver, IVisibleResolver
	{
		/// <summary>
		/// Caption depends on both Event and CaptionExpression, while Event in turn depends on
		/// Caption.
		/// </summary>
		private static string[] m_dependencies = new string[] { "Event", "CaptionExpression" };
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			//// Not visible 
			return false;
		}

		#endregion

		#region IValidResolver Members

		/// <summary>
		/// Both rejections need UserMode Basic. With Basic, an empty or null caption returns false;
		/// in Advanced mode the same values return true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			//// Cannot be empty.
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Basic) == 0)
				return false;

			//// Cannot be null.
			if (Compare(propertyBag, value, null) == 0 && TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Basic) == 0)
				return false;

			return true;
		}

		#endregion
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion
	#region HTMLBTNCaptionExpression
	internal sealed class HTMLBTNCaptionExpressionResolver : HTMLBTNResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	#region HTMLBTNtitle

	internal sealed class HTMLBTNtitleResolver : HTMLBTNResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	#region HTMLBTNaccesskey
	/// <summary>
	/// Always hidden, though the property stays registered with the factory.
	/// </summary>
	internal sealed class HTMLBTNaccesskeyResolver : HTMLBTNResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			//// Not visible 
			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	#region HTMLBTNInternalname
	internal sealed class HTMLBTNInternalnameResolver : HTMLBTNResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		/// <summary>
		/// Applicable only in Advanced mode, the reverse of the ControlName and Event resolvers,
		/// which apply only in Basic.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Advanced) == 0)
				return true;

			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region HTMLBTNFontBold

	/// <summary>
	/// FontBold, FontItalic, FontName, FontSize and FontStrikethru share one rule: applicable only
	/// when UserMode equals Advanced.
	/// </summary>
	internal sealed class HTMLBTNFontBoldResolver : HTMLBTNResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Advanced) == 0)
				return true;

			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	#region HTMLBTNFontItalic

	internal sealed class HTMLBTNFontItalicResolver : HTMLBTNResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Advanced) == 0)
				return true;

			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	#region HTMLBTNFontName

	internal sealed class HTMLBTNFontNameResolver : HTMLBTNResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Advanced) == 0)
				return true;

			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	#region HTMLBTNFontSize

	internal sealed class HTMLBTNFontSizeResolver : HTMLBTNResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Advanced) == 0)
				return true;

			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion
	#region HTMLBTNFontStrikethru
	internal sealed class HTMLBTNFontStrikethruResolver : HTMLBTNResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Advanced) == 0)
				return true;

			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	#region HTMLBTNFontUnderline
	internal sealed class HTMLBTNFontUnderlineResolver : HTMLBTNResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// FontStrikethru is listed because the visibility test below reads it.
		/// </summary>
		private static string[] m_dependencies = new string[] { "FontStrikethru" };

		#region IVisibleResolver Members

		/// <summary>
		/// Hidden whenever FontStrikethru in the property bag compares equal to 1. With
		/// FontStrikethru at 0, the underline option stays visible.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "FontStrikethru", 1) == 0)
				return false;
			else
				return true;
		}

		#endregion
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Advanced) == 0)
				return true;

			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion
	#region HTMLBTNFont

	internal sealed class HTMLBTNFontResolver : HTMLBTNResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "AttID" };

		#region IDefaultResolver Members

		/// <summary>
		/// The default is a single string holding both font name and size, not a font object.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Microsoft Sans Serif,10";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// Hidden for the BINARY and VCHAR_BINARY attribute types from context; every other AttType
		/// leaves the property visible.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "AttType", (int)eDBType.BINARY) == 0)
				return false;
			else if (TypedCompareFromContext(propertyBag, "AttType", (int)eDBType.VCHAR_BINARY) == 0)
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Basic) == 0)
				return true;

			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion
	#region HTMLBTNForeColor
	internal sealed class HTMLBTNForeColorResolver : HTMLBTNResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "AttID", "IsAbstractLayoutControl" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// ConvertFromInvariantString turns the system colour name into a Color value, so this
			// default is a Color rather than a string.
			value = (new ColorConverter()).ConvertFromInvariantString("WindowText");
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// The checks run in order and any match hides the property: BOOLEAN or GUID attribute
		/// types, then an abstract layout control in Basic mode, then BINARY or VCHAR_BINARY. For
		/// example, AttType BOOLEAN hides it in either mode, while IsAbstractLayoutControl true
		/// hides it only when UserMode is Basic.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "AttType", (int)eDBType.BOOLEAN) == 0
				 || TypedCompareFromContext(propertyBag, "AttType", (int)eDBType.GUID) == 0)
				return false;

			if (TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0
				&& TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Basic) == 0)
				return false;

			if (TypedCompareFromContext(propertyBag, "AttType", (int)eDBType.BINARY) == 0)
				return false;
			else if (TypedCompareFromContext(propertyBag, "AttType", (int)eDBType.VCHAR_BINARY) == 0)
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		/// <summary>
		/// Applicable whenever the context FormType is anything other than Text, whatever the user
		/// mode.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "FormType", "Text") != 0)
				return true;

			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion
	#region HTMLBTNBackColor
	/// <summary>
	/// Follows ForeColor's dependencies and its visibility and applicability checks, but defaults
	/// to the ButtonFace colour.
	/// </summary>
	internal sealed class HTMLBTNBackColorResolver : HTMLBTNResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "AttID", "IsAbstractLayoutControl" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = (new ColorConverter()).ConvertFromInvariantString("ButtonFace");
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "AttType", (int)eDBType.BOOLEAN) == 0
				 || TypedCompareFromContext(propertyBag, "AttType", (int)eDBType.GUID) == 0)
				return false;

			if (TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0
				&& TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Basic) == 0)
				return false;

			if (TypedCompareFromContext(propertyBag, "AttType", (int)eDBType.BINARY) == 0)
				return false;
			else if (TypedCompareFromContext(propertyBag, "AttType", (int)eDBType.VCHAR_BINARY) == 0)
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "FormType", "Text") != 0)
				return true;

			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion

	#region HTMLBTNBorder

	internal sealed class HTMLBTNBorderResolver : HTMLBTNResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default width is the string 2, not an integer.
			value = "2";
			return true;
		}

		#endregion

		#region IApplyResolver Members

		/// <summary>
		/// True in Advanced mode, or in any mode when IsAbstractLayoutControl is false. The
		/// property is withheld only for an abstract layout control outside Advanced mode.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// UserMode.Advanced
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Advanced) == 0
				|| TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
				return true;

			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion
	#region HTMLBTNBorderColor

	/// <summary>
	/// Same applicability rule as Border, with ButtonHighlight as the default colour.
	/// </summary>
	internal sealed class HTMLBTNBorderColorResolver : HTMLBTNResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = (new ColorConverter()).ConvertFromInvariantString("ButtonHighlight");
			return true;
		}

		#endregion
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// UserMode.Advanced
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Advanced) == 0
				|| TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
				return true;

			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion
	#region HTMLBTNButtonBorderStyle

	internal sealed class HTMLBTNButtonBorderStyleResolver : HTMLBTNResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// A fixed two-entry list shared by all instances. GetValues returns it directly, and the
		/// name and value lookups search it through the base helpers.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("standard", "Standard"),
			new ValuesItem("rounded", "Rounded")
		};

		private static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Equals the first argument of the first list entry.
			value = "standard";
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// UserMode.Advanced
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Advanced) == 0 ||
				 TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
				return true;

			return false;
		}

		#endregion

		#region IValuesResolver Members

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

		#endregion
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion
	#region HTMLBTNvisible
	internal sealed class HTMLBTNvisibleResolver : HTMLBTNResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "idIsSDControl" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		/// <summary>
		/// &amp;&amp; binds tighter than ||, so this reads: Advanced, or idIsSDControl true
		/// together with Basic. With idIsSDControl false and UserMode Basic, it returns false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			//UserMode.Advanced
			if (TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Advanced) == 0 ||
					TypedCompare(propertyBag, "idIsSDControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Basic) == 0)
				return true;

			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion
	#region HTMLBTNenabled
	internal sealed class HTMLBTNenabledResolver : HTMLBTNResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "idIsSDControl" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Unlike visible, idIsSDControl true is enough here in either user mode; otherwise
			// UserMode must be Advanced.
			if (TypedCompare(propertyBag, "idIsSDControl", true) == 0 ||
					TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Advanced) == 0)
				return true;

			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion
}
