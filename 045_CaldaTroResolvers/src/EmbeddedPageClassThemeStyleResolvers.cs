/*
 * Declares one resolver class for each style property of an embedded page class theme style, all
 * inheriting resource lookup from EmbeddedPageClassThemeStyleResourceResolverBase. Free-text
 * properties such as borders, offsets, shadows, margins and paddings add only GetDependencies.
 * Keyword properties also implement IValuesResolver over a static table of ValuesItem pairs whose
 * first entry is blank, and they hand name and value conversion to the inherited GetValue and
 * GetName helpers. The margin and padding shorthand resolvers are the only ones that return
 * dependency names; all others return null.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework.Entities;
using System.Collections.Generic;
using Jalnora.Common.Helpers.UITypeEditors;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Framework.Dependencies;
using Jalnora.Architecture.Common.Intelligence;
using Jalnora.Common.Helpers.Controls;
using System.Drawing.Design;
using System.Resources;
using Jalnora.Common.Framework.Model;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Like the other plain resolvers in this file, this class only adds GetDependencies returning
	/// null, so it brings no value list and names no dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleborder_bottomResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		/// <summary>
		/// Returning null rather than an empty array is the pattern every dependency-free resolver
		/// in this file follows.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// The four border sides are four separate classes with identical bodies, so a change meant for
	/// all sides has to be made in each one.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleborder_leftResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStyleborder_rightResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStyleborder_topResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// The bottom, left, right and top offset resolvers follow the same null-dependency pattern.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylebottomResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// A keyword resolver whose table holds four items: the blank entry, inherit, border-box and
	/// content-box.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylebox_sizingResolver : EmbeddedPageClassThemeStyleResourceResolverBase , IValuesResolver
	{
		#region Values
		/// <summary>
		/// Items for resolver
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("",String.Empty),
			new ValuesItem("inherit","inherit"),
			new ValuesItem("border-box","border-box"),
			new ValuesItem("content-box","content-box"),
        };
		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Ignores the property bag and returns the static array itself, so every caller sees the
		/// same four items in this order and must not change them.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Looks the name up in the table through the inherited GetValue. Both arguments of each
		/// entry are the same string, so a listed name such as "border-box" comes back as the same
		/// text.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		/// <summary>
		/// The inverse lookup, through GetName over the same table.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Returns false, as every keyword resolver in this file does.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// box_shadow and its parts h_boxshadow, v_boxshadow, boxblur, boxspread and boxshadow_color
	/// are six separate free-text resolvers; among the shadow resolvers, only the inset one below
	/// has a value list.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylebox_shadowResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStyleh_boxshadowResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStylev_boxshadowResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStyleboxblurResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStyleboxspreadResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStyleboxshadow_colorResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Two entries only, the blank one and "inset", so inset is the only non-empty choice.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleboxshadow_insetResolver : EmbeddedPageClassThemeStyleResourceResolverBase , IValuesResolver
	{
		#region Values
		/// <summary>
		/// Items for resolver
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("",String.Empty),
			new ValuesItem("inset","inset"),
        };
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			// Conversion works as in the other keyword resolvers, but over this two-item table.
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

		#endregion
	}

	/// <summary>
	/// clear offers five entries. float, in the next class, shares none, left and right but has no
	/// "both".
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleclearResolver : EmbeddedPageClassThemeStyleResourceResolverBase , IValuesResolver
	{
		#region Values
		/// <summary>
		/// Items for resolver
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("",String.Empty),
			new ValuesItem("none","none"),
			new ValuesItem("left","left"),
			new ValuesItem("right","right"),
			new ValuesItem("both","both"),
        };
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			// A name missing from this table is handled by the inherited GetValue, not by this
			// class.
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

		#endregion
	}

	/// <summary>
	/// float has four entries counting the blank one.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylefloatResolver : EmbeddedPageClassThemeStyleResourceResolverBase , IValuesResolver
	{
		#region Values
		/// <summary>
		/// Items for resolver
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("",String.Empty),
			new ValuesItem("none","none"),
			new ValuesItem("left","left"),
			new ValuesItem("right","right"),
        };
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#endregion
	}

	/// <summary>
	/// ime_mode lists auto, active, inactive and disabled after the blank entry.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleime_modeResolver : EmbeddedPageClassThemeStyleResourceResolverBase, IValuesResolver
	{
		#region Values
		/// <summary>
		/// Items for resolver
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("",String.Empty),
			new ValuesItem("auto","auto"),
			new ValuesItem("active","active"),
			new ValuesItem("inactive","inactive"),
			new ValuesItem("disabled","disabled"),
        };
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The same shared array is returned whatever property bag is passed.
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

		#endregion
	}

	/// <summary>
	/// The left offset, a free-text resolver with no dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleleftResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// The shorthand margin resolver is the only margin class that names dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylemarginResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members
        /// <summary>
        /// Holds four side names in top, left, bottom, right order. The array is shared and
        /// returned as it is, so editing it affects every caller.
        /// </summary>
        private static readonly string[] m_dependencies = new string[] { "margin_top", "margin_left", "margin_bottom", "margin_right" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
        
		#endregion
	}

	/// <summary>
	/// The four margin side resolvers report no dependencies, so the link runs one way, from margin
	/// to its sides.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylemargin_bottomResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStylemargin_leftResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStylemargin_rightResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStylemargin_topResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// overflow holds five entries: blank, visible, hidden, scroll and auto.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyleoverflowResolver : EmbeddedPageClassThemeStyleResourceResolverBase , IValuesResolver
	{
		#region Values
		/// <summary>
		/// Items for resolver
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("",String.Empty),
			new ValuesItem("visible","visible"),
			new ValuesItem("hidden","hidden"),
			new ValuesItem("scroll","scroll"),
			new ValuesItem("auto","auto"),
        };
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			// Converts through GetValue over the five overflow entries.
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

		#endregion
	}

	/// <summary>
	/// padding follows the same shape as margin, but its array has five names.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylepaddingResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members
		/// <summary>
		/// Holds five names in this order: padding, then its top, left, right and bottom sides.
		/// </summary>
		private static readonly string[] m_dependencies = new string[]{ "padding", "padding_top", "padding_left", "padding_right", "padding_bottom" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
        
		#endregion
	}

	/// <summary>
	/// Like margin's sides, the padding side resolvers return null.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylepadding_bottomResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStylepadding_leftResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStylepadding_rightResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStylepadding_topResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// position has six entries, with inherit placed last after static, relative, absolute and
	/// fixed.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylepositionResolver : EmbeddedPageClassThemeStyleResourceResolverBase , IValuesResolver
	{
		#region Values
		/// <summary>
		/// Items for resolver
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("",String.Empty),
			new ValuesItem("static","static"),
			new ValuesItem("relative","relative"),
			new ValuesItem("absolute","absolute"),
			new ValuesItem("fixed","fixed"),
			new ValuesItem("inherit","inherit"),
        };
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#endregion
	}

	/// <summary>
	/// The right and top offsets, also plain resolvers without dependencies.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylerightResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EmbeddedPageClassThemeStyletopResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// visibility puts inherit right after the blank entry, then visible, hidden and collapse.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylevisibilityResolver : EmbeddedPageClassThemeStyleResourceResolverBase , IValuesResolver
	{
		#region Values
		/// <summary>
		/// Items for resolver
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("",String.Empty),
			new ValuesItem("inherit","inherit"),
			new ValuesItem("visible","visible"),
			new ValuesItem("hidden","hidden"),
			new ValuesItem("collapse","collapse"),
        };
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#endregion
	}

	/// <summary>
	/// display has the longest table in this file: eighteen entries counting the blank one, ending
	/// with none.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStyledisplayResolver : EmbeddedPageClassThemeStyleResourceResolverBase , IValuesResolver
	{
		#region Values
		/// <summary>
		/// Items for resolver
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("",String.Empty),
			new ValuesItem("block","block"),
			new ValuesItem("inline","inline"),
			new ValuesItem("list-item","list-item"),
			new ValuesItem("inherit","inherit"),
			new ValuesItem("inline-block","inline-block"),
			new ValuesItem("run-in","run-in"),
			new ValuesItem("table","table"),
			new ValuesItem("inline-table","inline-table"),
			new ValuesItem("table-caption","table-caption"),
			new ValuesItem("table-cell","table-cell"),
			new ValuesItem("table-column","table-column"),
			new ValuesItem("table-row","table-row"),
			new ValuesItem("table-row-group","table-row-group"),
			new ValuesItem("table-column-group","table-column-group"),
			new ValuesItem("table-footer-group","table-footer-group"),
			new ValuesItem("table-header-group","table-header-group"),
			new ValuesItem("none","none"),
        };
		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// The returned array keeps the order written above, starting with the blank entry.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#endregion
	}

	/// <summary>
	/// list_style_image is free text, while the position and type resolvers below are keyword
	/// lists.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylelist_style_imageResolver : EmbeddedPageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Three entries: blank, inside and outside.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylelist_style_positionResolver : EmbeddedPageClassThemeStyleResourceResolverBase , IValuesResolver
	{
		#region Values
		/// <summary>
		/// Items for resolver
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("",String.Empty),
			new ValuesItem("inside","inside"),
			new ValuesItem("outside","outside"),
        };
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#endregion
	}

	/// <summary>
	/// Nine entries: the blank one, none, disc, circle and square, then decimal, lower-roman,
	/// upper-roman and lower-alpha.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylelist_style_typeResolver : EmbeddedPageClassThemeStyleResourceResolverBase , IValuesResolver
	{
		#region Values
		/// <summary>
		/// Items for resolver
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("",String.Empty),
			new ValuesItem("none","none"),
			new ValuesItem("disc","disc"),
			new ValuesItem("circle","circle"),
			new ValuesItem("square","square"),
			new ValuesItem("decimal","decimal"),
			new ValuesItem("lower-roman","lower-roman"),
			new ValuesItem("upper-roman","upper-roman"),
			new ValuesItem("lower-alpha","lower-alpha"),
        };
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#endregion
	}

	/// <summary>
	/// The last keyword resolver in this file, with blank, normal, pre and nowrap.
	/// </summary>
	internal sealed class EmbeddedPageClassThemeStylewhite_spaceResolver : EmbeddedPageClassThemeStyleResourceResolverBase , IValuesResolver
	{
		#region Values
		/// <summary>
		/// Items for resolver
		/// </summary>
		static ValuesItem[] m_values =
		{
			new ValuesItem("",String.Empty),
			new ValuesItem("normal","normal"),
			new ValuesItem("pre","pre"),
			new ValuesItem("nowrap","nowrap"),
        };
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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
		/// As in every keyword resolver here, no dependency names are reported.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
