/*
 * Defines the property resolvers for an image class's theme style, one small sealed class per
 * property, all derived from a shared base that lazily builds a single ResourceManager for the
 * "CaldaTro.Resolvers.Resources" set. Each resolver adds behaviour by implementing extra
 * interfaces: IValidResolver to check a value, IDefaultResolver to supply a fixed default, or
 * IValuesResolver to offer a closed list of keyword choices. Every resolver answers
 * GetDependencies with the names of other properties it relies on, or null when it relies on none.
 * The value lists are static arrays, so every instance and every call works on the same data and
 * nothing changes per property bag.
 */
using System;
using System.Resources;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Common base for every resolver below: it inherits the comparison and lookup helpers from
	/// ResolverBase and adds only the resource manager lookup, so subclasses differ only in the
	/// interfaces they add.
	/// </summary>
	internal class ImageClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static in a non-generic class, so one slot is shared by all subclasses; once any
		/// resolver has filled it, every other resolver gets the same instance.
		/// </summary>
		private static ResourceManager m_ResourceManager = null;

		/// <summary>
		/// Creates the manager on the first call and returns the cached one on later calls; nothing
		/// else in this file assigns the field, so after the first call the result never changes.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// GetType() gives the runtime subclass of whichever resolver asks first, and that
				// type's assembly is searched. The resources named
				// "CaldaTro.Resolvers.Resources" must therefore be embedded in the
				// assembly that holds these resolvers.
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			// The same reference is returned to all callers, so state held by the ResourceManager,
			// such as loaded resource sets, is shared too.
			return m_ResourceManager;
		}
	}
	/// <summary>
	/// Validates the theme style name and declares that it depends on the "ThemeStyleCanRename"
	/// property.
	/// </summary>
	internal sealed class ImageClassThemeStyleThemeStyleNameResolver : ImageClassThemeStyleResourceResolverBase, IValidResolver
	{
		/// <summary>
		/// One shared array returned by reference from GetDependencies, so changing its contents
		/// would change the answer for every caller.
		/// </summary>
		private static string[] m_dependencies = { "ThemeStyleCanRename" };

		/// <summary>
		/// Accepts a value only if neither inherited comparison reports equality, first against
		/// null, then against the empty string; a name such as "Main" passes only when both
		/// comparisons return non-zero.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Untyped comparison with null: a zero result rejects the value before the typed check
			// runs.
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			// Typed comparison with the empty string, so a blank name is rejected as well as a
			// missing one.
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns the static array, the same instance on every call.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Supplies neither a default, a validation rule nor a value list; it only declares a
	/// dependency and inherits the resource manager.
	/// </summary>
	internal sealed class ImageClassThemeStyleThemeStyleDescriptionResolver : ImageClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// The description is tied to "ThemeStyleName", the property validated by the name resolver
		/// above.
		/// </summary>
		private static string[] m_dependencies = { "ThemeStyleName" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Supplies a constant default for the can-rename flag, the property the name resolver lists as
	/// its dependency.
	/// </summary>
	internal sealed class ImageClassThemeStyleThemeStyleCanRenameResolver : ImageClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		/// <summary>
		/// Ignores the property bag: the out value is always the boxed bool true, and the method
		/// always returns true with it.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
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
	/// Default for the responsive rule id, independent of any other property.
	/// </summary>
	internal sealed class ImageClassThemeStyleResponsiveRuleIdResolver : ImageClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		/// <summary>
		/// Always yields an empty string as the default value and returns true; the property bag is
		/// not read.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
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
	/// Default for the external class flag.
	/// </summary>
	internal sealed class ImageClassThemeStyleThemeStyleExternalClassResolver : ImageClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		/// <summary>
		/// Always yields boxed false and returns true, whatever the property bag holds.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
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
	/// Restricts background attachment to a fixed keyword list exposed through IValuesResolver.
	/// </summary>
	internal sealed class ImageClassThemeStylebackground_attachmentResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Each entry uses the same text for name and value, and the first entry maps the empty
		/// string to itself so an empty choice is part of the list.
		/// </summary>
		private static ValuesItem[] m_values =  {
			new ValuesItem("", ""),
			new ValuesItem("scroll", "scroll"),
			new ValuesItem("fixed", "fixed")
		};

		/// <summary>
		/// Returns the whole static array; the property bag is not consulted, so the offered
		/// choices never depend on other properties.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Delegates to the inherited GetValue with this resolver's list; for "fixed" the matching
		/// entry's value is also "fixed", because name and value are identical in every entry.
		/// </summary>
		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		/// <summary>
		/// Reverse lookup through the inherited GetName over the same array, so a
		/// name-to-value-to-name round trip returns the name it started from.
		/// </summary>
		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Constant false for this list; the answer does not change per call or per property bag.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		/// <summary>
		/// Null signals that no other property has to be considered.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Has no value list, default or validation, so any value is left to the inherited behaviour;
	/// only the null dependency answer is added here.
	/// </summary>
	internal sealed class ImageClassThemeStylebackground_positionResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Keyword list for background repeat, built and used the same way as the attachment resolver:
	/// static entries, lookups through the inherited helpers.
	/// </summary>
	internal sealed class ImageClassThemeStylebackground_repeatResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Five entries: the empty choice followed by four repeat keywords, each mapping to itself.
		/// </summary>
		private static ValuesItem[] m_values =  {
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

		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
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
	/// The four border side resolvers and the bottom offset resolver below have no dependencies and
	/// no extra interfaces.
	/// </summary>
	internal sealed class ImageClassThemeStyleborder_bottomResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStyleborder_leftResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStyleborder_rightResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStyleborder_topResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStylebottomResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Box sizing choices; "inherit" is offered alongside the two sizing keywords and the empty
	/// entry.
	/// </summary>
	internal sealed class ImageClassThemeStylebox_sizingResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =  {
			new ValuesItem("", ""),
			new ValuesItem("inherit", "inherit"),
			new ValuesItem("border-box", "border-box"),
			new ValuesItem("content-box", "content-box")
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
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
	/// This and the shadow offset, blur, spread and colour resolvers that follow add nothing beyond
	/// a null dependency list.
	/// </summary>
	internal sealed class ImageClassThemeStylebox_shadowResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStyleh_boxshadowResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStylev_boxshadowResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStyleboxblurResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStyleboxspreadResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStyleboxshadow_colorResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// The inset flag is modelled as a two-entry list, so a value is either empty or "inset".
	/// </summary>
	internal sealed class ImageClassThemeStyleboxshadow_insetResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The empty entry comes first, as in every value list in this file.
		/// </summary>
		private static ValuesItem[] m_values =  {
			new ValuesItem("", ""),
			new ValuesItem("inset", "inset")
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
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
	/// Clear offers the empty entry plus none, left, right and both.
	/// </summary>
	internal sealed class ImageClassThemeStyleclearResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =  {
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

		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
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
	/// Float offers the same keywords as clear minus "both".
	/// </summary>
	internal sealed class ImageClassThemeStylefloatResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =  {
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("left", "left"),
			new ValuesItem("right", "right")
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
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
	/// IME mode choices: empty plus auto, active, inactive and disabled.
	/// </summary>
	internal sealed class ImageClassThemeStyleime_modeResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =  {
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

		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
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
	/// Offset and margin side resolvers without lists or defaults.
	/// </summary>
	internal sealed class ImageClassThemeStyleleftResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// The margin resolver declares the four side margins as its dependencies, while the side
	/// resolvers themselves declare none.
	/// </summary>
	internal sealed class ImageClassThemeStylemarginResolver : ImageClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Order of names is top, left, bottom, right as written; the same array instance is handed
		/// to every caller.
		/// </summary>
		private static string[] m_dependencies = { "margin_top", "margin_left", "margin_bottom", "margin_right" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class ImageClassThemeStylemargin_bottomResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStylemargin_leftResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStylemargin_rightResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStylemargin_topResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Overflow choices: empty plus visible, hidden, scroll and auto.
	/// </summary>
	internal sealed class ImageClassThemeStyleoverflowResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =  {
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

		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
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
	/// Padding declares five property names as dependencies, while each padding side resolver
	/// returns null.
	/// </summary>
	internal sealed class ImageClassThemeStylepaddingResolver : ImageClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Shared static array of five names, returned by reference from GetDependencies.
		/// </summary>
		private static string[] m_dependencies = { "padding", "padding_top", "padding_left", "padding_right", "padding_bottom" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class ImageClassThemeStylepadding_bottomResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStylepadding_leftResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStylepadding_rightResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStylepadding_topResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Position choices: empty plus static, relative, absolute, fixed and inherit.
	/// </summary>
	internal sealed class ImageClassThemeStylepositionResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Six entries, each with the same name and value.
		/// </summary>
		private static ValuesItem[] m_values =   {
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

		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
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
	/// Right and top offsets, like left and bottom, have no extra behaviour.
	/// </summary>
	internal sealed class ImageClassThemeStylerightResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStyletopResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Visibility choices: empty plus inherit, visible, hidden and collapse.
	/// </summary>
	internal sealed class ImageClassThemeStylevisibilityResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =  {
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

		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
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
	/// Display has the longest list in this file: eighteen entries, the empty one followed by
	/// seventeen display keywords.
	/// </summary>
	internal sealed class ImageClassThemeStyledisplayResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Lookups run over this whole array through the inherited helpers, so the order of entries
		/// is also the order GetValues hands back.
		/// </summary>
		private static ValuesItem[] m_values =  {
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

		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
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
	/// The list image property takes no fixed list of choices.
	/// </summary>
	internal sealed class ImageClassThemeStylelist_style_imageResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// List marker position: empty, inside or outside.
	/// </summary>
	internal sealed class ImageClassThemeStylelist_style_positionResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =  {
			new ValuesItem("", ""),
			new ValuesItem("inside", "inside"),
			new ValuesItem("outside", "outside")
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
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
	/// List marker type: nine entries including the empty one.
	/// </summary>
	internal sealed class ImageClassThemeStylelist_style_typeResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =  {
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

		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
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
	/// White space handling: empty plus normal, pre and nowrap.
	/// </summary>
	internal sealed class ImageClassThemeStylewhite_spaceResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =  {
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("pre", "pre"),
			new ValuesItem("nowrap", "nowrap")
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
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
	/// Box sizing under a prefixed property name, with a padding-box choice that the unprefixed
	/// resolver does not offer.
	/// </summary>
	internal sealed class ImageClassThemeStyle_moz_box_sizingResolver : ImageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values =  {
			new ValuesItem("", ""),
			new ValuesItem("content-box", "content-box"),
			new ValuesItem("border-box", "border-box"),
			new ValuesItem("padding-box", "padding-box")
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public Object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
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
	/// Background colour and image take no fixed list of choices and have no dependencies.
	/// </summary>
	internal sealed class ImageClassThemeStylebackground_colorResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStylebackground_imageResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Border colour declares the property names in its list as dependencies, while each per-side
	/// colour resolver below returns null.
	/// </summary>
	internal sealed class ImageClassThemeStyleborder_colorResolver : ImageClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Five names in a static array shared by every caller of GetDependencies.
		/// </summary>
		private static string[] m_dependencies = { "border_color", "border_top_color", "border_right_color", "border_bottom_color", "border_left_color" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// The per-side border colour resolvers add only a null dependency list to the base behaviour.
	/// </summary>
	internal sealed class ImageClassThemeStyleborder_bottom_colorResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStyleborder_left_colorResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStyleborder_right_colorResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class ImageClassThemeStyleborder_top_colorResolver : ImageClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
