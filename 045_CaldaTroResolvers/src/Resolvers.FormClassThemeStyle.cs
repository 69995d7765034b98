/*
 * Resolvers for the properties of a form-class theme style. Each sealed class handles one property
 * and answers through the interfaces it implements: default values, fixed value lists, validity
 * checks and the names of other properties it is tied to. All of them derive from one base class.
 * That base lazily builds a shared ResourceManager and inherits from ResolverBase, whose Compare,
 * TypedCompare, GetValue and GetName helpers the resolvers call. The enter and close effect
 * resolvers are the only ones whose defaults depend on other properties. The close_effect default
 * is chosen from enter_effect, and each effect's opacity default is chosen from that effect.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	#region Edits

		#region Class FormClassThemeStyle__ResourceResolver

	/// <summary>
	/// Common base for every resolver below, adding IResourceManagerResolver on top of ResolverBase
	/// so that each property resolver can hand out the same resource set without its own code.
	/// </summary>
	internal class FormClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static on the base class, so all resolvers in this file share a single instance rather
		/// than one per subclass or per object.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;

		#region IResourceManagerResolver Members

		/// <summary>
		/// Builds the ResourceManager for the "CaldaTro.Resolvers.Resources" base name on the first
		/// call and returns the cached instance on every later call, whichever subclass asks.
		/// </summary>
		public System.Resources.ResourceManager GetResourceManager()
		{
			// The assembly comes from this.GetType(), the runtime subclass. Every subclass is
			// declared in this file and so in the same assembly, so the first caller's type
			// settles it correctly for all.
			if (m_ResourceManager == null)
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);

			// After the first call this is the same object for every resolver, so anything done to
			// it is seen by all of them.
			return m_ResourceManager;
		}

		#endregion
	}

		#endregion

		#region Class FormClassThemeStyleThemeStyleName__Resolver

	/// <summary>
	/// Checks that a theme style name is present, and lists ThemeStyleCanRename as the property it
	/// depends on.
	/// </summary>
	internal sealed class FormClassThemeStyleThemeStyleNameResolver : FormClassThemeStyleResourceResolverBase, IValidResolver
	{
		/// <summary>
		/// Returns false when the value matches null or the empty string, and true for anything
		/// else. No other content rules, such as length or characters, are checked here.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The null check uses Compare and runs first, so a missing value is rejected before
			// the typed comparison against a string is attempted.
			if (Compare(propertyBag, value, null) == 0)
				return false;

			// TypedCompare against "" rejects an empty name that got past the null check; a result
			// of 0 is read as equal.
			if (TypedCompare(propertyBag, value, "") == 0)
				return false;
				
			// Any value that passes both checks is accepted, including one made only of spaces,
			// since neither comparison trims.
			return true;
		}

		/// <summary>
		/// Static and shared, so GetDependencies hands every caller this same array instance.
		/// </summary>
		static readonly string[] m_dependencies = new string[] {
						"ThemeStyleCanRename"
				};

		public string[] GetDependencies() { return m_dependencies; }
	}

		#endregion

		#region Class FormClassThemeStyleThemeStyleDescription__Resolver

	/// <summary>
	/// Implements no value, default or validity interface, so its only contribution is the
	/// dependency on ThemeStyleName.
	/// </summary>
	internal sealed class FormClassThemeStyleThemeStyleDescriptionResolver : FormClassThemeStyleResourceResolverBase
	{
		static readonly string[] m_dependencies = new string[] {
						"ThemeStyleName"
				};

		public string[] GetDependencies() { return m_dependencies; }
	}

		#endregion

		#region Class FormClassThemeStyleThemeStyleCanRename__Resolver

	/// <summary>
	/// Supplies a default of true for ThemeStyleCanRename without reading the property bag, so
	/// every theme style starts out renamable.
	/// </summary>
	internal sealed class FormClassThemeStyleThemeStyleCanRenameResolver : FormClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			// Returning true reports that a default was produced; the effect opacity resolvers
			// below show the false case.
			return true;
		}

		/// <summary>
		/// Returns null rather than an empty array, so any code reading dependencies must allow for
		/// null here and in every other resolver that does the same.
		/// </summary>
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleResponsiveRuleId__Resolver

	internal sealed class FormClassThemeStyleResponsiveRuleIdResolver : FormClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the empty string rather than null, so the value is always a string
			// when no rule id has been set.
			value = "";
			return true;
		}

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleThemeStyleExternalClass__Resolver

	internal sealed class FormClassThemeStyleThemeStyleExternalClassResolver : FormClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Boxed false: the default for ThemeStyleExternalClass is a bool, unlike the string
			// defaults used by most resolvers here.
			value = false;
			return true;
		}

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleenter_effect_composite__Resolver

	/// <summary>
	/// Groups the four enter-effect properties; it has no default or value list of its own and only
	/// reports which properties it is tied to.
	/// </summary>
	internal sealed class FormClassThemeStyleenter_effect_compositeResolver : FormClassThemeStyleResourceResolverBase
	{
		static readonly string[] m_dependencies = new string[] {
						"enter_effect",
						"enter_effect_length",
						"enter_effect_duration",
						"enter_effect_opacity"
				};

		public string[] GetDependencies() { return m_dependencies; }
	}

		#endregion

		#region Class FormClassThemeStyleenter_effect__Resolver

	/// <summary>
	/// Offers a fixed list of six enter effects and defaults to gx_fade.
	/// </summary>
	internal sealed class FormClassThemeStyleenter_effectResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver, IDefaultResolver
	{
		/// <summary>
		/// Order here is the order GetValues returns, so the list shown starts with the four push
		/// directions, then fade, then none. Each pair passes a code string and a caption.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
						new ValuesItem(@"gx_push_down", "Push Down"),
						new ValuesItem(@"gx_push_up", "Push Up"),
						new ValuesItem(@"gx_push_left", "Push Left"),
						new ValuesItem(@"gx_push_right", "Push Right"),
						new ValuesItem(@"gx_fade", "Fade"),
						new ValuesItem(@"gx_none", "None")
				};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a code from the list above, not a caption, so it can be looked up
			// with GetNameFromValue.
			value = "gx_fade";
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		/// <summary>
		/// Lookup by name and by value both go through the shared base helpers against the same
		/// static array, so adding an entry to m_values updates the list and both lookups together.
		/// </summary>
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		/// <summary>
		/// Returns false for this list, as for every value list in this file.
		/// </summary>
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleenter_effect_length__Resolver

	internal sealed class FormClassThemeStyleenter_effect_lengthResolver : FormClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Default slide length as a CSS length string, stored as text and not parsed here.
			value = "20px";
			return true;
		}

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleenter_effect_duration__Resolver

	internal sealed class FormClassThemeStyleenter_effect_durationResolver : FormClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Default duration as a CSS time string; the close effect uses the same 0.5s.
			value = "0.5s";
			return true;
		}

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleenter_effect_opacity__Resolver

	/// <summary>
	/// Defaults enter-effect opacity from the chosen enter effect, which is why enter_effect is its
	/// only dependency.
	/// </summary>
	internal sealed class FormClassThemeStyleenter_effect_opacityResolver : FormClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		static readonly string[] m_dependencies = new string[] {
						"enter_effect"
				};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Tests the four push effects one at a time with TypedCompare, reading enter_effect
			// from the bag. Fade, none or any unlisted value falls through to the second branch.
			if ((TypedCompare(propertyBag, "enter_effect", "gx_push_up") == 0)
			  || (TypedCompare(propertyBag, "enter_effect", "gx_push_down") == 0)
			  || (TypedCompare(propertyBag, "enter_effect", "gx_push_left") == 0)
			  || (TypedCompare(propertyBag, "enter_effect", "gx_push_right") == 0))
			{
				// For a push effect the default is "0.5" and true is returned. For example,
				// enter_effect = gx_push_left matches the third test and yields 0.5.
				value = "0.5";
				return true;
			}

			// Every non-push effect ends here, for example gx_fade. The out parameter must still
			// be assigned before returning, so value is set to "0.1" even though false is
			// returned.
			value = "0.1";
			return false;
		}

		public string[] GetDependencies() { return m_dependencies; }
	}

		#endregion

		#region Class FormClassThemeStyleclose_effect_composite__Resolver

	/// <summary>
	/// Same pattern as the enter composite: no default or value list, only the four close-effect
	/// properties it is tied to.
	/// </summary>
	internal sealed class FormClassThemeStyleclose_effect_compositeResolver : FormClassThemeStyleResourceResolverBase
	{
		static readonly string[] m_dependencies = new string[] {
						"close_effect",
						"close_effect_length",
						"close_effect_duration",
						"close_effect_opacity"
				};

		public string[] GetDependencies() { return m_dependencies; }
	}

		#endregion

		#region Class FormClassThemeStyleclose_effect__Resolver

	/// <summary>
	/// Offers the same six effects as enter_effect, with a default worked out from the enter
	/// effect.
	/// </summary>
	internal sealed class FormClassThemeStyleclose_effectResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver, IDefaultResolver
	{
		/// <summary>
		/// A separate copy of the enter list, so the two lists must be edited together to stay
		/// alike.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
						new ValuesItem(@"gx_push_down", "Push Down"),
						new ValuesItem(@"gx_push_up", "Push Up"),
						new ValuesItem(@"gx_push_left", "Push Left"),
						new ValuesItem(@"gx_push_right", "Push Right"),
						new ValuesItem(@"gx_fade", "Fade"),
						new ValuesItem(@"gx_none", "None")
				};

		/// <summary>
		/// Lists enter_effect and not close_effect, because the default below reads only the enter
		/// effect.
		/// </summary>
		static readonly string[] m_dependencies = new string[] {
						"enter_effect"
				};

		/// <summary>
		/// Each push direction maps to its opposite, and fade and none map to themselves. For
		/// example, enter_effect = gx_push_up gives gx_push_down, and enter_effect = gx_push_right
		/// gives gx_push_left.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Branches are tested in order and the first match returns, so at most one
			// TypedCompare result decides the value.
			if (TypedCompare(propertyBag, "enter_effect", "gx_push_up") == 0)
			{
				value = "gx_push_down";
				return true;
			}
			else if (TypedCompare(propertyBag, "enter_effect", "gx_push_down") == 0)
			{
				value = "gx_push_up";
				return true;
			}
			else if (TypedCompare(propertyBag, "enter_effect", "gx_push_right") == 0)
			{
				value = "gx_push_left";
				return true;
			}
			else if (TypedCompare(propertyBag, "enter_effect", "gx_push_left") == 0)
			{
				value = "gx_push_right";
				return true;
			}
			else if (TypedCompare(propertyBag, "enter_effect", "gx_fade") == 0)
			{
				// Fade and none are not reversed; the close effect simply repeats the enter
				// effect.
				value = "gx_fade";
				return true;
			}
			else if (TypedCompare(propertyBag, "enter_effect", "gx_none") == 0)
			{
				value = "gx_none";
				return true;
			}

			// Reached only when enter_effect matches none of the six codes. value becomes gx_fade
			// to satisfy the out parameter, but false reports that no default applies.
			value = "gx_fade";
			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return m_dependencies; }
	}

		#endregion

		#region Class FormClassThemeStyleclose_effect_length__Resolver

	internal sealed class FormClassThemeStyleclose_effect_lengthResolver : FormClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Same 20px default as the enter length, set independently, so changing one does not
			// change the other.
			value = "20px";
			return true;
		}

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleclose_effect_duration__Resolver

	internal sealed class FormClassThemeStyleclose_effect_durationResolver : FormClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Same 0.5s default as the enter duration, set independently.
			value = "0.5s";
			return true;
		}

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleclose_effect_opacity__Resolver

	/// <summary>
	/// Mirrors the enter-opacity resolver but reads close_effect, so close opacity follows the
	/// effect actually picked for closing, whether or not that came from the default.
	/// </summary>
	internal sealed class FormClassThemeStyleclose_effect_opacityResolver : FormClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		static readonly string[] m_dependencies = new string[] {
						"close_effect"
				};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The four push codes give "0.5" and true; any other close effect falls through.
			if ((TypedCompare(propertyBag, "close_effect", "gx_push_up") == 0)
			  || (TypedCompare(propertyBag, "close_effect", "gx_push_down") == 0)
			  || (TypedCompare(propertyBag, "close_effect", "gx_push_left") == 0)
			  || (TypedCompare(propertyBag, "close_effect", "gx_push_right") == 0))
			{
				value = "0.5";
				return true;
			}

			// Non-push close effects, for example gx_none, leave value at "0.1" and return false.
			value = "0.1";
			return false;
		}

		public string[] GetDependencies() { return m_dependencies; }
	}

		#endregion

		#region Class FormClassThemeStylebackground_attachment__Resolver

	/// <summary>
	/// Values-only resolver: it has no default, so nothing is filled in unless a value is chosen.
	/// </summary>
	internal sealed class FormClassThemeStylebackground_attachmentResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The leading empty entry lets the property be left blank; the same pattern is used by
		/// every CSS value list below.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
						new ValuesItem(@"", ""),
						new ValuesItem(@"scroll", "scroll"),
						new ValuesItem(@"fixed", "fixed")
				};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylebackground_position__Resolver

	/// <summary>
	/// Declares only GetDependencies and implements no value, default or validity interface, so it
	/// adds nothing beyond the shared base. The border, box-shadow part, margin side, padding side
	/// and position-offset resolvers below follow the same shape.
	/// </summary>
	internal sealed class FormClassThemeStylebackground_positionResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylebackground_repeat__Resolver

	internal sealed class FormClassThemeStylebackground_repeatResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Five choices: blank, followed by the four repeat keywords.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
						new ValuesItem(@"", ""),
						new ValuesItem(@"repeat", "repeat"),
						new ValuesItem(@"repeat-x", "repeat-x"),
						new ValuesItem(@"repeat-y", "repeat-y"),
						new ValuesItem(@"no-repeat", "no-repeat")
				};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleborder_bottom__Resolver

	/// <summary>
	/// Border sides get no value list or default here, so any text is accepted as far as this
	/// resolver is concerned.
	/// </summary>
	internal sealed class FormClassThemeStyleborder_bottomResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleborder_left__Resolver

	internal sealed class FormClassThemeStyleborder_leftResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleborder_right__Resolver

	internal sealed class FormClassThemeStyleborder_rightResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleborder_top__Resolver

	internal sealed class FormClassThemeStyleborder_topResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylebottom__Resolver

	internal sealed class FormClassThemeStylebottomResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylebox_sizing__Resolver

	/// <summary>
	/// Blank, inherit and the two box models, with no default chosen.
	/// </summary>
	internal sealed class FormClassThemeStylebox_sizingResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] {
						new ValuesItem(@"", ""),
						new ValuesItem(@"inherit", "inherit"),
						new ValuesItem(@"border-box", "border-box"),
						new ValuesItem(@"content-box", "content-box")
				};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylebox_shadow__Resolver

	/// <summary>
	/// Box shadow is a plain entry; its parts below (offsets, blur, spread, color, inset) each have
	/// their own resolver.
	/// </summary>
	internal sealed class FormClassThemeStylebox_shadowResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleh_boxshadow__Resolver

	internal sealed class FormClassThemeStyleh_boxshadowResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylev_boxshadow__Resolver

	internal sealed class FormClassThemeStylev_boxshadowResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleboxblur__Resolver

	internal sealed class FormClassThemeStyleboxblurResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleboxspread__Resolver

	internal sealed class FormClassThemeStyleboxspreadResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleboxshadow_color__Resolver

	internal sealed class FormClassThemeStyleboxshadow_colorResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleboxshadow_inset__Resolver

	internal sealed class FormClassThemeStyleboxshadow_insetResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Only two choices, blank or inset, so the list acts as an on/off switch for the keyword.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
						new ValuesItem(@"", ""),
						new ValuesItem(@"inset", "inset")
				};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleclear__Resolver

	internal sealed class FormClassThemeStyleclearResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Four clear keywords after the blank entry; float below uses the same set without "both".
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
						new ValuesItem(@"", ""),
						new ValuesItem(@"none", "none"),
						new ValuesItem(@"left", "left"),
						new ValuesItem(@"right", "right"),
						new ValuesItem(@"both", "both")
				};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylefloat___Resolver

	internal sealed class FormClassThemeStylefloatResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] {
						new ValuesItem(@"", ""),
						new ValuesItem(@"none", "none"),
						new ValuesItem(@"left", "left"),
						new ValuesItem(@"right", "right")
				};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleime_mode__Resolver

	/// <summary>
	/// Five choices for ime_mode, again with a blank first so no mode need be set.
	/// </summary>
	internal sealed class FormClassThemeStyleime_modeResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] {
						new ValuesItem(@"", ""),
						new ValuesItem(@"auto", "auto"),
						new ValuesItem(@"active", "active"),
						new ValuesItem(@"inactive", "inactive"),
						new ValuesItem(@"disabled", "disabled")
				};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleleft__Resolver

	internal sealed class FormClassThemeStyleleftResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylemargin__Resolver

	/// <summary>
	/// Groups the four margin sides; the list has four names and the order top, left, bottom, right
	/// is kept as written.
	/// </summary>
	internal sealed class FormClassThemeStylemarginResolver : FormClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Side resolvers listed here return null from their own GetDependencies, so the link runs
		/// only from the composite to its sides.
		/// </summary>
		static readonly string[] m_dependencies = new string[] {
						"margin_top",
						"margin_left",
						"margin_bottom",
						"margin_right"
				};

		public string[] GetDependencies() { return m_dependencies; }
	}

		#endregion

		#region Class FormClassThemeStylemargin_bottom__Resolver

	internal sealed class FormClassThemeStylemargin_bottomResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylemargin_left__Resolver

	internal sealed class FormClassThemeStylemargin_leftResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylemargin_right__Resolver

	internal sealed class FormClassThemeStylemargin_rightResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylemargin_top__Resolver

	internal sealed class FormClassThemeStylemargin_topResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleoverflow__Resolver

	internal sealed class FormClassThemeStyleoverflowResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Blank followed by four overflow keywords.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
						new ValuesItem(@"", ""),
						new ValuesItem(@"visible", "visible"),
						new ValuesItem(@"hidden", "hidden"),
						new ValuesItem(@"scroll", "scroll"),
						new ValuesItem(@"auto", "auto")
				};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylepadding__Resolver

	/// <summary>
	/// Padding composite; unlike margin, its list has five entries and includes "padding" itself
	/// alongside the four sides.
	/// </summary>
	internal sealed class FormClassThemeStylepaddingResolver : FormClassThemeStyleResourceResolverBase
	{
		static readonly string[] m_dependencies = new string[] {
						"padding",
						"padding_top",
						"padding_left",
						"padding_right",
						"padding_bottom"
				};

		public string[] GetDependencies() { return m_dependencies; }
	}

		#endregion

		#region Class FormClassThemeStylepadding_bottom__Resolver

	internal sealed class FormClassThemeStylepadding_bottomResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylepadding_left__Resolver

	internal sealed class FormClassThemeStylepadding_leftResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylepadding_right__Resolver

	internal sealed class FormClassThemeStylepadding_rightResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylepadding_top__Resolver

	internal sealed class FormClassThemeStylepadding_topResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleposition__Resolver

	internal sealed class FormClassThemeStylepositionResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Six choices for position; the offset resolvers for top, right, bottom and left have no
		/// list, so offsets stay free text.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
						new ValuesItem(@"", ""),
						new ValuesItem(@"static", "static"),
						new ValuesItem(@"relative", "relative"),
						new ValuesItem(@"absolute", "absolute"),
						new ValuesItem(@"fixed", "fixed"),
						new ValuesItem(@"inherit", "inherit")
				};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyleright__Resolver

	internal sealed class FormClassThemeStylerightResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyletop__Resolver

	internal sealed class FormClassThemeStyletopResolver : FormClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStylevisibility__Resolver

	internal sealed class FormClassThemeStylevisibilityResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Visibility keywords in list order: blank, inherit, visible, hidden, collapse.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
						new ValuesItem(@"", ""),
						new ValuesItem(@"inherit", "inherit"),
						new ValuesItem(@"visible", "visible"),
						new ValuesItem(@"hidden", "hidden"),
						new ValuesItem(@"collapse", "collapse")
				};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}

		#endregion

		#region Class FormClassThemeStyledisplay__Resolver

	/// <summary>
	/// The largest fixed list in this file, with no default and no dependencies.
	/// </summary>
	internal sealed class FormClassThemeStyledisplayResolver : FormClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Eighteen entries, blank first and none last; GetValues returns them in this order, so
		/// the order here is the order of the choices.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
						new ValuesItem(@"", ""),
						new ValuesItem(@"block", "block"),
						new ValuesItem(@"inline", "inline"),
						new ValuesItem(@"list-item", "list-item"),
						new ValuesItem(@"inherit", "inherit"),
						new ValuesItem(@"inline-block", "inline-block"),
						new ValuesItem(@"run-in", "run-in"),
						new ValuesItem(@"table", "table"),
						new ValuesItem(@"inline-table", "inline-table"),
						new ValuesItem(@"table-caption", "table-caption"),
						new ValuesItem(@"table-cell", "table-cell"),
						new ValuesItem(@"table-column", "table-column"),
						new ValuesItem(@"table-row", "table-row"),
						new ValuesItem(@"table-row-group", "table-row-group"),
						new ValuesItem(@"table-column-group", "table-column-group"),
						new ValuesItem(@"table-footer-group", "table-footer-group"),
						new ValuesItem(@"table-header-group", "table-header-group"),
						new ValuesItem(@"none", "none")
				};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}

		#endregion

#endregion

}
