/*
 * Declares the resolvers for a group of tab class theme style properties: a few naming and flag
 * entries, then style properties whose names and value lists mostly match CSS properties. Every
 * resolver derives from TabClassThemeStyleResourceResolverBase, which hands all of them one
 * ResourceManager that is built on first request. Each class answers GetDependencies with either
 * null or a static array of other property names. Some resolvers also supply a default value, a
 * validity check, or a fixed list of allowed values whose lookups go through the ResolverBase
 * helpers GetValue and GetName. None of the classes declares an instance field, so all the data
 * they return lives in static fields.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Resources;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Common base for every resolver below; its only addition to ResolverBase is the resource
	/// lookup required by IResourceManagerResolver.
	/// </summary>
	internal class TabClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Creates the manager lazily on the first call and returns the same object afterwards. The
		/// assembly comes from the runtime type of the instance, not from this base class; the
		/// subclasses shown all sit in this same file, so whichever one calls first selects the
		/// same assembly.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}

		/// <summary>
		/// Static and declared on the base class, so one field is shared by all derived resolver
		/// types rather than one per subclass. Once assigned it is never reset or replaced.
		/// </summary>
		static ResourceManager m_ResourceManager;
	}

	/// <summary>
	/// Validates the theme style name and declares that it depends on the rename flag.
	/// </summary>
	internal sealed class TabClassThemeStyleThemeStyleNameResolver : TabClassThemeStyleResourceResolverBase, IValidResolver
	{
		/// <summary>
		/// Returns true only when both comparisons report non-equal (non-zero). For example, an
		/// empty string passes the first test but TypedCompare against "" returns zero, so the
		/// result is false.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The untyped comparison against null runs first; the typed comparison against the
			// empty string is reached only when the value is not reported equal to null.
			if (Compare(propertyBag, value, null) == 0)
				return false;
			if (TypedCompare(propertyBag, value, "") == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// This name matches the part of the CanRename resolver's class name between the
		/// TabClassThemeStyle prefix and the Resolver suffix, the same pattern the other dependency
		/// strings in this file follow.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };
	}

	/// <summary>
	/// Has no validity check, default or value list of its own; it only declares a dependency on
	/// the name property.
	/// </summary>
	internal sealed class TabClassThemeStyleThemeStyleDescriptionResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// One entry, so the description is tied to the name, which in turn depends on the rename
		/// flag, giving the chain description, name, CanRename.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ThemeStyleName" };
	}

	/// <summary>
	/// Supplies the default for the rename flag that the name resolver lists as its dependency, and
	/// declares no dependencies itself, which ends that chain.
	/// </summary>
	internal sealed class TabClassThemeStyleThemeStyleCanRenameResolver : TabClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		/// <summary>
		/// The default is a boxed bool true, so renaming starts enabled. The method returns true
		/// without reading the property bag; all three default resolvers in this file do the same.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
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
	/// Default for the responsive rule id is the empty string, meaning no rule is set until one is
	/// assigned.
	/// </summary>
	internal sealed class TabClassThemeStyleResponsiveRuleIdResolver : TabClassThemeStyleResourceResolverBase, IDefaultResolver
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
	/// Default for the external class flag is a boxed bool false.
	/// </summary>
	internal sealed class TabClassThemeStyleThemeStyleExternalClassResolver : TabClassThemeStyleResourceResolverBase, IDefaultResolver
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
	/// First of the list-backed resolvers; the others below repeat the same five members over their
	/// own static table.
	/// </summary>
	internal sealed class TabClassThemeStylebackground_attachmentResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Ignores the property bag, so the offered list never depends on other properties. Every
		/// call returns the same static array instance.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Delegates the lookup to the ResolverBase helper, passing this class's table so the base
		/// code needs no knowledge of the choices.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		/// <summary>
		/// Reverse of GetValueFromName, also through the shared helper over the same table.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// False means a single entry is chosen at a time; no list-backed resolver in this file
		/// supports combined values.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		/// <summary>
		/// Null rather than an empty array signals that there are no dependencies; callers must
		/// allow for it.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
				
		/// <summary>
		/// Each entry passes the same string as both arguments. The leading empty pair, present at
		/// the head of every table in this file, lets the property be left unset.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("", ""),
			new ValuesItem("scroll", "scroll"),
			new ValuesItem("fixed", "fixed"),
		};
	}

	/// <summary>
	/// Free-form properties such as this one only declare that they have no dependencies; no value
	/// list, default or validity check is given for them here.
	/// </summary>
	internal sealed class TabClassThemeStylebackground_colorResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylebackground_imageResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylebackground_positionResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Offers the four background repeat keywords plus the empty choice, five entries in total.
	/// </summary>
	internal sealed class TabClassThemeStylebackground_repeatResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
			return null;
		}
				
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("", ""),
			new ValuesItem("repeat", "repeat"),
			new ValuesItem("repeat-x", "repeat-x"),
			new ValuesItem("repeat-y", "repeat-y"),
			new ValuesItem("no-repeat", "no-repeat"),
		};
	}

	internal sealed class TabClassThemeStyleborder_bottomResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Unlike the per-side colour resolvers, which declare nothing, this one ties the shorthand
	/// colour to every side.
	/// </summary>
	internal sealed class TabClassThemeStyleborder_colorResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// The list holds the shorthand's own name followed by the four sides in the order top,
		/// right, bottom, left.
		/// </summary>
		private static string[] m_dependencies = new string[] { "border_color", "border_top_color", "border_right_color", "border_bottom_color", "border_left_color" };
	}

	internal sealed class TabClassThemeStyleborder_bottom_colorResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyleborder_left_colorResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyleborder_right_colorResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyleborder_top_colorResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyleborder_leftResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyleborder_rightResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Offers the CSS border line styles, nine keywords plus the empty choice.
	/// </summary>
	internal sealed class TabClassThemeStyleborder_styleResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
			return null;
		}
				
		/// <summary>
		/// The order of this table is the order the GetValues list presents.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("dotted", "dotted"),
			new ValuesItem("dashed", "dashed"),
			new ValuesItem("solid", "solid"),
			new ValuesItem("double", "double"),
			new ValuesItem("groove", "groove"),
			new ValuesItem("ridge", "ridge"),
			new ValuesItem("inset", "inset"),
			new ValuesItem("outset", "outset"),
		};
	}

	internal sealed class TabClassThemeStyleborder_topResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyleborder_widthResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// The general radius and the four corner radius resolvers that follow are declared
	/// independently; none of them names another as a dependency.
	/// </summary>
	internal sealed class TabClassThemeStyleborder_radiusResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyleborder_top_left_radiusResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyleborder_top_right_radiusResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyleborder_bottom_right_radiusResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyleborder_bottom_left_radiusResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylebottomResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Offers the box sizing keywords, three of them plus the empty choice.
	/// </summary>
	internal sealed class TabClassThemeStylebox_sizingResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
			return null;
		}
				
		/// <summary>
		/// Includes inherit alongside the two sizing models, so four entries in total.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("", ""),
			new ValuesItem("inherit", "inherit"),
			new ValuesItem("border-box", "border-box"),
			new ValuesItem("content-box", "content-box"),
		};
	}

	/// <summary>
	/// The shadow shorthand returns null, so no link is declared to the separate offset, blur,
	/// spread, colour and inset properties that follow.
	/// </summary>
	internal sealed class TabClassThemeStylebox_shadowResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyleh_boxshadowResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylev_boxshadowResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyleboxblurResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyleboxspreadResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyleboxshadow_colorResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Two-entry list: unset, or the single inset keyword.
	/// </summary>
	internal sealed class TabClassThemeStyleboxshadow_insetResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
			return null;
		}
				
		/// <summary>
		/// Picking the empty entry leaves the shadow without the inset keyword.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("", ""),
			new ValuesItem("inset", "inset"),
		};
	}

	/// <summary>
	/// Offers the clear keywords; its list is the float list plus both.
	/// </summary>
	internal sealed class TabClassThemeStyleclearResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
			return null;
		}
				
		/// <summary>
		/// Five entries, the empty choice first.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("left", "left"),
			new ValuesItem("right", "right"),
			new ValuesItem("both", "both"),
		};
	}

	/// <summary>
	/// Same shape as clear but without the both entry, since that keyword appears only in the clear
	/// table here.
	/// </summary>
	internal sealed class TabClassThemeStylefloatResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
			return null;
		}
				
		/// <summary>
		/// Four entries: empty, none, left, right.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("left", "left"),
			new ValuesItem("right", "right"),
		};
	}

	/// <summary>
	/// Offers the input method mode keywords, four of them plus the empty choice.
	/// </summary>
	internal sealed class TabClassThemeStyleime_modeResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
			return null;
		}
				
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("", ""),
			new ValuesItem("auto", "auto"),
			new ValuesItem("active", "active"),
			new ValuesItem("inactive", "inactive"),
			new ValuesItem("disabled", "disabled"),
		};
	}

	/// <summary>
	/// One of the offset properties (left, right, top, bottom), each of which declares no
	/// dependencies.
	/// </summary>
	internal sealed class TabClassThemeStyleleftResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Ties the margin shorthand to its four sides.
	/// </summary>
	internal sealed class TabClassThemeStylemarginResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Unlike the border colour and padding lists, this list names only the four sides and not
		/// the shorthand itself. The side order here is top, left, bottom, right.
		/// </summary>
		private static string[] m_dependencies = new string[] { "margin_top", "margin_left", "margin_bottom", "margin_right" };
	}

	internal sealed class TabClassThemeStylemargin_bottomResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylemargin_leftResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylemargin_rightResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylemargin_topResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Offers the overflow keywords, four of them plus the empty choice.
	/// </summary>
	internal sealed class TabClassThemeStyleoverflowResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
			return null;
		}
				
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("", ""),
			new ValuesItem("visible", "visible"),
			new ValuesItem("hidden", "hidden"),
			new ValuesItem("scroll", "scroll"),
			new ValuesItem("auto", "auto"),
		};
	}

	/// <summary>
	/// Ties the padding shorthand to itself and its four sides.
	/// </summary>
	internal sealed class TabClassThemeStylepaddingResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Five names: the shorthand first, then top, left, right, bottom.
		/// </summary>
		private static string[] m_dependencies = new string[] { "padding", "padding_top", "padding_left", "padding_right", "padding_bottom" };
	}

	internal sealed class TabClassThemeStylepadding_bottomResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylepadding_leftResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylepadding_rightResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylepadding_topResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Offers the positioning schemes plus inherit, six entries including the empty choice.
	/// </summary>
	internal sealed class TabClassThemeStylepositionResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
			return null;
		}
				
		/// <summary>
		/// Static and fixed are both listed as distinct values; the table imposes no ordering
		/// beyond presentation.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("", ""),
			new ValuesItem("static", "static"),
			new ValuesItem("relative", "relative"),
			new ValuesItem("absolute", "absolute"),
			new ValuesItem("fixed", "fixed"),
			new ValuesItem("inherit", "inherit"),
		};
	}

	/// <summary>
	/// Plain offset resolver with no list and no dependencies.
	/// </summary>
	internal sealed class TabClassThemeStylerightResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStyletopResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Stacking order is free-form here: no list, range or default is given.
	/// </summary>
	internal sealed class TabClassThemeStylez_indexResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Offers the visibility keywords, four of them plus the empty choice.
	/// </summary>
	internal sealed class TabClassThemeStylevisibilityResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
			return null;
		}
				
		/// <summary>
		/// Five entries, inherit listed before the three visibility states.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("", ""),
			new ValuesItem("inherit", "inherit"),
			new ValuesItem("visible", "visible"),
			new ValuesItem("hidden", "hidden"),
			new ValuesItem("collapse", "collapse"),
		};
	}

	/// <summary>
	/// Height, width and their min and max variants below are independent; none names another as a
	/// dependency.
	/// </summary>
	internal sealed class TabClassThemeStyleheightResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylemax_heightResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylemin_heightResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylewidthResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylemax_widthResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class TabClassThemeStylemin_widthResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Offers the display keywords, the largest table in this file at eighteen entries.
	/// </summary>
	internal sealed class TabClassThemeStyledisplayResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
			return null;
		}
				
		/// <summary>
		/// Entries run from the block and inline forms through the table family, with none placed
		/// last.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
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
			new ValuesItem("none", "none"),
		};
	}

	/// <summary>
	/// Plain resolver with no list and no dependencies.
	/// </summary>
	internal sealed class TabClassThemeStylelist_style_imageResolver : TabClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Offers the list marker positions: unset, inside or outside.
	/// </summary>
	internal sealed class TabClassThemeStylelist_style_positionResolver : TabClassThemeStyleResourceResolverBase, IValuesResolver
	{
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
			return null;
		}
				
		/// <summary>
		/// Three entries, the empty choice first as in every other table here.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("", ""),
			new ValuesItem("inside", "inside"),
			new ValuesItem("outside", "outside"),
		};
	}


}
