/*
 * Resolver classes for the AttributeClassThemeStyle properties, each deriving from one base that
 * gives them a lazily created, shared ResourceManager. Every class reports the properties it
 * depends on through GetDependencies, returning null when there are none. Some classes add
 * behaviour through an interface. IValidResolver rejects a theme style name that compares equal to
 * null or the empty string. IDefaultResolver supplies fixed defaults. IValuesResolver exposes a
 * fixed list of CSS keyword choices, which it translates between names and values with the base
 * GetValue and GetName helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Resources;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Base for every resolver in this file; it adds only resource lookup on top of ResolverBase.
	/// </summary>
	internal class AttributeClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static in a non-generic base class, so one ResourceManager is shared by all derived
		/// resolver types rather than one per class.
		/// </summary>
		private static ResourceManager m_ResourceManager;
		/// <summary>
		/// Creates the manager on the first call and returns the same one afterwards. GetType()
		/// yields the derived type, but every derived class here is in this same assembly.
		/// Whichever resolver asks first, the manager therefore reads the
		/// CaldaTro.Resolvers.Resources base name from that assembly.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			if(m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			return m_ResourceManager;
		}
	}

	/// <summary>
	/// Validates the theme style name and declares a dependency on ThemeStyleCanRename.
	/// </summary>
	internal sealed class AttributeClassThemeStyleThemeStyleNameResolver : AttributeClassThemeStyleResourceResolverBase, IValidResolver
	{
		/// <summary>
		/// A value is invalid when the base Compare finds it equal to null, or when TypedCompare
		/// finds it equal to the empty string; anything else passes. For example, null fails the
		/// first check and "" fails the second, while a non-empty name such as Header passes both.
		/// </summary>
		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			// Null is tested first, so TypedCompare against "" only sees values that did not
			// compare equal to null.
			if(Compare(propertyBag, value, null) == 0)
				return false;
			if(TypedCompare(propertyBag, value, "") == 0)
				return false;
			return true;
		}
		/// <summary>
		/// Static and shared by all instances; GetDependencies hands out this same array on every
		/// call.
		/// </summary>
		private static string[] m_dependencies = new string[]{"ThemeStyleCanRename"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Implements no interface beyond the base; its only behaviour is the declared dependency on
	/// ThemeStyleName.
	/// </summary>
	internal sealed class AttributeClassThemeStyleThemeStyleDescriptionResolver : AttributeClassThemeStyleResourceResolverBase
	{
		private static string[] m_dependencies = new string[]{"ThemeStyleName"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Supplies true as the default for ThemeStyleCanRename, the same value the application loader
	/// sets as DefaultValue for its ThemeStyleCanRename.
	/// </summary>
	internal sealed class AttributeClassThemeStyleThemeStyleCanRenameResolver : AttributeClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		/// <summary>
		/// Returns true to report that a default exists. The property bag is never read, so the
		/// default is the same for every object; the other default resolvers below work the same
		/// way.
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
	internal sealed class AttributeClassThemeStyleResponsiveRuleIdResolver : AttributeClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			// The empty string is a real default here, not a missing one, because the method still
			// returns true.
			value = "";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Defaults ThemeStyleExternalClass to false.
	/// </summary>
	internal sealed class AttributeClassThemeStyleThemeStyleExternalClassResolver : AttributeClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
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
	/// Defaults ThemeLabelClassReference to the fixed text Label.
	/// </summary>
	internal sealed class AttributeClassThemeStyleThemeLabelClassReferenceResolver : AttributeClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = "Label";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Offers the background_attachment choices as a fixed list.
	/// </summary>
	internal sealed class AttributeClassThemeStylebackground_attachmentResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Each ValuesItem pairs a name with a value, and here both are the same string. The
		/// leading ("", "") pair puts an empty choice before the CSS keywords; every values list in
		/// this file starts with that pair.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("", ""),new ValuesItem("scroll", "scroll"),new ValuesItem("fixed", "fixed")};
		/// <summary>
		/// Ignores the property bag and returns the static array itself. The same list is offered
		/// in every context, and all callers receive that one instance.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return m_values;
		}
		/// <summary>
		/// Maps a name to its value through the base GetValue over m_values. Because names equal
		/// values, "fixed" maps to "fixed".
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		/// <summary>
		/// Reverse lookup through the base GetName; for a listed value such as scroll, it yields
		/// scroll.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// False means the choices are exclusive: one value per property rather than a combination.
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
	/// Resolvers like this one, with no interface and null dependencies, add nothing beyond the
	/// base resource manager.
	/// </summary>
	internal sealed class AttributeClassThemeStylebackground_positionResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStylebackground_repeatResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Five choices: the empty entry plus four CSS repeat keywords.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("", ""),new ValuesItem("repeat", "repeat"),new ValuesItem("repeat-x", "repeat-x"),new ValuesItem("repeat-y", "repeat-y"),new ValuesItem("no-repeat", "no-repeat")};
		public IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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
			return null;
		}
	}
	internal sealed class AttributeClassThemeStyleborder_bottomResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStyleborder_leftResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStyleborder_rightResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStyleborder_topResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStylebottomResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStylebox_sizingResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The box_sizing choices include inherit alongside border-box and content-box.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("", ""),new ValuesItem("inherit", "inherit"),new ValuesItem("border-box", "border-box"),new ValuesItem("content-box", "content-box")};
		public IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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
			return null;
		}
	}
	/// <summary>
	/// box_shadow and the resolvers for its parts that follow each return null from
	/// GetDependencies, so no link between them is declared here.
	/// </summary>
	internal sealed class AttributeClassThemeStylebox_shadowResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStyleh_boxshadowResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStylev_boxshadowResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStyleboxblurResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStyleboxspreadResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStyleboxshadow_colorResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStyleboxshadow_insetResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Only two choices: empty or inset.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("", ""),new ValuesItem("inset", "inset")};
		public IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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
			return null;
		}
	}
	internal sealed class AttributeClassThemeStyleclearResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// clear adds both to the none, left and right set that float uses below.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("", ""),new ValuesItem("none", "none"),new ValuesItem("left", "left"),new ValuesItem("right", "right"),new ValuesItem("both", "both")};
		public IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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
			return null;
		}
	}
	internal sealed class AttributeClassThemeStylefloatResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("", ""),new ValuesItem("none", "none"),new ValuesItem("left", "left"),new ValuesItem("right", "right")};
		public IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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
			return null;
		}
	}
	internal sealed class AttributeClassThemeStyleleftResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// The composite margin declares dependencies on its four sides, in the order top, left,
	/// bottom, right; the side resolvers that follow declare none.
	/// </summary>
	internal sealed class AttributeClassThemeStylemarginResolver : AttributeClassThemeStyleResourceResolverBase
	{
		private static string[] m_dependencies = new string[]{"margin_top","margin_left","margin_bottom","margin_right"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class AttributeClassThemeStylemargin_bottomResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStylemargin_leftResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStylemargin_rightResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStylemargin_topResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStyleoverflowResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("", ""),new ValuesItem("visible", "visible"),new ValuesItem("hidden", "hidden"),new ValuesItem("scroll", "scroll"),new ValuesItem("auto", "auto")};
		public IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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
			return null;
		}
	}
	internal sealed class AttributeClassThemeStylepaddingResolver : AttributeClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// The padding list names padding itself first, then its four sides in the order top, left,
		/// right, bottom.
		/// </summary>
		private static string[] m_dependencies = new string[]{"padding","padding_top","padding_left","padding_right","padding_bottom"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class AttributeClassThemeStylepadding_bottomResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStylepadding_leftResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStylepadding_rightResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStylepadding_topResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStylepositionResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// position offers six choices: the empty entry, four CSS position keywords, and inherit.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("", ""),new ValuesItem("static", "static"),new ValuesItem("relative", "relative"),new ValuesItem("absolute", "absolute"),new ValuesItem("fixed", "fixed"),new ValuesItem("inherit", "inherit")};
		public IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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
			return null;
		}
	}
	/// <summary>
	/// right and top, like left and bottom above, have no dependencies and no values list.
	/// </summary>
	internal sealed class AttributeClassThemeStylerightResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStyletopResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class AttributeClassThemeStylevisibilityResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// visibility offers the empty entry, inherit, visible, hidden and collapse.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("", ""),new ValuesItem("inherit", "inherit"),new ValuesItem("visible", "visible"),new ValuesItem("hidden", "hidden"),new ValuesItem("collapse", "collapse")};
		public IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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
		/// Returns null rather than an empty array when there are no dependencies, as every
		/// resolver here without an m_dependencies field does.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
