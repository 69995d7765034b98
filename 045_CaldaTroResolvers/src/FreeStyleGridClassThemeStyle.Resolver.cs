/*
 * Defines one resolver class per grid theme style property, each a sealed subclass of a shared
 * resource resolver base. Every class hides the base's GetDependencies with a method of its own.
 * All of them return null from it except the lines_font resolver, which returns a one-entry static
 * array. Classes for keyword-valued properties also implement IValuesResolver over a fixed static
 * table of ValuesItem pairs; each table starts with an empty pair, and every pair repeats one
 * string in both slots. Name and value lookups hand that table to the base's GetValue and GetName
 * helpers, and because methods are hidden with new rather than overridden, which version runs
 * depends on the static type of the caller's reference.
 */
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for the overall radius; it adds no value table, so everything except
	/// GetDependencies comes from the base class.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStyleborder_radiusResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Declared with new, so this hides rather than overrides the base method: a call made
		/// through a FreeStyleGridClassThemeStyleResourceResolverBase reference does not reach it,
		/// only a call on this type does. It returns null rather than an empty array, so a caller
		/// that loops over the result must test for null first, since a foreach over null throws.
		/// </summary>
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// First of four per-corner resolvers that follow the overall radius resolver's shape: no value
	/// table and a null dependency list.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStyleborder_top_left_radiusResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStyleborder_top_right_radiusResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStyleborder_bottom_right_radiusResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Last corner resolver; it has the same shape as the other three, so a change to one corner is
	/// not mirrored in the others unless each class is edited.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStyleborder_bottom_left_radiusResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}


	/// <summary>
	/// The only resolver in this namespace block whose GetDependencies yields a non-null list.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStylelines_fontResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Static, so every instance shares this one array. It holds the single name "lines_font",
		/// which is the same text that follows ThemeStyle in this class's name.
		/// </summary>
		private static string[] m_dependencies = new string[] { "lines_font" };
		
		/// <summary>
		/// Returns the shared array itself on each call, so any change to its contents would be
		/// seen by every instance and every later caller.
		/// </summary>
		public new string[] GetDependencies ()
		{
			return m_dependencies;
		}
		
	}

	/// <summary>
	/// Family and size get no value table, unlike the style, variant and weight resolvers that
	/// follow, so this class does not limit them to a list.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStylelines_font_familyResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStylelines_font_sizeResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Adds IValuesResolver to the base, giving the property a closed list of keyword choices.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStylelines_font_styleResolver : FreeStyleGridClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// GetValues yields these pairs in this order: the empty pair first, then normal, italic
		/// and oblique. Each pair passes the same string twice, so "oblique", for example, stands
		/// on both sides of its entry.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
		{
			new Jalnora.Common.Properties.ValuesItem("", ""),
			new Jalnora.Common.Properties.ValuesItem("normal", "normal"),
			new Jalnora.Common.Properties.ValuesItem("italic", "italic"),
			new Jalnora.Common.Properties.ValuesItem("oblique", "oblique")
		};

		/// <summary>
		/// Ignores propertyBag, so the list is the same whatever the bag holds, and every call
		/// returns this same static array.
		/// </summary>
		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Delegates to the base's GetValue with this class's table; how a name is matched, and
		/// what an unlisted name yields, is decided there.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		/// <summary>
		/// The reverse of GetValueFromName, again through a base helper with the same table.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// A constant false, the same answer every IValuesResolver class here gives.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		/// <summary>
		/// Null, unlike the lines_font resolver, even though both belong to the lines font group.
		/// </summary>
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Same IValuesResolver pattern as the style resolver, with a shorter table.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStylelines_font_variantResolver : FreeStyleGridClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// Three entries: the blank pair plus normal and small-caps.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
		{
			new Jalnora.Common.Properties.ValuesItem("", ""),
			new Jalnora.Common.Properties.ValuesItem("normal", "normal"),
			new Jalnora.Common.Properties.ValuesItem("small-caps", "small-caps")
		};

		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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

		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStylelines_font_weightResolver : FreeStyleGridClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// The numeric weights 100 through 900 are stored as strings, not numbers, so both slots of
		/// the "700" entry hold the string "700". After the blank pair come four keywords and then
		/// nine numeric steps.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
		{
			new Jalnora.Common.Properties.ValuesItem("", ""),
			new Jalnora.Common.Properties.ValuesItem("normal", "normal"),
			new Jalnora.Common.Properties.ValuesItem("bold", "bold"),
			new Jalnora.Common.Properties.ValuesItem("bolder", "bolder"),
			new Jalnora.Common.Properties.ValuesItem("lighter", "lighter"),
			new Jalnora.Common.Properties.ValuesItem("100", "100"),
			new Jalnora.Common.Properties.ValuesItem("200", "200"),
			new Jalnora.Common.Properties.ValuesItem("300", "300"),
			new Jalnora.Common.Properties.ValuesItem("400", "400"),
			new Jalnora.Common.Properties.ValuesItem("500", "500"),
			new Jalnora.Common.Properties.ValuesItem("600", "600"),
			new Jalnora.Common.Properties.ValuesItem("700", "700"),
			new Jalnora.Common.Properties.ValuesItem("800", "800"),
			new Jalnora.Common.Properties.ValuesItem("900", "900")
		};

		/// <summary>
		/// The propertyBag argument is unused, so a list built from the result is identical for
		/// every bag.
		/// </summary>
		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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

		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStylelines_text_decorationResolver : FreeStyleGridClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// Each keyword is a single entry; combinations such as underline together with overline
		/// have no entry of their own.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
		{
			new Jalnora.Common.Properties.ValuesItem("", ""),
			new Jalnora.Common.Properties.ValuesItem("none", "none"),
			new Jalnora.Common.Properties.ValuesItem("underline", "underline"),
			new Jalnora.Common.Properties.ValuesItem("overline", "overline"),
			new Jalnora.Common.Properties.ValuesItem("line-through", "line-through"),
			new Jalnora.Common.Properties.ValuesItem("blink", "blink")
		};

		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			// Only names in the table above can be matched here, and the lookup itself is done by
			// the base helper.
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

		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Plain resolver for the lines background: no value table and no dependencies.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStylelines_background_colorResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// The linesEven background resolver stands beside the lines background one. Neither lists
	/// dependencies, so nothing in this class links the two.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStylelinesEven_background_colorResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// The lines text resolver follows the same plain pattern as the two background resolvers.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStylelines_colorResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Height, and the max and min height resolvers below, carry no value table, so their values
	/// are not limited to a list in this class.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStyleheightResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStylemax_heightResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStylemin_heightResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Width and its max and min variants mirror the height group exactly: null dependencies and no
	/// table.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStylewidthResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStylemax_widthResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStylemin_widthResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStylecursorResolver : FreeStyleGridClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// The largest table in this block. Like the others it begins with the empty pair, and it
		/// holds "hand" as its last entry, after keywords such as pointer and the resize
		/// directions.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
		{
			new Jalnora.Common.Properties.ValuesItem("", ""),
			new Jalnora.Common.Properties.ValuesItem("auto", "auto"),
			new Jalnora.Common.Properties.ValuesItem("default", "default"),
			new Jalnora.Common.Properties.ValuesItem("none", "none"),
			new Jalnora.Common.Properties.ValuesItem("context-menu", "context-menu"),
			new Jalnora.Common.Properties.ValuesItem("help", "help"),
			new Jalnora.Common.Properties.ValuesItem("pointer", "pointer"),
			new Jalnora.Common.Properties.ValuesItem("progress", "progress"),
			new Jalnora.Common.Properties.ValuesItem("wait", "wait"),
			new Jalnora.Common.Properties.ValuesItem("cell", "cell"),
			new Jalnora.Common.Properties.ValuesItem("crosshair", "crosshair"),
			new Jalnora.Common.Properties.ValuesItem("text", "text"),
			new Jalnora.Common.Properties.ValuesItem("vertical-text", "vertical-text"),
			new Jalnora.Common.Properties.ValuesItem("alias", "alias"),
			new Jalnora.Common.Properties.ValuesItem("copy", "copy"),
			new Jalnora.Common.Properties.ValuesItem("move", "move"),
			new Jalnora.Common.Properties.ValuesItem("no-drop", "no-drop"),
			new Jalnora.Common.Properties.ValuesItem("not-allowed", "not-allowed"),
			new Jalnora.Common.Properties.ValuesItem("e-resize", "e-resize"),
			new Jalnora.Common.Properties.ValuesItem("n-resize", "n-resize"),
			new Jalnora.Common.Properties.ValuesItem("ne-resize", "ne-resize"),
			new Jalnora.Common.Properties.ValuesItem("nw-resize", "nw-resize"),
			new Jalnora.Common.Properties.ValuesItem("s-resize", "s-resize"),
			new Jalnora.Common.Properties.ValuesItem("se-resize", "se-resize"),
			new Jalnora.Common.Properties.ValuesItem("sw-resize", "sw-resize"),
			new Jalnora.Common.Properties.ValuesItem("w-resize", "w-resize"),
			new Jalnora.Common.Properties.ValuesItem("ew-resize", "ew-resize"),
			new Jalnora.Common.Properties.ValuesItem("ns-resize", "ns-resize"),
			new Jalnora.Common.Properties.ValuesItem("nesw-resize", "nesw-resize"),
			new Jalnora.Common.Properties.ValuesItem("nwse-resize", "nwse-resize"),
			new Jalnora.Common.Properties.ValuesItem("col-resize", "col-resize"),
			new Jalnora.Common.Properties.ValuesItem("row-resize", "row-resize"),
			new Jalnora.Common.Properties.ValuesItem("all-scroll", "all-scroll"),
			new Jalnora.Common.Properties.ValuesItem("hand", "hand")
		};

		/// <summary>
		/// Returns the whole table on every call, so a caller showing these choices receives all
		/// entries, the blank one first.
		/// </summary>
		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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

		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Letter spacing gets no table, unlike text_align just below.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStyleletter_spacingResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStyletext_alignResolver : FreeStyleGridClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// Four alignments follow the blank entry, and that blank pair is the first item any list
		/// built from GetValues shows.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
		{
			new Jalnora.Common.Properties.ValuesItem("", ""),
			new Jalnora.Common.Properties.ValuesItem("left", "left"),
			new Jalnora.Common.Properties.ValuesItem("right", "right"),
			new Jalnora.Common.Properties.ValuesItem("center", "center"),
			new Jalnora.Common.Properties.ValuesItem("justify", "justify")
		};

		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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

		/// <summary>
		/// Same constant false as the other keyword resolvers here.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Text indent is a plain resolver between two keyword ones.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStyletext_indentResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStyletext_transformResolver : FreeStyleGridClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// After the blank entry come none and the three case transforms, each with its name equal
		/// to its value.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
		{
			new Jalnora.Common.Properties.ValuesItem("", ""),
			new Jalnora.Common.Properties.ValuesItem("none", "none"),
			new Jalnora.Common.Properties.ValuesItem("capitalize", "capitalize"),
			new Jalnora.Common.Properties.ValuesItem("uppercase", "uppercase"),
			new Jalnora.Common.Properties.ValuesItem("lowercase", "lowercase")
		};

		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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

		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStylevertical_alignResolver : FreeStyleGridClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// Nine entries counting the blank one, running from baseline through text-bottom in the
		/// order GetValues returns them.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
		{
			new Jalnora.Common.Properties.ValuesItem("", ""),
			new Jalnora.Common.Properties.ValuesItem("baseline", "baseline"),
			new Jalnora.Common.Properties.ValuesItem("sub", "sub"),
			new Jalnora.Common.Properties.ValuesItem("super", "super"),
			new Jalnora.Common.Properties.ValuesItem("top", "top"),
			new Jalnora.Common.Properties.ValuesItem("text-top", "text-top"),
			new Jalnora.Common.Properties.ValuesItem("middle", "middle"),
			new Jalnora.Common.Properties.ValuesItem("bottom", "bottom"),
			new Jalnora.Common.Properties.ValuesItem("text-bottom", "text-bottom")
		};

		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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

		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Word spacing, like letter spacing, has no value table.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStyleword_spacingResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStyletext_overflowResolver : FreeStyleGridClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// The shortest keyword table here besides the variant one: blank, clip and ellipsis.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
		{
			new Jalnora.Common.Properties.ValuesItem("", ""),
			new Jalnora.Common.Properties.ValuesItem("clip", "clip"),
			new Jalnora.Common.Properties.ValuesItem("ellipsis", "ellipsis")
		};

		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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

		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// The text_shadow resolver sits beside separate resolvers for h_shadow, v_shadow, blur and
	/// shadow_color. Each of the five returns null from GetDependencies, so none of them names the
	/// others there.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStyletext_shadowResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStyleh_shadowResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStylev_shadowResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class FreeStyleGridClassThemeStyleblurResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Last of the shadow group, with the same null dependency list as the rest.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStyleshadow_colorResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// The final resolver has no value table and returns null from GetDependencies, like the other
	/// plain resolvers.
	/// </summary>
	internal sealed class FreeStyleGridClassThemeStylecustomCssPropertiesResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}
	
}
