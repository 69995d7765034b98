/*
 * Turns a Theme's tree of styles into a flat list of CSS-like classes, each a selector name with
 * translated property name/value pairs. FromTheme walks the tree depth-first. For every style,
 * ProcessRelatedClasses first records extra selectors. ProcessStyleProperties then translates each
 * property through special cases, the exact-name table s_map or the ordered pattern rules in
 * s_rules, and recurses into child styles. A shared references dictionary collects, per class
 * name, extra selectors that must share its rules. FromTheme appends these to matching class names
 * only after the whole tree is walked, then drops classes left with no properties.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;

namespace CaldaTro.Common.Objects.Themes.Helpers
{
	/// <summary>
	/// Instances are built by FromTheme; the translation tables are static and the shown code only
	/// reads them.
	/// </summary>
	public class StyleMapper
	{
		#region Private Fields
		/// <summary>
		/// Property names that ProcessStyleProperties skips before any translation, so none of them
		/// reaches a class or the references dictionary. This includes names ending in
		/// ClassReference, such as RowTableClassReferenceEven.
		/// </summary>
		private static string[] s_excludedProps = new string[] { "ThemeStyleName", "ThemeStyleDescription", "ThemeStyleCanRename", 
            "ThemeStyleVisible", "ThemeElementEntityKey", "sd_row_horizontal_line_separator", "sd_grid_selection_style", "sd_padding", "sd_image_loading_indicator",
            "sd_row_horizontal_line_separator_table", "sd_enter_effect", "sd_close_effect", "ThemeTransformationReference", "ThemeAnimated", "title_image", 
            "sd_target_width", "sd_call_type", "sd_target_size", "sd_target_with", "sd_target_height", "sd_status-bar-color", "background_image_mode", "showHorizontalRules", "showVerticalRules",
            "VerticalAlignment", "HorizontalAlignment", "SDMotionEffectMaxHorizontalOffset", "SDMotionEffectMaxVerticalOffset", "RowTableClassReferenceEven", "RowTableClassReferenceOdd",
            "SDPageControllerBackgroundColor", "SDPageIndicatorSelectedColor", "SDPageIndicatorUnselectedColor" };

		/// <summary>
		/// Exact-name translators keyed by theme property name. Each returns zero or one CSS
		/// property, and an empty value yields an empty list. Example: sd_width with 50px becomes
		/// width: 50px. A null result, as from sd_margin, means nothing is added, and the callers
		/// in ProcessStyleProperties, SetPropertyToClass and AddPropertyToClass check for it.
		/// </summary>
		private static Dictionary<string, Func<string, string, IEnumerable<StyleMapperProperty>>> s_map = new Dictionary<string, Func<string, string, IEnumerable<StyleMapperProperty>>>
        {
            {"background_image", (propName, propValue)=>{ 
                                    return GetListWithOneProperty("background-image", propValue); } },

			{"highlighted_background_color", (propName, propValue)=>{ 
                                    return GetListWithOneProperty("background-color", propValue); } },

			{"highlighted_color", (propName, propValue)=>{ 
                                    return GetListWithOneProperty("color", propValue); } },

			{"sd_margin", (propName, propValue)=>{ return null; }},
			{"SDThemeLabelWidth", (propName, propValue)=>{ return GetListWithOneProperty("width", propValue); }},
			{"SDThemeLabelHorizontalAlignment", (propName, propValue)=>{ return GetListWithOneProperty("-ms-grid-column-align", GetAlign(propValue)); }},
			{"SDThemeLabelVerticalAlignment", (propName, propValue)=>{ return GetListWithOneProperty("-ms-grid-row-align", GetAlign(propValue)); }},
			{"sd_margin_bottom", (propName, propValue)=>{ return GetListWithOneProperty("padding-bottom", propValue); }},
			{"sd_margin_top", (propName, propValue)=>{ return GetListWithOneProperty("padding-top", propValue); }},
			{"sd_margin_left", (propName, propValue)=>{ return GetListWithOneProperty("padding-left", propValue); }},
			{"sd_margin_right", (propName, propValue)=>{ return GetListWithOneProperty("padding-right", propValue); }},
			{"background_color", (propName, propValue)=>{ return GetListWithOneProperty("background-color", propValue); }},

            { "background-repeat", (propName, propValue)=>{ return GetListWithOneProperty(propName, propValue); }},
            { "background-size", (propName, propValue)=>{ return GetListWithOneProperty(propName, propValue); }},

			{"sd_width", (propName, propValue)=>{ return GetListWithOneProperty("width", propValue); }},
			{"sd_height", (propName, propValue)=>{ return GetListWithOneProperty("height", propValue); }},
            {"overflow", (propName, propValue)=>{ return GetListWithOneProperty(propName, propValue); }}
        };

		/// <summary>
		/// Fallback translators for names absent from s_map, tried in list order with
		/// Regex.IsMatch. The first match wins and the loop stops, so the catch-all ".+" must stay
		/// last. Example: sd_text_color takes the first rule, Substring(3) drops the
		/// three-character prefix giving text_color, and underscores become dashes: text-color.
		/// </summary>
		private static List<KeyValuePair<string, Func<string, string, IEnumerable<StyleMapperProperty>>>> s_rules = 
			new List<KeyValuePair<string, Func<string, string, IEnumerable<StyleMapperProperty>>>>
		{
			new KeyValuePair<string, Func<string, string, IEnumerable<StyleMapperProperty>>>("sd_*", 
	        	(propName, propValue)=>{ return GetListWithOneProperty(propName.Substring(3).Replace("_", "-"), propValue); } ), // Todas las propiedades de estilos de social designer comienzan con "sd_"

			new KeyValuePair<string, Func<string, string, IEnumerable<StyleMapperProperty>>>(".+", //En cualquier otro caso. Controles
	        	(propName, propValue)=>
                		{ return (propName == "customCssProperties") ? 
                    			GetListWithOneProperty(null, propValue) : //Si es una propiedad CSS personalizada, copiar el valor textual
                    			GetListWithOneProperty(propName.Replace("_", "-"), propValue); } ) //Si no convertir _ en - para propiedades del estilo button_color
		};

		/// <summary>
		/// Control suffixes used to build hover, active and focus selectors for selection colours
		/// on non-Button styles; each entry adds one selector group, e.g. .MyStyle-Combo:hover.
		/// </summary>
		private static List<string> m_Controls = new List<string>
		{
			"Combo"
		};
		#endregion

		#region Public Propeties
		/// <summary>
		/// Filled in the order classes are first created; after FromTheme a name may hold several
		/// comma-separated selectors.
		/// </summary>
		public List<StyleMapperClass> Classes { get; set; }
		/// <summary>
		/// Copied from the theme name by FromTheme; the translation itself never reads it.
		/// </summary>
		public string Name { get; set; }
		#endregion

		#region Constructors
		public StyleMapper()
		{
			// Initialized here so the static builders can add classes without null checks.
			Classes = new List<StyleMapperClass>();
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns an empty list rather than null when val is null or empty, so callers can
		/// AddRange the result directly and no property is ever created with an empty value. A null
		/// name is allowed and is used for raw custom CSS text.
		/// </summary>
		public static List<StyleMapperProperty> GetListWithOneProperty(string name, string val)
		{
			var result = new List<StyleMapperProperty>();
			if (!string.IsNullOrEmpty(val))
			{
				result.Add(new StyleMapperProperty(name, val));
			}
			return result;
		}
		
		public static StyleMapper FromTheme(Theme theme)
		{
			var result = new StyleMapper();
			result.Name = theme.Name;

            Dictionary<string, string> references = new Dictionary<string, string>();
            // The style tree is walked first so every class and every recorded reference exists
            // before references are applied below.
            ExtractThemeStyles(theme, theme.ThemeStyles.Styles, result, references);

            // These fixed aliases are assigned after extraction, so they replace any selectors
            // recorded for the same keys during the walk rather than adding to them.
            references[".ApplicationTitle"] = ".pagetitle";
            references[".SectionTitle"] = ".sectiontitle";
            references[".PanoramaItem"] = ".panoramaitem";
            references[".ProgressRing"] = ".progressring:indeterminate";
            references[".AppBar"] = ".gxAppBar";

            int initialclassescount = result.Classes.Count;
            // Walks backwards so removing a class does not shift the indexes still to visit.
            // Example: class .Row with a recorded reference .Grid1-Row becomes ".Row, .Grid1-Row";
            // a class that only received empty values is dropped.
            for (int i = initialclassescount - 1; i >= 0; i--)
            {
                var cl = result.Classes[i];
                if (references.ContainsKey(cl.Name)) cl.Name = cl.Name + ", " + references[cl.Name];
                //Remove the classes that don't have any properties as they currently have implicit mapping in CSS.
                if (cl.Properties.Count == 0) result.Classes.Remove(cl);
			}

			return result;
		}

		/// <summary>
		/// Comparisons are exact and case-sensitive: Middle maps to center, but middle returns
		/// null.
		/// </summary>
		public static string GetAlign(string gxAlignValue)
		{
			if (gxAlignValue == "Middle" || gxAlignValue == "Center")
				return "center";
			if (gxAlignValue == "Bottom" || gxAlignValue == "Right")
				return "end";
			if (gxAlignValue == "Top" || gxAlignValue == "Left")
				return "start";
			return null;
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Mutual recursion with ProcessStyleProperties: this visits siblings, and each style's
		/// processing calls back here for its children, giving a depth-first, parent-before-child
		/// order.
		/// </summary>
		static void ExtractThemeStyles(Theme theme, ThemeStyleCollection styles, StyleMapper mapper, Dictionary<string, string> references)
		{
			foreach (ThemeStyle item in styles)
			{
				GetStyles(theme, item, mapper, references);
			}
		}

		/// <summary>
		/// Case-sensitive prefix test; every SDThemeLabel* property is routed to the -ThemeLabel
		/// subclass instead of the style's own class.
		/// </summary>
		private static bool IsLabelProperty(string propName)
		{
		    return propName.StartsWith("SDThemeLabel");
		}

		/// <summary>
		/// Replaces every occurrence of dip with px, e.g. 12dip becomes 12px; the property name is
		/// not consulted. Null or empty values are returned unchanged.
		/// </summary>
		private static string GetCssValue(string propName, string val)
		{
            if (string.IsNullOrEmpty(val)) return val;
            return val.Replace("dip", "px");
		}

		/// <summary>
		/// These two names go to pseudo-class selectors rather than to the style's base class.
		/// </summary>
		private static bool IsSelectionProperty(string propName)
		{
			return propName == "highlighted_background_color" || propName == "highlighted_color";
		}

		private static bool IsTableMarginProperty(string propName)
		{
			return propName == "sd_margin_bottom" || propName == "sd_margin_top" || propName == "sd_margin_left" || propName == "sd_margin_right";
		}

		private static void GetStyles(Theme theme, ThemeStyle style, StyleMapper mapper, Dictionary<string, string> references)
		{
			// Related selectors are recorded before the style's own properties; both feed the same
			// references dictionary that FromTheme applies at the end.
			ProcessRelatedClasses(theme, style, mapper, references);
			ProcessStyleProperties(GetCSSClassName(style), theme, style, mapper, references);
		}

		/// <summary>
		/// Collects the style's ordinary properties into a fresh class named after the style, while
		/// special cases write straight into mapper under other selectors. Branch order matters
		/// because the first matching condition wins. For a Button style,
		/// highlighted_background_color goes only to the :hover rule with !important and never
		/// reaches the hover/active/focus group below.
		/// </summary>
		private static void ProcessStyleProperties(string styleName, Theme theme, ThemeStyle style, StyleMapper mapper, Dictionary<string, string> references)
		{
			StyleMapperClass cls = new StyleMapperClass();
			cls.Name = styleName;
			foreach (PropDefinition prop in style.GetPropertiesDefinition())
			{
				if (string.IsNullOrEmpty(prop.Name))
					continue;

				if (s_excludedProps.Contains(prop.Name))
					continue;
                
                string currentValue = style.GetStylePropertyValue(prop.Name);
                // Empty values are skipped except on Image-based styles, which continue; an empty
                // sd_content_mode there still produces the default scaling rules.
                if (string.IsNullOrEmpty(currentValue) && style.BaseClassName != "Image") continue;

                currentValue = GetCssValue(prop.Name, currentValue);

                if (prop.Name == "background_image")
                {
					// Only a BaseClassName of "Button" turns this on, matching the other
					// comparisons against "Button" without a dot.
					bool addbackgroundrepeat = style.BaseClassName == "Button";

                    // Image properties are written into mapper directly under body or the style's
                    // selector, not into cls.
                    AddBackgroundImage(theme, style, mapper, prop, addbackgroundrepeat);
				}
                else if (prop.Name == "sd_placeholder_image")
				{
                    if (cls.Name == "body") continue;
                    // Placeholder images always get no-repeat and contain sizing through the
                    // repeat flag.
                    AddBackgroundImage(theme, style, mapper, prop, true);
				}
                else if (prop.Name == "sd_content_mode")
				{
                    // AddScalingRules reads the raw property value itself rather than
                    // currentValue.
                    AddScalingRules(mapper, style, cls, prop);
				}
				else if (style.BaseClassName == "Button" && prop.Name == "highlighted_background_color")
                {
                    string clsName = string.Format("{0}:hover", cls.Name);

                    // AddPropertyToClass passes the name through s_map, so this becomes
                    // background-color with the !important suffix on a selector such as
                    // .Btn:hover.
                    AddPropertyToClass(mapper,
                        clsName,
                        prop.Name,
                        string.Format("{0} !important", currentValue));
                }
                else if (style.BaseClassName == "ApplicationBars" && 
							(prop.Name == "color" || //If the property is color we need want to use !important so that the parent color doesnt overwrite
							prop.Name == "background_color")) 
                {                   
				    // Written to the mapper's class right away; if cls later collects properties
				    // under the same name, they are merged into this same entry after the loop.
				    AddPropertyToClass(mapper, cls.Name, prop.Name, string.Format("{0} !important", currentValue));
                }
                else if (IsSelectionProperty(prop.Name))
	            {
                    // for highlighted style of Combo we have to set style on sub class too
                    if (style.BaseClassName == "Button")
                    {
                        string clsName = string.Format("{0}:hover, {0}:active, {0}:focus", cls.Name);
                        AddPropertyToClass(mapper, clsName, prop.Name, currentValue);
                    }
                    else
                    {
                        // Emits one selector group per entry in m_Controls; with the single Combo
                        // entry, a style .List yields .List-Combo:hover, .List-Combo:active,
                        // .List-Combo:focus.
                        foreach (string ctrlClsSufix in m_Controls)
                        {                          
                            string clsName = string.Format("{0}-{1}:hover, {0}-{1}:active, {0}-{1}:focus", cls.Name, ctrlClsSufix);
							AddPropertyToClass(mapper, clsName, prop.Name, currentValue);
                        }
                    }				            
	            }
				else if (IsLabelProperty(prop.Name))
	            {
                    string clsName = cls.Name + "-ThemeLabel";

                    if (currentValue != null)
                    {
                        AddPropertyToClass(mapper, clsName, prop.Name, currentValue);
                    }
	            }
				else if (prop.Name.EndsWith("ClassReference"))
				{
					// ClassReference properties only record aliases. Example: style .Grid1 with
					// TitleClassReference set to Text.Title gives key .TextTitle (dots removed)
					// the selector .Grid1-Title, so FromTheme later renames class .TextTitle to
					// ".TextTitle, .Grid1-Title".
					var referencedClass = ConvertCSSClassName(currentValue);
					var referenceValue = string.Format("{0}-{1}", cls.Name, prop.Name.Replace("ClassReference", ""));

					if (references.ContainsKey(referencedClass))
						references[referencedClass] += ", " + referenceValue;
					else
						references[referencedClass] = referenceValue;
				}
				else if (s_map.ContainsKey(prop.Name))
				{
					// The table entry may return null, as sd_margin does, in which case nothing is
					// added.
					IEnumerable<StyleMapperProperty> result = s_map[prop.Name].Invoke(prop.Name, currentValue);
                    if (result != null)
                    {
						cls.Properties.AddRange(result);
                    }
                }
                else
                {
		            foreach (KeyValuePair<string, Func<string, string, IEnumerable<StyleMapperProperty>>> kvp in s_rules)
		            {
                        Regex rx = new Regex(kvp.Key);
                        if (rx.IsMatch(prop.Name))
                        {
                            // customCssProperties arrives here through the catch-all rule and is
                            // stored with a null name, keeping its text as is.
                            cls.Properties.AddRange(kvp.Value.Invoke(prop.Name, currentValue));
                            break;
                        }
		            }
                }
			}

			// A class with no properties is not added. A same-named class may already exist
			// because an earlier style or a special case above created it; then the new properties
			// are appended to it, duplicates included.
			if (cls.Properties.Count > 0)
			{
				if (mapper.Classes.Exists(c => c.Name == cls.Name))
				{
                    mapper.Classes.First(c => c.Name == cls.Name).Properties.AddRange(cls.Properties);
                }
                else 
                {
                    mapper.Classes.Add(cls);
				}
			}

			// Children are processed after the parent's class is stored.
			ExtractThemeStyles(theme, style.Styles, mapper, references);
		}

		/// <summary>
		/// Adds CSS properties directly by their final names, bypassing s_map. tile repeats the
		/// image and sets display none; originalSize centres without scaling; both fill modes crop
		/// with cover. Null, empty or any unknown value falls to the default, which fits the image
		/// inside with contain.
		/// </summary>
		private static void AddScalingRules(StyleMapper mapper, ThemeStyle style, StyleMapperClass cls, PropDefinition item)
		{
			string scalingType = style.GetPropertyValue<string>(item.Name);
            switch (scalingType)
            {
                case "originalSize":
                    cls.Properties.Add(new StyleMapperProperty("display", "flex"));
                    cls.Properties.Add(new StyleMapperProperty("justify-content", "center"));
                    cls.Properties.Add(new StyleMapperProperty("align-items", "center"));
                    cls.Properties.Add(new StyleMapperProperty("background-repeat", "no-repeat"));
                    break;
                case "tile":
                    cls.Properties.Add(new StyleMapperProperty("background-repeat", "repeat"));
                    cls.Properties.Add(new StyleMapperProperty("display", "none")); //Paint body using the css of body and not set display none to the div (relative to this background_image)
                    break;
                case "scaleAspectFillKeepingAspect":
                case "scaleToFill":
                    cls.Properties.Add(new StyleMapperProperty("display", "flex"));
                    cls.Properties.Add(new StyleMapperProperty("justify-content", "center"));
                    cls.Properties.Add(new StyleMapperProperty("align-items", "center"));
                    cls.Properties.Add(new StyleMapperProperty("background-repeat", "no-repeat"));
                    cls.Properties.Add(new StyleMapperProperty("overflow", "hidden"));
                    cls.Properties.Add(new StyleMapperProperty("min-width", "100%"));
                    cls.Properties.Add(new StyleMapperProperty("min-height", "100%"));
                    cls.Properties.Add(new StyleMapperProperty("background-size", "cover"));
                    break;
                case "":
                case "scaleToFitKeepingAspect":
                default:
					cls.Properties.Add(new StyleMapperProperty("display", "flex"));
					cls.Properties.Add(new StyleMapperProperty("justify-content", "center"));
                    cls.Properties.Add(new StyleMapperProperty("background-repeat", "no-repeat"));
                    cls.Properties.Add(new StyleMapperProperty("background-size", "contain"));
                    break;
            }
		}

		private static void ProcessRelatedClasses(Theme theme, ThemeStyle style, StyleMapper mapper, Dictionary<string, string> references)
		{
			// Only Dashboard and DashboardOption styles record anything here; other base classes
			// leave references untouched.
			string cssClass = GetCSSClassName(style);

			if (style.BaseClassName == "Dashboard")
			{
				foreach (PropDefinition prop in style.GetPropertiesDefinition())
				{
					if (prop.Name == "ThemeTabClassReference")
					{
						string themeTabClassName = style.GetStylePropertyValue(prop.Name);
						// The reference value is a dotted path through nested style names,
						// resolved by FindStyle; a missing target records nothing.
						ThemeStyle themeTabStyle = FindStyle(themeTabClassName, theme.ThemeStyles.Styles);

						if (themeTabStyle != null)
						{
							// Example: dashboard .Dash1 referencing Tabs.Main gives key .TabsMain
							// the selector ".Dash1 .gxTabHeaderContainer". Its selected and
							// unselected tab page classes get the same path plus
							// .gxTabPageSelected or .gxTabPageUnselected.
							SetReference(ConvertCSSClassName(themeTabClassName), string.Format("{0} .gxTabHeaderContainer", cssClass), references);

							Property tabPageSelectedProperty = themeTabStyle.GetProperty("ThemeSelectedTabPageClassReference");
							if (tabPageSelectedProperty != null)
							{
								string tabPageSelectedClassName = themeTabStyle.GetStylePropertyValue(tabPageSelectedProperty.Name);
								SetReference(ConvertCSSClassName(tabPageSelectedClassName), string.Format("{0} .gxTabHeaderContainer .gxTabPageSelected", cssClass), references);
							}

							Property tabPageUnselectedProperty = themeTabStyle.GetProperty("ThemeUnselectedTabPageClassReference");
							if (tabPageUnselectedProperty != null)
							{
								string tabPageUnselectedClassName = themeTabStyle.GetStylePropertyValue(tabPageUnselectedProperty.Name);
								SetReference(ConvertCSSClassName(tabPageUnselectedClassName), string.Format("{0} .gxTabHeaderContainer .gxTabPageUnselected", cssClass), references);
							}
						}
					}
				}
			}

			if (style.BaseClassName == "DashboardOption")
			{
				// Example: option style Opt makes .Opt also apply as button.win-command.Opt; each
				// descendant style gets the same prefix with its own class.
				SetReference(ConvertCSSClassName(style.Name), string.Format("button.win-command{0}", cssClass), references);

				foreach (ThemeStyle innerStyle in GetStylesInTree(style))
				{
					SetReference(GetCSSClassName(innerStyle), string.Format("button.win-command{0}", GetCSSClassName(innerStyle)), references);
				}
			}
		}

		private static ThemeStyle FindStyle(string styleName, ThemeStyleCollection styles)
		{
			// Splits a dotted name such as Tabs.Main into path segments resolved from the
			// top-level collection downward.
			string[] nameParts = styleName.Split('.');
			return FindStyle(nameParts, 0, styles);
		}

		/// <summary>
		/// Matches segment i against names at this level and recurses into the children of each
		/// match. If a deeper search fails, it keeps scanning siblings, so duplicate names at one
		/// level are all tried. Returns null when styles is null, the path runs out, or nothing
		/// matches.
		/// </summary>
		private static ThemeStyle FindStyle(string[] nameParts, int i, ThemeStyleCollection styles)
		{
			if (styles == null)
				return null;

			if (i >= nameParts.Length)
				return null;

			string currentPart = nameParts[i];

			foreach (ThemeStyle style in styles)
			{
				if (style.Name == currentPart)
				{
					if (i == nameParts.Length - 1)
						return style;

					ThemeStyle foundStyle = FindStyle(nameParts, i + 1, style.Styles);

					if (foundStyle != null)
						return foundStyle;
				}
			}

			return null;
		}

		/// <summary>
		/// Flattens all descendants in pre-order: each child is followed by its own subtree.
		/// Returns null rather than an empty collection when the style has no child collection,
		/// which the recursive call checks.
		/// </summary>
		private static ThemeStyleCollection GetStylesInTree(ThemeStyle style)
		{
			ThemeStyleCollection result = new ThemeStyleCollection();

			if (style.Styles == null)
				return null;

			foreach (ThemeStyle innerStyle in style.Styles)
			{
				result.Add(innerStyle);
				ThemeStyleCollection innerResult = GetStylesInTree(innerStyle);

				if (innerResult != null)
					result.AddRange(innerResult);
			}

			return result;
		}

		/// <summary>
		/// Appends with a comma separator so one class can gain several aliases, e.g. .A then .B
		/// gives ".A, .B"; the same logic is written inline in ProcessStyleProperties.
		/// </summary>
		private static void SetReference(string referencedClass, string referenceValue, Dictionary<string, string> references)
		{
			if (references.ContainsKey(referencedClass))
				references[referencedClass] = references[referencedClass] + ", " + referenceValue;
			else
				references[referencedClass] = referenceValue;
		}

        /// <summary>
        /// Defaults width and height to 100% only when the class has none yet; GetPropertyFromClass
        /// maps sd_width and sd_height to width and height before looking. Overflow and box-sizing
        /// then go through SetPropertyToClass.
        /// </summary>
        private static void InitializeScaledImageSize(StyleMapper mapper, string clsName)
        {
            string sd_width = GetPropertyFromClass(mapper, clsName, "sd_width");
            if (sd_width == null) AddPropertyToClass(mapper, clsName, "sd_width", "100%");

            string sd_height = GetPropertyFromClass(mapper, clsName, "sd_height");
            if (sd_height == null) AddPropertyToClass(mapper, clsName, "sd_height", "100%");

            SetPropertyToClass(mapper, clsName, "overflow", "hidden");
            SetPropertyToClass(mapper, clsName, "box-sizing", "border-box");
        }

        /// <summary>
        /// The selector here is built from style.Name, with the Application style mapped to body.
        /// Nothing is written unless the reference resolves to an Image object in the model.
        /// </summary>
        private static void AddBackgroundImage(Theme theme, ThemeStyle style, StyleMapper mapper, PropDefinition item, bool addRepeat)
		{
		    string clsName;
            if (style.Name == "Application") clsName = "body";
            else clsName = string.Format(".{0}", style.Name);

			LocalizableImageReference imgRef;
		    imgRef = style.GetPropertyValue<LocalizableImageReference>(item.Name);
		    if (imgRef == null)
		    {
		        return;
		    }

			KBObject kbObject = style.Part.Model.Objects.Get(imgRef.EntityKey);
			Image image = kbObject as Image;
			if (image != null)
			{
				LocalizableImagePart imagePart = image.Parts.Get<LocalizableImagePart>();

                IEnumerable<Language> languages = Language.GetAll(style.Part.Model);

                // One url entry is written per image variant: one when the image is
                // language-independent, otherwise one per language in the model. The theme is
                // passed only when the image depends on it. All entries go to the same class, one
                // after another.
                if (!image.ThemeDependant && !image.LanguageDependant)
                {
                    InternalSaveBackground(image, null, null, mapper, clsName);                    
                }
                else if (!image.LanguageDependant && image.ThemeDependant)
                {
                    InternalSaveBackground(image, null, theme, mapper, clsName);
                }
                else if (image.LanguageDependant && !image.ThemeDependant)
                {
                    foreach (Language lang in languages)
                    {
                        InternalSaveBackground(image, lang, null, mapper, clsName);
                    }
                }
                else
                {
                    foreach (Language lang in languages)
                    {
                        InternalSaveBackground(image, lang, theme, mapper, clsName);
                    }
                }

                // The repeat flag takes precedence over background_image_mode: it sets no-repeat
                // with contain sizing and stops.
                if (addRepeat)
                {
                    AddPropertyToClass(mapper, clsName, "background-repeat", "no-repeat");
                    AddPropertyToClass(mapper, clsName, "background-size", "contain");
                    return;
                }

                string scale = style.GetPropertyValueString("background_image_mode");
			    if (scale == null)
			        return;

                // Stretching to 100% 100% applies to any mode other than tile, compared ignoring
                // case, and never to Button styles.
                if (scale.ToLower() != "tile".ToLower() && style.BaseClassName != "Button")
                {
                    AddPropertyToClass(mapper, clsName, "background-size", "100% 100%");
			    }
            }
		}

        /// <summary>
        /// A null theme or language selects the neutral variant through null keys.
        /// </summary>
        private static void InternalSaveBackground(Image image, Language lang, Theme theme, StyleMapper mapper, string clsName)
        {
            var imageItem = image.GetImageFor((theme == null) ? null : theme.Key, (lang == null) ? null : lang.Key);
            // The file name joins the model image name with the stored file's extension
            // lowercased; e.g. a stored Logo.PNG adds .png.
            string imgname = image.GetImageName(null, lang, theme) + new FileInfo(imageItem.Image.Name).Extension.ToLower();

            // Goes through s_map's background_image entry, which renames it to background-image.
            AddPropertyToClass(mapper, clsName, "background_image", string.Format("url('/images/{0}')", imgname));
        }

		/// <summary>
		/// Keeps any dots in the name; used for the style's own class.
		/// </summary>
		private static string GetCSSClassName(ThemeStyle style)
		{
			return "." + style.Name;
		}

		/// <summary>
		/// Removes every dot before adding the leading one, e.g. Tabs.Main becomes .TabsMain;
		/// references are keyed with this form.
		/// </summary>
		private static string ConvertCSSClassName(string name)
		{
			return string.Format(".{0}", name.Replace(".", ""));
		}

        /// <summary>
        /// Finds the CSS name that s_map would produce for propName and returns that property's
        /// value from the class, or null if the class, the mapping or the property is missing. The
        /// placeholder value auto is passed because GetListWithOneProperty drops empty values, so a
        /// non-empty value is needed to learn the target name.
        /// </summary>
        private static string GetPropertyFromClass(StyleMapper mapper, string clsName, string propName)
        {
            StyleMapperClass cls = mapper.Classes.FirstOrDefault(c => c.Name == clsName);
            if (cls == null) return null;

            if (s_map.ContainsKey(propName))
            {
                var props = s_map[propName].Invoke(propName, "auto");
                var targetProp = props.FirstOrDefault();
                if (targetProp != null)
                {
                    var prop = cls.Properties.FirstOrDefault(p => p.Name == targetProp.Name);
                    if (prop != null) return prop.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Overwrites the first matching property in place instead of appending a second one. A
        /// missing class is created through AddPropertyToClass; on an existing class, the name is
        /// matched only after translating it with s_map.
        /// </summary>
        private static void SetPropertyToClass(StyleMapper mapper, string clsName, string propName, string propValue)
        {
            StyleMapperClass cls = mapper.Classes.FirstOrDefault(c => c.Name == clsName);
            if (cls == null)
            {
                AddPropertyToClass(mapper, clsName, propName, propValue);
                return;
            }

            if (s_map.ContainsKey(propName))
            {
                var props = s_map[propName].Invoke(propName, propValue);
                if (props != null)
                {
                    var targetProp = props.FirstOrDefault();
                    if (targetProp != null)
                    {
                        var prop = cls.Properties.FirstOrDefault(p => p.Name == targetProp.Name);
                        if (prop != null) prop.Value = propValue;
                        else cls.Properties.AddRange(props);
                    }
                    else cls.Properties.AddRange(props);
                }
            }
        }
        
        /// <summary>
        /// Creates the class on first use even if the translation then yields nothing, so empty
        /// classes can appear; FromTheme removes them. Properties are appended, never replaced, and
        /// names outside s_map, such as box-sizing, are stored unchanged.
        /// </summary>
        private static void AddPropertyToClass(StyleMapper mapper, string clsName, string propName, string propValue)
        {
            StyleMapperClass cls = mapper.Classes.FirstOrDefault(c => c.Name == clsName);
            if (cls == null)
            {
                cls = new StyleMapperClass();
                cls.Name = clsName;
                mapper.Classes.Add(cls);
            }
            
            if (s_map.ContainsKey(propName))
            {
                var result = s_map[propName].Invoke(propName, propValue);
                if (result != null) cls.Properties.AddRange(result);
            }
            else
            {
                cls.Properties.AddRange(GetListWithOneProperty(propName, propValue));
            }
        }
		#endregion
	}


}
