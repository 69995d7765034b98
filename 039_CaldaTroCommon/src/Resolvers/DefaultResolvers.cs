/*
 * Default resolvers for control theme classes, multiline detection and contextual titles.
 * ControlClassDefaultResolver gives table rows, columns and cells an empty class list. Other
 * controls inherit a theme class from a control parent, evaluated with the owner's theme in
 * context, or else fall back to their BaseClass, mapped to the theme's predefined style of the
 * same name when one exists. The other resolvers derive values from a single model lookup, from
 * the GxHeight unit and font size, or from the last words of the horizontal description.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Text.RegularExpressions;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics.Instrumentation;
using Jalnora.Common.Diagnostics.PerformanceLogging;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Drawing;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using Attribute = CaldaTro.Common.Objects.Attribute;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Objects.Themes;
using System.Linq;
using System.Diagnostics;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Parts.WebForm;

namespace CaldaTro.Common.Resolvers
{
	public class ControlClassDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;

			PropertiesObject po = ((PropertyManager)properties).PropertiesObject;
			if (po != null)
			{
				var objClass = po.PropDefinitionCollection.ObjClass;
				// Table rows, columns and cells always get an empty class list, with no parent or
				// theme lookup.
				if (objClass == "HTMLTBLROW" ||
					objClass == "HTMLTBLCOL" ||
					objClass == "HTMLTBLCELL")
				{
					value = new ThemeClassReferenceList();
					return true;
				}
			}

			// The theme of the owning KB object is read once and reused. It scopes the parent
			// lookup and selects the predefined style.
			var test = Helpers.KBObjectHelper.GetFromObject(properties);
			KBObjectReference themeKey=null;
			if(test!=null)
				themeKey=test.GetPropertyValue<KBObjectReference>("Theme");
			var parent = ControlParentResolver.Instance.GetParent(properties, "ATTThemeClass");
			if (parent != null)
			{
				// Inside this scope, the parent's ATTThemeClass is evaluated with the owner's
				// theme as contextual theme; disposing the scope at the end of the using block
				// ends it. A null result falls through to the BaseClass route.
				using (new ResolverHelper.ContextualPropertyDefinition(parent as PropertiesObject, ResolverHelper.CONTEXTUAL_THEME, themeKey))
				{
					value = PropertyAccessor.GetValue(parent, "ATTThemeClass");
					if (value != null) return true;	
				}
			}

			KBModel model = PropertyContextHelper.GetModel(properties);
			if (model != null)
			{
				// If a base class is defined, the control's class is derived from it.
				ThemeClassReferenceList baseClass;
				baseClass = properties.GetPropertyValue<ThemeClassReferenceList>("BaseClass");
				if (baseClass != null)
				{
					// Get the ThemeClass that is defined in the control's BaseClass Property.
					var tClass = baseClass.GetThemeClasses(model).FirstOrDefault();
					if (tClass != null)
					{
						//Use the ThemeClass (just retrieved) name to get the appropiate globally defined class predefined in the Theme.
						string predefName = tClass.Name;
						if (themeKey != null)
						{
							Theme theme = themeKey.GetKBObject(model) as Theme;
							if (theme != null)
							{
								ThemeClassReferenceList predefList;
								// On a hit, the whole predefined list replaces BaseClass. On a
								// miss, a trace message is written and the original BaseClass is
								// kept.
								if(theme.ThemeStyles.PredefinedStyles.TryGetValue(predefName, out predefList))
									baseClass = predefList;
								else
									Trace.WriteLine(Messages.FormatThemePredefinedClassNotFound(theme.GetFullName(), predefName));
							}
						}
					}

					// Returns the BaseClass list, or the predefined list substituted for it, even
					// when no theme class could be resolved from it.
					value = baseClass;
					return true;
				}
			}
			// Reached when there is no model or no BaseClass value.
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}

	/// <summary>
	/// Defaults to a reference to the theme class named "ApplicationBars" in the owner's model. It
	/// reports no default when the bag is not a PropertyManager, or when the owner, the model or
	/// that class is missing.
	/// </summary>
	public class ApplicationBarsClassDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;

			if (properties is PropertyManager)
			{
				PropertiesObject po = ((PropertyManager)properties).PropertiesObject;

				if (po != null)
				{
					KBModel model = PropertyContextHelper.GetModel(po);
					if (model != null)
					{
						ThemeClass tClass = ThemeClass.Get(model, "ApplicationBars");
						if (tClass != null)
						{
							value = new ApplicationBarsThemeClassReference(tClass);
							return true;
						}
					}
				}
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
namespace CaldaTro.Common.Resolvers.Default
{
	using System;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Text.RegularExpressions;

	using Jalnora.Architecture.Common.Collections;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Common.Diagnostics.Instrumentation;
	using Jalnora.Common.Diagnostics.PerformanceLogging;
	using Jalnora.Common.Helpers;
	using Jalnora.Common.Helpers.Drawing;
	using Jalnora.Common.Properties;
	using CaldaTro.Common.CustomTypes;
	using CaldaTro.Common.Helpers;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Resources;

	using Attribute = CaldaTro.Common.Objects.Attribute;
	using Jalnora.Common.Framework.Commands;

	/// <summary>
	/// Decides whether a control is multiline from the number and unit in GxHeight. It returns true
	/// on every path, with false as the fallback value.
	/// </summary>
	public class IsMultilineDefaultResolver : IDefaultResolver
	{
        #region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			var height = properties.GetPropertyValue<string>("GxHeight");

			// Example: "40px" splits into 40 and "px". A plain number has no unit to match, so it
			// splits into digits and falls to false.
			var match = Regex.Match(height, "(\\d+)(\\w+)");
			int heightValue;
			if (match.Success && int.TryParse(match.Groups[1].Value, out heightValue))
			{
				switch (match.Groups[2].Value)
				{
					case "row":
						// Example: "3row" gives true and "1row" gives false.
						value = heightValue > 1;
						return true;
					case "px":
						var font = properties.GetPropertyValue<Font>("Font");
						if (font != null)
						{
							var borderValue = properties.GetPropertyValue<string>("Border");
							int borderSize;
							if (borderValue != null && Int32.TryParse(borderValue, out borderSize))
							{
								// Example: a height of 40px, a border of 1 and a font line spacing
								// of 13 gives 39 >= 26, which is true. Multiline means room for at
								// least two lines of text after the border is removed.
								value = heightValue - borderSize >= font.GetHeight() * 2;
								return true;
							}
						}
						break;
				}
			}
			// Unknown units, an unparsable height, or a missing font or border all end up here as
			// false.
			value = false;
			return true;
		}

        public string[] GetDependencies()
        {
            return new string[] { "GxHeight" };
        }

        #endregion
	}
}

namespace CaldaTro.Common.Resolvers
{
    /// <summary>
    /// Derives a short title from HORIZONTAL_DESCRIPTION, after Format.GetDescription, by keeping
    /// at most its last two space-separated words. It returns an empty string when the description
    /// is null, and true on every path.
    /// </summary>
    public class ContextualTitleDefaultResolver : IDefaultResolver
    {
		private string[] m_dependencies = new string[] { "HORIZONTAL_DESCRIPTION" };

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = "";

			string horizontalDescripion = properties.GetPropertyValue<string>("HORIZONTAL_DESCRIPTION");
			if (horizontalDescripion != null)
			{
				horizontalDescripion = Jalnora.Common.Helpers.Strings.Format.GetDescription(horizontalDescripion);

				string[] words = horizontalDescripion.ToString().Split(' ');
				// Example: "Name" stays "Name", "Customer Name" gives "Name", and "Customer First
				// Name" gives "First Name".
				if (words.Length == 1)
				{
					value = horizontalDescripion.ToString();
				}
				else if (words.Length == 2)
				{
					value = words[1];
				}
				else
				{
					// Joins the final two words starting at index Length - 2.
					value = string.Join(" ", words, words.Length - 2, 2);
				}
			}

            return true;
        }
		#region IDefaultResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
