/*
 * Describes how a theme style's properties behave, one resolver class per property, all built on a
 * shared base that lazily creates a single ResourceManager. The name property is validated and
 * depends on the rename flag, and the description depends on the name. Three properties supply
 * fixed default values. Several properties offer a fixed list of keyword choices, each paired with
 * an identical stored value and headed by an empty entry. The grouped margin, padding and
 * border-colour properties report lists of related property names as their dependencies, while
 * every other resolver reports none by returning null.
 */
using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Common base for every resolver here: it adds a lazily built ResourceManager to ResolverBase
	/// and exposes it through IResourceManagerResolver.
	/// </summary>
	internal class HyperlinkClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one instance serves every subclass; whichever resolver calls
		/// GetResourceManager first creates it, and all later calls from any subclass get that same
		/// object.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		/// <summary>
		/// Creates the manager on the first call only and returns the stored one afterwards. The
		/// check and assignment are not locked, so two threads arriving together can each build
		/// one, and the last assignment wins.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// The base name "CaldaTro.Resolvers.Resources" is looked up in the assembly of the
				// runtime type, which is the subclass's assembly rather than necessarily the base
				// class's.
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}

			return m_ResourceManager;
		}
	}

	/// <summary>
	/// Resolver for the theme style's name: it rejects a missing or empty value and re-evaluates
	/// when the rename flag changes.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyleThemeStyleNameResolver: HyperlinkClassThemeStyleResourceResolverBase, IValidResolver
	{
		/// <summary>
		/// Naming "ThemeStyleCanRename" ties this property to the rename flag, so changes to that
		/// flag bear on this resolver.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };

		#region IValidResolver

		/// <summary>
		/// Returns false as soon as either comparison reports equality, and true otherwise. So null
		/// is rejected first, then an empty string, and any other value, including whitespace such
		/// as " ", passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// A Compare result of 0 against null means the value is treated as absent.
			if (Compare(propertyBag, value, null) == 0)
				return false;

			// TypedCompare is used for the empty-string check, which lets the base class compare
			// by type rather than by plain reference. A 0 result rejects "".
			if (TypedCompare(propertyBag, value, "") == 0)
				return false;

			return true;
		}

		#endregion

		#region IResolver Members

		/// <summary>
		/// Returns the shared static array itself and not a copy, so every caller sees the same
		/// instance.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Resolver for the description; it implements no validation or default and only declares a
	/// dependency.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyleThemeStyleDescriptionResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Depends on "ThemeStyleName", so the description is tied to the name property above.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ThemeStyleName" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Supplies the default for the rename flag.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyleThemeStyleCanRenameResolver: HyperlinkClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// Always sets the output to the boolean true and returns true. The return value says that
		/// a default was produced, and the default itself is to allow renaming.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;

			return true ;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			// Null means this property has no dependencies. Callers must accept null here as well
			// as an array.
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Supplies the default for the responsive rule id.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyleResponsiveRuleIdResolver: HyperlinkClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// The default is an empty string rather than null, so the property starts with a value
		/// that is present but blank.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";

			return true ;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Supplies the default for the external-class flag.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyleThemeStyleExternalClassResolver: HyperlinkClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// The default is the boolean false, and returning true reports that a default was given.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;

			return true ;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Fixed choice list for background attachment. All keyword resolvers below follow the same
	/// pattern: a static table and four one-line members that hand that table to the base helpers.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylebackground_attachmentResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The first entry pairs "" with "" so that leaving the property unset is one of the
		/// choices. Every name equals its value, so a lookup in either direction over this table
		/// pairs "scroll" with "scroll".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("scroll", "scroll"), 
			new ValuesItem("fixed", "fixed"), 
		} ;
		
		#region IValuesResolver Members

		/// <summary>
		/// The property bag is ignored, so the choices never vary with other properties. The same
		/// static array is returned each time.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Delegates to the base helper GetValue over this class's table. How an unmatched name is
		/// handled is decided there.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		/// <summary>
		/// The reverse lookup, again through the base helper and limited to this table's entries.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// False means only one entry may be chosen at a time, not a combination of several.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Free-form property: it offers no choice list, no default and no dependencies.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylebackground_positionResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Choice list for background repeat. It holds five entries: the empty one plus four keywords,
	/// including the single-axis "repeat-x" and "repeat-y".
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylebackground_repeatResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The table order is the order the choices are returned in by GetValues.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("repeat", "repeat"), 
			new ValuesItem("repeat-x", "repeat-x"), 
			new ValuesItem("repeat-y", "repeat-y"), 
			new ValuesItem("no-repeat", "no-repeat"), 
		} ;
		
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Each side border resolver, from bottom through top, is free-form and has no dependencies.
	/// Dependencies are declared only by the grouped resolvers further down.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyleborder_bottomResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStyleborder_leftResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStyleborder_rightResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStyleborder_topResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStylebottomResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Choice list for box sizing: the empty entry, "inherit", "border-box" and "content-box".
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylebox_sizingResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The order here differs from the separate -moz- box sizing list further down, and the
		/// "inherit" entry is shown only in this one.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("inherit", "inherit"), 
			new ValuesItem("border-box", "border-box"), 
			new ValuesItem("content-box", "content-box"), 
		} ;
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// The box shadow resolver and its separate horizontal, vertical, blur, spread and colour parts
	/// are each free-form with no dependencies, so nothing here links a part to the whole.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylebox_shadowResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStyleh_boxshadowResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStylev_boxshadowResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStyleboxblurResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStyleboxspreadResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStyleboxshadow_colorResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// The inset part of the box shadow, a choice list limited to two entries.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyleboxshadow_insetResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The choice is either empty or "inset". With exclusive selection, the empty entry is the
		/// only way to turn it off.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("inset", "inset"), 
		} ;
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Choice list for clear: the empty entry plus "none", "left", "right" and "both".
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyleclearResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("none", "none"), 
			new ValuesItem("left", "left"), 
			new ValuesItem("right", "right"), 
			new ValuesItem("both", "both"), 
		} ;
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Choice list for float. It has the same entries as clear minus "both".
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylefloatResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("none", "none"), 
			new ValuesItem("left", "left"), 
			new ValuesItem("right", "right"), 
		} ;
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Choice list for the IME mode, with four keywords after the empty entry.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyleime_modeResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("auto", "auto"), 
			new ValuesItem("active", "active"), 
			new ValuesItem("inactive", "inactive"), 
			new ValuesItem("disabled", "disabled"), 
		} ;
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// The left, right, top and bottom offset resolvers are each free-form with no dependencies,
	/// even where a position choice is set.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyleleftResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// The grouped margin property. It depends on its four side properties, which themselves report
	/// no dependencies.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylemarginResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Four names, in top, left, bottom, right order. The side resolvers below are declared
		/// bottom, left, right, top, so the declaration order carries no meaning.
		/// </summary>
		private static string[] m_dependencies = new string[] { "margin_top", "margin_left", "margin_bottom", "margin_right" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStylemargin_bottomResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStylemargin_leftResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStylemargin_rightResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStylemargin_topResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Choice list for overflow: the empty entry followed by "visible", "hidden", "scroll" and
	/// "auto".
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyleoverflowResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("visible", "visible"), 
			new ValuesItem("hidden", "hidden"), 
			new ValuesItem("scroll", "scroll"), 
			new ValuesItem("auto", "auto"), 
		} ;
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// The grouped padding property, which declares dependencies on padding-related names.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylepaddingResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Five names: "padding" itself first, then the four sides. Unlike the margin list, this
		/// one includes the group's own name.
		/// </summary>
		private static string[] m_dependencies = new string[] { "padding", "padding_top", "padding_left", "padding_right", "padding_bottom" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStylepadding_bottomResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStylepadding_leftResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStylepadding_rightResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStylepadding_topResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Choice list for position, with six entries in all, counting the empty one and ending with
	/// "inherit".
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylepositionResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("static", "static"), 
			new ValuesItem("relative", "relative"), 
			new ValuesItem("absolute", "absolute"), 
			new ValuesItem("fixed", "fixed"), 
			new ValuesItem("inherit", "inherit"), 
		} ;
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStylerightResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStyletopResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Choice list for visibility. "inherit" comes right after the empty entry here, rather than
	/// last as in the position list.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylevisibilityResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("inherit", "inherit"), 
			new ValuesItem("visible", "visible"), 
			new ValuesItem("hidden", "hidden"), 
			new ValuesItem("collapse", "collapse"), 
		} ;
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// The longest choice list, for display, with eighteen entries counting the empty one.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyledisplayResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The order puts "inherit" fifth and "none" last, and GetValues returns them in exactly
		/// this order.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("block", "block"), 
			new ValuesItem("inline" ,"inline"), 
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
			new ValuesItem("none", "none"), 
		} ;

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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// The list style image resolver is free-form, unlike the two list style resolvers that follow,
	/// which offer choices.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylelist_style_imageResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Choice list for list style position: the empty entry, "inside" and "outside".
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylelist_style_positionResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("inside", "inside"), 
			new ValuesItem("outside", "outside"), 
		} ;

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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Choice list for list style type, with nine entries counting the empty one.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylelist_style_typeResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Only the keywords written here can be picked or looked up. A value outside this table
		/// has no entry to match in either direction.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("none", "none"), 
			new ValuesItem("disc", "disc"), 
			new ValuesItem("circle", "circle"), 
			new ValuesItem("square", "square"), 
			new ValuesItem("decimal", "decimal"), 
			new ValuesItem("lower-roman", "lower-roman"), 
			new ValuesItem("upper-roman", "upper-roman"), 
			new ValuesItem("lower-alpha", "lower-alpha"), 
		} ;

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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// Choice list for white space: the empty entry plus "normal", "pre" and "nowrap".
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylewhite_spaceResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("normal", "normal"), 
			new ValuesItem("pre", "pre"), 
			new ValuesItem("nowrap", "nowrap"), 
		} ;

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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// The -moz- box sizing choice list, kept separate from the box sizing resolver above.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyle_moz_box_sizingResolver: HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// This list offers "padding-box", and the unprefixed box sizing list does not.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""), 
			new ValuesItem("content-box", "content-box"), 
			new ValuesItem("border-box", "border-box"), 
			new ValuesItem("padding-box", "padding-box"), 
		} ;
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// The background colour and background image resolvers are free-form with no dependencies.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStylebackground_colorResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStylebackground_imageResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// The grouped border colour property, which depends on itself and on the four side colours.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyleborder_colorResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Five names, with "border_color" first, then top, right, bottom and left. These are the
		/// only dependency names here written with a trailing "_color".
		/// </summary>
		private static string[] m_dependencies = new string[] { "border_color", "border_top_color", "border_right_color", "border_bottom_color", "border_left_color" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}


		#endregion
	}

	/// <summary>
	/// The bottom, left, right and top border colour resolvers carry no dependencies of their own.
	/// The link between them runs one way, from the group to each side.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyleborder_bottom_colorResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStyleborder_left_colorResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	internal	sealed class HyperlinkClassThemeStyleborder_right_colorResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}

	/// <summary>
	/// The last side colour resolver. Like the others, it returns null rather than an empty array.
	/// </summary>
	internal	sealed class HyperlinkClassThemeStyleborder_top_colorResolver: HyperlinkClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}
}
