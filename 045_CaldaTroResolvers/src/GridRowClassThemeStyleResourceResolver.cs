/*
 * Supplies per-property metadata for the theme style of a grid row class, with one small resolver
 * class per property, all deriving from a base that lazily creates one ResourceManager held in a
 * static field. A few resolvers supply fixed default values, one rejects null or empty names, and
 * many expose a fixed table of keyword strings, each paired with itself and each table opening
 * with an empty entry. Some resolvers name other properties they depend on through
 * GetDependencies. The rest add nothing beyond a GetDependencies that returns null. No resolver
 * holds per-instance state.
 */
using System.Collections;
using System.Resources;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Common base for every grid-row theme style resolver in this file. Every subclass shares one
	/// resource manager, so they all read the same "CaldaTro.Resolvers.Resources" set.
	/// </summary>
	internal class GridRowClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Declared static on the base, so every derived resolver reads and writes this one field;
		/// it stays null until the first GetResourceManager call.
		/// </summary>
		static ResourceManager m_ResourceManager;

		/// <summary>
		/// The first call builds the manager from the base name and the assembly of the calling
		/// object's runtime type, and later calls return that same instance. All the subclasses
		/// live in this file and so in one assembly, which means it does not matter which subclass
		/// makes the first call.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			return m_ResourceManager;
		}
	}

	/// <summary>
	/// The only resolver here that validates values, and it also declares a dependency on the
	/// ThemeStyleCanRename property.
	/// </summary>
	internal sealed class GridRowClassThemeStyleThemeStyleNameResolver : GridRowClassThemeStyleResourceResolverBase, IValidResolver
	{
		/// <summary>
		/// Static and returned by reference from GetDependencies, so every caller gets the same
		/// array object; writing into it would change the answer for all later calls.
		/// </summary>
		static string[] m_dependencies = new string[]{"ThemeStyleCanRename"};

		/// <summary>
		/// Rejects in two steps, first when the inherited Compare against null returns 0 and then
		/// when TypedCompare against the empty string returns 0. A value that passes both checks is
		/// valid. For example, "Header" passes if neither comparison returns 0. The propertyBag is
		/// passed on to both comparisons but is not otherwise read here.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Is it required?
			if (this.Compare(propertyBag, value, null) == 0)
				return false;

			// Is it empty?
			if (this.TypedCompare(propertyBag, value, "") == 0)
				return false;

			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Adds only a dependency on ThemeStyleName. It has no default, validity check or value table.
	/// </summary>
	internal sealed class GridRowClassThemeStyleThemeStyleDescriptionResolver : GridRowClassThemeStyleResourceResolverBase
	{
		static string[] m_dependencies = new string[]{"ThemeStyleName"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Supplies a default of true for ThemeStyleCanRename, the property that the name resolver
	/// above depends on.
	/// </summary>
	internal sealed class GridRowClassThemeStyleThemeStyleCanRenameResolver : GridRowClassThemeStyleResourceResolverBase, IDefaultResolver
	{

		/// <summary>
		/// Ignores propertyBag: value is always boxed true and the method always returns true.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public string[] GetDependencies()
		{
			// Returns null rather than an empty array to declare no dependencies; the other
			// resolvers without dependencies do the same, so callers have to accept null.
			return null;
		}
	}
	/// <summary>
	/// The default is the empty string rather than null, so the property starts with a string
	/// value.
	/// </summary>
	internal sealed class GridRowClassThemeStyleResponsiveRuleIdResolver : GridRowClassThemeStyleResourceResolverBase, IDefaultResolver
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
	/// The default is boxed false and the method always returns true, whatever the property bag
	/// holds.
	/// </summary>
	internal sealed class GridRowClassThemeStyleThemeStyleExternalClassResolver : GridRowClassThemeStyleResourceResolverBase, IDefaultResolver
	{

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Offers a fixed keyword list for background attachment. The leading ("", "") entry gives an
	/// explicit empty choice next to the two keywords.
	/// </summary>
	internal sealed class GridRowClassThemeStylebackground_attachmentResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Each entry uses the same string for its name and its value, so a lookup in either
		/// direction carries the same text on both sides.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("scroll", "scroll"),
			new ValuesItem("fixed", "fixed")

		};

		/// <summary>
		/// Returns the static array itself, whatever propertyBag holds, so all callers share these
		/// three entries.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Delegates to the inherited GetValue with this class's table; for example, "fixed" is
		/// looked up among the three entries shown above.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		/// <summary>
		/// The reverse of GetValueFromName, using the inherited GetName over the same table.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
		}

		/// <summary>
		/// Always false; the same answer is given by every value-list resolver in this file.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Implements only GetDependencies on top of the base, so it offers no default, validity check
	/// or value table for background color.
	/// </summary>
	internal sealed class GridRowClassThemeStylebackground_colorResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStylebackground_positionResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Five entries: the empty choice, repeat, repeat-x, repeat-y and no-repeat.
	/// </summary>
	internal sealed class GridRowClassThemeStylebackground_repeatResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// The four border side resolvers, bottom, left, right and top, are identical and declare no
	/// dependencies.
	/// </summary>
	internal sealed class GridRowClassThemeStyleborder_bottomResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStyleborder_leftResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStyleborder_rightResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStyleborder_topResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStylebottomResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Lists inherit, border-box and content-box after the empty entry. This differs from the
	/// _moz_box_sizing table further down, which has no inherit but adds padding-box.
	/// </summary>
	internal sealed class GridRowClassThemeStylebox_sizingResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// box_shadow and its parts, h_boxshadow, v_boxshadow, boxblur, boxspread, boxshadow_color and
	/// boxshadow_inset, each return null from GetDependencies, so none of them is declared
	/// dependent on another.
	/// </summary>
	internal sealed class GridRowClassThemeStylebox_shadowResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStyleh_boxshadowResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStylev_boxshadowResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStyleboxblurResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStyleboxspreadResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStyleboxshadow_colorResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Only two entries, so the choice is either empty or "inset".
	/// </summary>
	internal sealed class GridRowClassThemeStyleboxshadow_insetResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// The empty entry plus none, left, right and both.
	/// </summary>
	internal sealed class GridRowClassThemeStyleclearResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// The same as the clear table but without "both".
	/// </summary>
	internal sealed class GridRowClassThemeStylefloatResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// The empty entry plus auto, active, inactive and disabled.
	/// </summary>
	internal sealed class GridRowClassThemeStyleime_modeResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// The offset resolvers left, right, top and bottom carry nothing but a null dependency list.
	/// </summary>
	internal sealed class GridRowClassThemeStyleleftResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// The only margin resolver with dependencies: it names the four side margin properties.
	/// </summary>
	internal sealed class GridRowClassThemeStylemarginResolver : GridRowClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// The order here is top, left, bottom, right, and callers receive it unchanged.
		/// </summary>
		static string[] m_dependencies = new string[]{"margin_top", "margin_left", "margin_bottom", "margin_right"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// The side margin resolvers return null, so margin names its sides but no side names margin.
	/// </summary>
	internal sealed class GridRowClassThemeStylemargin_bottomResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStylemargin_leftResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStylemargin_rightResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStylemargin_topResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// The empty entry plus visible, hidden, scroll and auto.
	/// </summary>
	internal sealed class GridRowClassThemeStyleoverflowResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// The padding resolver declares dependencies and the side padding resolvers below return null.
	/// </summary>
	internal sealed class GridRowClassThemeStylepaddingResolver : GridRowClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Five names: "padding" followed by top, left, right and bottom, in that order.
		/// </summary>
		static string[] m_dependencies = new string[]{"padding", "padding_top", "padding_left", "padding_right", "padding_bottom"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class GridRowClassThemeStylepadding_bottomResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStylepadding_leftResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStylepadding_rightResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStylepadding_topResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Six entries: the empty choice, static, relative, absolute, fixed and inherit.
	/// </summary>
	internal sealed class GridRowClassThemeStylepositionResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStylerightResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStyletopResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// The empty entry plus inherit, visible, hidden and collapse.
	/// </summary>
	internal sealed class GridRowClassThemeStylevisibilityResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// The longest table in this file, with 18 entries: the empty choice, the block and inline
	/// forms, the table layout keywords and finally none.
	/// </summary>
	internal sealed class GridRowClassThemeStyledisplayResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStylelist_style_imageResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Three entries: empty, inside and outside.
	/// </summary>
	internal sealed class GridRowClassThemeStylelist_style_positionResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Nine entries, from the empty choice through none, the bullet shapes, decimal, the two roman
	/// forms and lower-alpha.
	/// </summary>
	internal sealed class GridRowClassThemeStylelist_style_typeResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// The empty entry plus normal, pre and nowrap.
	/// </summary>
	internal sealed class GridRowClassThemeStylewhite_spaceResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Has padding-box, which the box_sizing table above does not, and no inherit entry.
	/// </summary>
	internal sealed class GridRowClassThemeStyle_moz_box_sizingResolver : GridRowClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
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

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// grid_background_color, background_image and color, like the other plain resolvers, declare
	/// no dependencies.
	/// </summary>
	internal sealed class GridRowClassThemeStylegrid_background_colorResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStylebackground_imageResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStylecolorResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Names five properties: "border_color" followed by the top, right, bottom and left colors, in
	/// that order.
	/// </summary>
	internal sealed class GridRowClassThemeStyleborder_colorResolver : GridRowClassThemeStyleResourceResolverBase
	{
		static string[] m_dependencies = new string[]{"border_color", "border_top_color", "border_right_color", "border_bottom_color", "border_left_color"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// The side color resolvers return null, so the dependency link runs only from border_color to
	/// its sides.
	/// </summary>
	internal sealed class GridRowClassThemeStyleborder_bottom_colorResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStyleborder_left_colorResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStyleborder_right_colorResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class GridRowClassThemeStyleborder_top_colorResolver : GridRowClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
