/*
 * Turns a theme class and its nested child classes into CSS text, either for generated pages or
 * for the designer. WriteStyleRule chooses an output path from BaseClassName. Forms add
 * page-transition effect rules read from the theme engine's XML document. Grids and groups add
 * suffixed sub-class rules, rounded buttons add image-based rules, and other classes fall back to
 * the base writer. Declarations come from WriteStyleRuleContent, which walks the property
 * definitions flagged SendToCss and converts each value to CSS text. Selectors come from the
 * GetStyleRuleName chain, which joins the class, its non-external children, label references and,
 * for grid rows, the grids that point at them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms.Design;

using Jalnora.Common;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structures;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects.Themes.Engine;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Collections;

namespace CaldaTro.Common.Objects.Themes
{
	[Jalnora.Common.Helpers.Kmw.KmwElement(Name = "GxClass", SerializeProperties = false)]
	public class GxClassThemeStyle : ThemeStyle, IDescriptive
	{
		private const string CONTENT_PLACEHOLDER_CLASS = "gx-content-placeholder";
		private const string CONTENT_PLACEHOLDER_BODY_CLASS = "gx-ct-body";
		private const string WEBCOMPONENT_CLASS = "gxwebcomponent";
		private const string WEBCOMPONENT_BODY_CLASS = "gxwebcomponent-body";
		private const string ENTER_FX_DURATION_CLASS = "enter-fx-duration";
		private const string LEAVE_FX_DURATION_CLASS = "leave-fx-duration";

		public GxClassThemeStyle( ThemeStylesPart part, ThemeStyle parent, string baseClassName) : base(part, parent, baseClassName)
		{
			// Only nested styles can be renamed; a root style (no parent) keeps its name.
			CanRename = ( parent != null );
			// The handler cancels adding any child that is not a GxClassThemeStyle, which is what
			// lets WriteStyleRuleName cast every child without checking.
			Styles.BeforeItemAdd += Styles_BeforeItemAdd;
		}

		/// <summary>
		/// Vendor prefixes repeated in front of an effect property whose engine node has
		/// UsePrefix="true".
		/// </summary>
		static readonly string[] m_CssPrefixes = new[] { "-moz", "-ms", "-o", "-webkit" };

		protected override void Initialize()
		{
			// The suffix comes from the part's general info and is stored before base
			// initialization runs; GetObjectClassName appends it to BaseClassName.
			SufixClassName = Part.GeneralInfo.GetPropertyAdditionalName();

			base.Initialize();
		}

		protected override ThemeStyle CreateStyleForRule(string ruleId)
		{
			// A style created for a rule is a child of this one and copies its part, base class
			// and name.
			return new GxClassThemeStyle(this.Part, this, this.BaseClassName){ Name = this.Name };
		}

		string SufixClassName{get;set;}

		private void Styles_BeforeItemAdd(object sender, CollectionItemCancellableEventArgs<ThemeStyle> e)
		{
			e.Cancel = !( e.Data is GxClassThemeStyle );
		}

		/// <summary>
		/// For example, base class "Button" with suffix "X" gives "ButtonX"; an empty suffix leaves
		/// the base class name unchanged.
		/// </summary>
		protected override string GetObjectClassName()
		{
			return BaseClassName + SufixClassName;
		}

		public override string GetInternalType()
		{
			return ThemeStyle.ELDEREN_TYPE;
		}

		public override string GetStyleRuleName(List<string> labelClassReferences)
        {
			return GetStyleRuleName(labelClassReferences, "");
		}

        /// <summary>
        /// Adds one ".gx-label.&lt;ref&gt;Label" selector per label reference, each with the same
        /// suffix. For example, ".Title" plus references ["Attr"] and suffix ":before" gives
        /// ".Title:before,.gx-label.AttrLabel:before". A null or empty list leaves the name
        /// unchanged.
        /// </summary>
        private string GetStyleRuleName(List<string> labelClassReferences, string suffix)
        {
			string className = GetStyleRuleName(suffix);
            if(labelClassReferences != null && labelClassReferences.Count > 0)
            {
                List<string> classNameList = new List<string>();
                classNameList.Add(className);
                foreach (string classRef in labelClassReferences)
                {
                    classNameList.Add(string.Format(".gx-label.{0}Label", classRef) + suffix);
                }
                className = string.Join(",", classNameList.ToArray());
            }
            return className;
        }

        /// <summary>
        /// For GridRow classes, the selector list is extended with row selectors of the grids that
        /// reference this class. Those row selectors never receive the suffix.
        /// </summary>
        private string GetStyleRuleName(string suffix)
        {
            string result = GetStyleRuleName(suffix, ".{0}{1}");
            if(this.BaseClassName == "GridRow")
            {
                List<string> gridRowNames = new List<string>();
                Action<ThemeStyle, string, string> add = (grid, propName, posfix) =>
                {
                    GridRowThemeClassReference refs = grid.GetPropertyValue<GridRowThemeClassReference>(propName);
                    if(refs != null)
                    {
                        foreach (ThemeClassReference r in refs)
                        {
                            if(r.EntityKey == this.Entity.Key)
                            {
                                // For example, grid "Grid1" whose hover reference points at this
                                // entity adds ".Grid1>TBODY>TR:hover".
                                gridRowNames.Add(string.Format(".{0}>TBODY>TR{1}", grid.Name, posfix));
                                // One matching reference is enough per grid and property, so the
                                // search stops here to avoid duplicate selectors.
                                break;
                            }
                        }
                    }
                };
                // Declared as null first so the lambda can refer to itself when it recurses into
                // sub-grids.
                Action<ThemeStyle> addGrid = null;
                addGrid = (grid) =>
                {
                    add(grid, "ThemeGridSelectedRowClassReference", "[data-gxselected]");
                    add(grid, "ThemeGridHoverRowClassReference", ":hover");

                    //Recursive call for subgrids
                    foreach (ThemeStyle subgrid in grid.Styles)
                    {
                        addGrid(subgrid);
                    }
                };
                foreach (ThemeStyle style in this.Part.Styles)
                {
                    // Only the first top-level style whose base class is "Grid" is walked; its
                    // sub-styles are reached through the recursion.
                    if(style.BaseClassName == "Grid")
                    {
                        addGrid(style);
                        break;
                    }
                }

                if(gridRowNames.Count > 0)
                {
                    // The class's own selector stays first, e.g. ".GridRow,.Grid1>TBODY>TR:hover".
                    gridRowNames.Insert(0, result);
                    result = string.Join(",", gridRowNames.ToArray());
                }
            }
            return result;
		}

		private string GetStyleRuleName( string suffix, string selectorTemplate)
		{
			StringBuilder sb = new StringBuilder();
			WriteStyleRuleName(sb, suffix, selectorTemplate);
			return sb.ToString();
		}

		private void WriteStyleRuleName(StringBuilder ruleNameBuilder, string suffix, string selectorTemplate)
		{
			// Writes this class and then, depth first, each child not marked
			// ThemeStyleExternalClass, all separated by commas. For example, "Title" with child
			// "TitleBig" gives ".Title,.TitleBig".
			ruleNameBuilder.AppendFormat(selectorTemplate, Name, (suffix ?? ""));

			foreach (GxClassThemeStyle child in Styles.Where(child => !child.GetPropertyValue<bool>("ThemeStyleExternalClass")).Cast<GxClassThemeStyle>())
			{
				ruleNameBuilder.Append(',');
				child.WriteStyleRuleName(ruleNameBuilder, suffix, selectorTemplate);
			}
		}

		public override void WriteStyleRule(TextWriter writer, bool forDesigner, List<string> labelClassReferences, int indentLevel = 0)
		{
			PropertyManager pm = (PropertyManager)GetPropertyOwner(null);
			// A non-empty ResponsiveRuleId turns off the grid sub-class rules, the rounded-button
			// rules and the form effect rules; the main "All" rule is still written.
			bool responsiveDesignEnabled = !string.IsNullOrEmpty(pm.GetPropertyValue<string>("ResponsiveRuleId"));
			if (this.BaseClassName == "Form")
			{
				WriteFormStyleRule(writer, forDesigner, indentLevel);
			}
			else if (this.BaseClassName == "Group")
			{
				// The main rule is written only when at least one declaration applies to "All", so
				// an empty block is never emitted.
				string content = GetStyleRuleContent("All", forDesigner, indentLevel);
				if (content.Length > 0)
				{
					ThemeStyle.WriteIndent(writer, indentLevel);
					writer.WriteLine(GetStyleRuleName(null));
					ThemeStyle.WriteIndent(writer, indentLevel);
					writer.WriteLine("{");

					writer.Write(content);

					ThemeStyle.WriteIndent(writer, indentLevel);
					writer.WriteLine("}");
					writer.WriteLine();
				}

				// The title sub-class goes to ".<Name>Title"; WriteStyleRule(writer, suffix, ...)
				// skips it when the content is empty.
				WriteStyleRule(writer, "Title", GetStyleRuleContent("Title", forDesigner, indentLevel), indentLevel);
			}
			else if (this.BaseClassName == "Grid" || this.BaseClassName == "FreeStyleGrid")
			{
				string content = GetStyleRuleContent("All", forDesigner, indentLevel);
				if (content.Length > 0)
				{
					ThemeStyle.WriteIndent(writer, indentLevel);
					writer.WriteLine(GetStyleRuleName(null));
					ThemeStyle.WriteIndent(writer, indentLevel);
					writer.WriteLine("{");

					writer.Write(content);

					ThemeStyle.WriteIndent(writer, indentLevel);
					writer.WriteLine("}");
					writer.WriteLine();
				}
				// Each sub-class rule is named "." + Name + suffix, e.g. ".Grid1Odd". Each is
				// written only when it has content.
				if (!responsiveDesignEnabled)
				{
					WriteStyleRule(writer, "Uniform", GetStyleRuleContent("Uniform", forDesigner, indentLevel), indentLevel);
					WriteStyleRule(writer, "Odd", GetStyleRuleContent("Odd", forDesigner, indentLevel), indentLevel);
					WriteStyleRule(writer, "Even", GetStyleRuleContent("Even", forDesigner, indentLevel), indentLevel);
					WriteStyleRule(writer, "UniformTitle", GetStyleRuleContent("UniformTitle", forDesigner, indentLevel), indentLevel);
					WriteStyleRule(writer, "Title", GetStyleRuleContent("Title", forDesigner, indentLevel), indentLevel);
					WriteStyleRule(writer, "Footer", GetStyleRuleContent("Footer", forDesigner, indentLevel), indentLevel);
				}
			}
			else if (this.BaseClassName == "Button")
			{
				string content = GetStyleRuleContent("All", forDesigner, indentLevel);
				if (content.Length > 0)
				{
					ThemeStyle.WriteIndent(writer, indentLevel);
					writer.WriteLine(GetStyleRuleName(null));
					ThemeStyle.WriteIndent(writer, indentLevel);
					writer.WriteLine("{");

					writer.Write(content);

					ThemeStyle.WriteIndent(writer, indentLevel);
					writer.WriteLine("}");
					writer.WriteLine();
				}

				// Rounded buttons get an extra block of ".R<Name>" rules, wrapped in the
				// ignore-region markers from StylesContainerHelper.
				bool isRounded = pm.GetPropertyValue<string>("ButtonBorderStyle") == "rounded";
				if(!responsiveDesignEnabled)
				{
					if (isRounded)
					{
						writer.WriteLine(StylesContainerHelper.IgnoreRegionStart);

						ThemeStyle.WriteIndent(writer, indentLevel);
						// The rounded wrapper copies only the four margins, and only those that
						// have values.
						writer.WriteLine(".R" + Name);
						ThemeStyle.WriteIndent(writer, indentLevel);
						writer.WriteLine("{");

						string value = GetPropertyValue<string>("margin_bottom");
						if (!string.IsNullOrEmpty(value))
						{
							ThemeStyle.WriteIndent(writer, indentLevel + 1);
							writer.WriteLine("margin-bottom: {0};", value);
						}

						value = GetPropertyValue<string>("margin_top");
						if (!string.IsNullOrEmpty(value))
						{
							ThemeStyle.WriteIndent(writer, indentLevel + 1);
							writer.WriteLine("margin-top: {0};", value);
						}

						value = GetPropertyValue<string>("margin_right");
						if (!string.IsNullOrEmpty(value))
						{
							ThemeStyle.WriteIndent(writer, indentLevel + 1);
							writer.WriteLine("margin-right: {0};", value);
						}

						value = GetPropertyValue<string>("margin_left");
						if (!string.IsNullOrEmpty(value))
						{
							ThemeStyle.WriteIndent(writer, indentLevel + 1);
							writer.WriteLine("margin-left: {0};", value);
						}

						ThemeStyle.WriteIndent(writer, indentLevel);
						writer.WriteLine("}");
						writer.WriteLine();

						string imageUrl;
						Size imageSize;
						// Each image slice rule is written only when GetImageInfo finds a
						// non-external theme image. The slice's padding equals the image width,
						// e.g. an 8px-wide left image gives "padding-left: 8px;".
						if (GetImageInfo("buttonLeft_background_image", out imageSize, out imageUrl))
						{
							ThemeStyle.WriteIndent(writer, indentLevel);
							writer.WriteLine(".R" + Name + " .BtnLeft");
							ThemeStyle.WriteIndent(writer, indentLevel);
							writer.WriteLine("{");

							if (!string.IsNullOrEmpty(imageUrl))
							{
								ThemeStyle.WriteIndent(writer, indentLevel + 1);
								writer.WriteLine("background-image: {0};", imageUrl);
							}

							ThemeStyle.WriteIndent(writer, indentLevel + 1);
							writer.WriteLine("padding-left: {0}px;", imageSize.Width);

							//The treat styles makes this rule to be overwrited when the button is disabled
							ThemeStyle.WriteIndent(writer, indentLevel + 1);
							writer.WriteLine("cursor: pointer;");

							ThemeStyle.WriteIndent(writer, indentLevel);
							writer.WriteLine("}");
							writer.WriteLine();
						}

						if (GetImageInfo("buttonRight_background_image", out imageSize, out imageUrl))
						{
							ThemeStyle.WriteIndent(writer, indentLevel);
							writer.WriteLine(".R" + Name + " .BtnRight");
							ThemeStyle.WriteIndent(writer, indentLevel);
							writer.WriteLine("{");

							//The treat styles makes this rule to be overwrited when the button is disabled
							ThemeStyle.WriteIndent(writer, indentLevel + 1);
							writer.WriteLine("cursor: pointer;");

							if (!string.IsNullOrEmpty(imageUrl))
							{
								ThemeStyle.WriteIndent(writer, indentLevel + 1);
								writer.WriteLine("background-image: {0};", imageUrl);
							}
							ThemeStyle.WriteIndent(writer, indentLevel + 1);
							writer.WriteLine("padding-right: {0}px;", imageSize.Width);

							ThemeStyle.WriteIndent(writer, indentLevel);
							writer.WriteLine("}");
							writer.WriteLine();
						}

						if (GetImageInfo("buttonBackground_background_image", out imageSize, out imageUrl))
						{
							ThemeStyle.WriteIndent(writer, indentLevel);
							writer.WriteLine(".R" + Name + " .BtnBackground");
							ThemeStyle.WriteIndent(writer, indentLevel);
							writer.WriteLine("{");

							//The treat styles makes this rule to be overwrited when the button is disabled
							ThemeStyle.WriteIndent(writer, indentLevel + 1);
							writer.WriteLine("cursor: pointer;");

							if (!string.IsNullOrEmpty(imageUrl))
							{
								ThemeStyle.WriteIndent(writer, indentLevel + 1);
								writer.WriteLine("background-image: {0};", imageUrl);
							}

							ThemeStyle.WriteIndent(writer, indentLevel);
							writer.WriteLine("}");
							writer.WriteLine();
						}

						ThemeStyle.WriteIndent(writer, indentLevel);
						// The text part always gets zero side padding, since the left and right
						// slices supply that spacing. It then takes the button height and the
						// declarations that apply to the "font" sub-class.
						writer.WriteLine(".R" + Name + " .BtnText");
						ThemeStyle.WriteIndent(writer, indentLevel);
						writer.WriteLine("{");

						//The treat styles makes this rule to be overwrited when the button is disabled
						ThemeStyle.WriteIndent(writer, indentLevel + 1);
						writer.WriteLine("cursor: pointer;");

						ThemeStyle.WriteIndent(writer, indentLevel + 1);
						writer.WriteLine("padding-left: 0;");
						ThemeStyle.WriteIndent(writer, indentLevel + 1);
						writer.WriteLine("padding-right: 0;");

						value = GetPropertyValue<string>("height");
						if (!string.IsNullOrEmpty(value))
						{
							ThemeStyle.WriteIndent(writer, indentLevel + 1);
							writer.WriteLine("height: {0};", value);
						}

						WriteStyleRuleContent(writer, "font", forDesigner, indentLevel);

						ThemeStyle.WriteIndent(writer, indentLevel);
						writer.WriteLine("}");
						writer.WriteLine();

						writer.WriteLine(StylesContainerHelper.IgnoreRegionEnd);
					}
				}
			}
			else
			{
				// Other classes use the base writer. TextBlock additionally gets :before and
				// :after rules, and those are the only ones here that use labelClassReferences.
				base.WriteStyleRule(writer, forDesigner, labelClassReferences, indentLevel);

				if (this.BaseClassName == "TextBlock")
				{
					WriteStyleAfterBeforeRule(writer, labelClassReferences, forDesigner, "Before", indentLevel);
					WriteStyleAfterBeforeRule(writer, labelClassReferences, forDesigner, "After", indentLevel);
				}
			}
		}

		/// <summary>
		/// Writes ".&lt;Name&gt;&lt;suffix&gt;" with the given content, or nothing when the content
		/// is null or empty.
		/// </summary>
		private void WriteStyleRule(TextWriter writer, string suffix, string ruleContent, int indentLevel)
		{
			if (!string.IsNullOrEmpty(ruleContent))
			{
				ThemeStyle.WriteIndent(writer, indentLevel);
				writer.WriteLine("." + Name + suffix);
				ThemeStyle.WriteIndent(writer, indentLevel);
				writer.WriteLine("{");

				writer.Write(ruleContent);

				ThemeStyle.WriteIndent(writer, indentLevel);
				writer.WriteLine("}");
				writer.WriteLine();
			}
		}

		/// <summary>
		/// Uses the strict filter, so only properties whose SendToCss flag matches "Before" or
		/// "After" are included. The selector takes a lowercase pseudo-element suffix, e.g.
		/// ".Title:before". These rules are written without indentation.
		/// </summary>
		private void WriteStyleAfterBeforeRule(TextWriter writer, List<string> labelClassReferences, bool forDesigner, string position, int indentLevel)
		{
			string ruleContent = GetStyleRuleContent(position, forDesigner, indentLevel, true);
			if (!string.IsNullOrEmpty(ruleContent))
			{
				writer.WriteLine(GetStyleRuleName(labelClassReferences, ":" + position.ToLower()));
				writer.WriteLine("{");

				writer.Write(ruleContent);

				writer.WriteLine("}");
				writer.WriteLine();
			}
		}

		/// <summary>
		/// Writes the form's main rule first. When responsive design is off, it then writes the
		/// transition rules for the form's enter and close effects.
		/// </summary>
		private void WriteFormStyleRule(TextWriter writer, bool forDesigner, int indentLevel)
		{
			string content = GetStyleRuleContent("All", forDesigner, indentLevel);
			if (content.Length > 0)
			{
				ThemeStyle.WriteIndent(writer, indentLevel);
				writer.WriteLine(GetStyleRuleName(null));
				ThemeStyle.WriteIndent(writer, indentLevel);
				writer.WriteLine("{");

				writer.Write(content);

				ThemeStyle.WriteIndent(writer, indentLevel);
				writer.WriteLine("}");
				writer.WriteLine();
			}

			PropertyManager pm = (PropertyManager)GetPropertyOwner(null);
			bool responsiveDesignEnabled = !string.IsNullOrEmpty(pm.GetPropertyValue<string>("ResponsiveRuleId"));
			if (!responsiveDesignEnabled)
			{
				string formEnterEffect = GetFormFxPropertyValue(pm, "enter_effect");
				string formLeaveEffect = GetFormFxPropertyValue(pm, "close_effect");

				bool fxStyleWritten = false;
				// The shared placeholder, base, duration and transitioning rules, and the
				// ignore-region markers, are written only when at least one effect is something
				// other than "gx_none".
				if (formEnterEffect != "gx_none" || formLeaveEffect != "gx_none")
				{
					ThemeStyle.WriteIndent(writer, indentLevel);
					writer.WriteLine(StylesContainerHelper.IgnoreRegionStart);

					fxStyleWritten = true;

					WriteFormPlaceholderStyleRule(writer, indentLevel);
					WriteFormBaseFxStyleRule(writer, indentLevel);
					WriteFormFxDurationStyleRule(writer, indentLevel);
					WriteFormTransitioningFxStyleRule(writer, indentLevel);
				}

				// Called even when an effect is "gx_none"; a rule is written only if the engine
				// document yields properties for that effect and direction.
				WriteFormFxStyleRule(writer, formEnterEffect, "entering", indentLevel);
				WriteFormFxStyleRule(writer, formLeaveEffect, "leaving", indentLevel);

				if (fxStyleWritten)
				{
					ThemeStyle.WriteIndent(writer, indentLevel);
					writer.WriteLine(StylesContainerHelper.IgnoreRegionEnd);
				}
			}
		}

		private void WriteFormPlaceholderStyleRule(TextWriter writer, int indentLevel)
		{
			// The placeholder rule uses direction "", so its parameters are read from the close_
			// properties.
			WriteFormFxStyleRule(writer, string.Format("div.{0}, div.{1}", CONTENT_PLACEHOLDER_CLASS, WEBCOMPONENT_CLASS), "placeholder", "", indentLevel);
		}

		private void WriteFormBaseFxStyleRule(TextWriter writer, int indentLevel)
		{
			WriteFormFxStyleRule(writer, string.Format("div.{0} > div.{1}.{4}-fx, div.{2} > div.{3}.{4}-fx, body.{4}-fx", CONTENT_PLACEHOLDER_CLASS, CONTENT_PLACEHOLDER_BODY_CLASS, WEBCOMPONENT_CLASS, WEBCOMPONENT_BODY_CLASS, Name), "base", "", indentLevel);
		}

		private void WriteFormFxDurationStyleRule(TextWriter writer, int indentLevel)
		{
			// One duration rule per direction, told apart by the enter- or leave-duration class.
			// The direction chooses whether enter_ or close_ parameters fill the engine's
			// placeholders.
			WriteFormFxStyleRule(writer, string.Format("div.{0} > div.{1}.{4}-fx.{5}, div.{2} > div.{3}.{4}-fx.{5}, body.{4}-fx.{5}", CONTENT_PLACEHOLDER_CLASS, CONTENT_PLACEHOLDER_BODY_CLASS, WEBCOMPONENT_CLASS, WEBCOMPONENT_BODY_CLASS, Name, ENTER_FX_DURATION_CLASS), "duration", "entering", indentLevel);
			WriteFormFxStyleRule(writer, string.Format("div.{0} > div.{1}.{4}-fx.{5}, div.{2} > div.{3}.{4}-fx.{5}, body.{4}-fx.{5}", CONTENT_PLACEHOLDER_CLASS, CONTENT_PLACEHOLDER_BODY_CLASS, WEBCOMPONENT_CLASS, WEBCOMPONENT_BODY_CLASS, Name, LEAVE_FX_DURATION_CLASS), "duration", "leaving", indentLevel);
		}

		private void WriteFormTransitioningFxStyleRule(TextWriter writer, int indentLevel)
		{
			WriteFormFxStyleRule(writer, string.Format("div.{0}.transitioning, div.{1}.transitioning", CONTENT_PLACEHOLDER_CLASS, WEBCOMPONENT_CLASS), "transitioning", "", indentLevel);
		}

		/// <summary>
		/// Converts a form property to its invariant-culture string through the definition's
		/// converter. Returns "" when the property has no definition.
		/// </summary>
		private string GetFormFxPropertyValue(PropertyManager propertyManager, string propName)
		{
			PropDefinition pd = propertyManager.GetPropertyDefinition(propName);
			Type type = typeof(string);
			if (pd == null)
				return "";
			var context = new TypeDescriptorContext(GetPropertyDescriptor(pd.Name), propertyManager);
			object value = pd.PropertyConverter.ConvertTo(context, System.Globalization.CultureInfo.InvariantCulture, GetPropertyValue(pd.Name), type);
			return value.ToString();
		}

		private void WriteFormFxStyleRule(TextWriter writer, string effect, string direction, int indentLevel)
		{
			// Selector for one direction, e.g. ".Form1-fx.entering" for a form named Form1.
			WriteFormFxStyleRule(writer, string.Format(".{0}-fx.{1}", Name, direction), effect, direction, indentLevel);
		}

		private void WriteFormFxStyleRule(TextWriter writer, string selector, string effect, string direction, int indentLevel)
		{
			string ruleContent = GetFormFxStyleRuleContent(effect, direction, indentLevel);
			if (!string.IsNullOrEmpty(ruleContent))
			{
				ThemeStyle.WriteIndent(writer, indentLevel);
				writer.WriteLine(selector);
				ThemeStyle.WriteIndent(writer, indentLevel);
				writer.WriteLine("{");
				writer.Write(ruleContent);
				ThemeStyle.WriteIndent(writer, indentLevel);
				writer.WriteLine("}");
				writer.WriteLine();
			}
		}

		/// <summary>
		/// Looks up the effect's node in the engine info document and turns each Property child
		/// into one declaration. When UsePrefix is "true", the declaration is repeated once per
		/// vendor prefix. No node means empty content, so no rule is written.
		/// </summary>
		private string GetFormFxStyleRuleContent(string effect, string direction, int indentLevel)
		{
			StringBuilder sb = new StringBuilder();

			XmlDocument xdoc = ThemesEngineInfo.GetEngineInfoDocument(Part.GeneralInfo.GetEngineInfoResource());
			Dictionary<string, string> paramList = GetFormFxStyleRuleParameters(direction);
			string effectNodePath = "FormLoadingEffects/Effect[@Name='" + effect + "']";
			// The four shared rule kinds are matched by name only; actual effects must also match
			// the Direction attribute.
			if (effect != "base" && effect != "transitioning" && effect != "placeholder" && effect != "duration")
			{
				effectNodePath = "FormLoadingEffects/Effect[@Name='" + effect + "' and @Direction='" + direction + "']";
			}
			XmlNode effectInfo = xdoc.DocumentElement.SelectSingleNode(effectNodePath);
			if (effectInfo != null)
			{
				foreach (XmlNode node in effectInfo.SelectNodes("Property"))
				{
					ThemeStyle.WriteIndent(sb, indentLevel + 1);
					sb.AppendLine(GetFormFxStyleRuleProperty("", node.Attributes[HTML_ID_TYPE].Value, node.SelectSingleNode("Value").InnerText, paramList, indentLevel));
					if (node.Attributes["UsePrefix"] != null && node.Attributes["UsePrefix"].Value == "true")
					{
						foreach (string prefix in m_CssPrefixes)
						{
							ThemeStyle.WriteIndent(sb, indentLevel + 1);
							sb.AppendLine(GetFormFxStyleRuleProperty(prefix, node.Attributes[HTML_ID_TYPE].Value, node.SelectSingleNode("Value").InnerText, paramList, indentLevel));
						}
					}
				}
			}

			return sb.ToString();
		}

		private static string GetFormFxStyleRuleProperty(string prefix, string property, string value, Dictionary<string, string> parameters, int indentLevel)
		{
			// With no prefix the declaration is "name: value;"; with "-webkit" it becomes
			// "-webkit-name: value;".
			string formatStr = prefix == ""? "{0}: {1};" : "{2}-{0}: {1};";
			string newValue = value;
			foreach (KeyValuePair<string, string> parameter in parameters)
			{
				// Replaces "{key}" placeholders in the engine value, e.g.
				// "translateX({effect_length})" with effect_length "20px" becomes
				// "translateX(20px)".
				newValue = newValue.Replace("{" + parameter.Key + "}", parameter.Value);
			}
			return string.Format(formatStr, property, newValue, prefix);
		}

		private Dictionary<string, string> GetFormFxStyleRuleParameters(string direction)
		{
			Dictionary<string, string> paramList = new Dictionary<string, string>();
			PropertyManager pm = (PropertyManager)GetPropertyOwner(null);
			string propName_effect_length, propName_effect_duration, propName_effect_opacity;
			// Any direction other than "entering", including "" and "leaving", reads the close_
			// properties.
			if (direction == "entering")
			{
				propName_effect_length = "enter_effect_length";
				propName_effect_duration = "enter_effect_duration";
				propName_effect_opacity = "enter_effect_opacity";
			}
			else
			{
				propName_effect_length = "close_effect_length";
				propName_effect_duration = "close_effect_duration";
				propName_effect_opacity = "close_effect_opacity";
			}
			paramList["effect_length"] = GetFormFxPropertyValue(pm, propName_effect_length);
			paramList["effect_duration"] = GetFormFxPropertyValue(pm, propName_effect_duration);
			paramList["effect_opacity"] = GetFormFxPropertyValue(pm, propName_effect_opacity);
			return paramList;
		}

		/// <summary>
		/// Returns true only when the property references an image, that image has a variant for
		/// this theme's KB object, and the variant is not external. The size is read from the
		/// loaded image. The URL comes from the converter and is left empty when the converter
		/// gives null.
		/// </summary>
		private bool GetImageInfo(string propName, out Size size, out string url)
		{
			url = string.Empty;
			size = Size.Empty;

			PropertyManager pm = (PropertyManager)GetPropertyOwner(null);

			LocalizableImageReference propertyValue = pm.GetPropertyValue(propName) as LocalizableImageReference;
			if (propertyValue == null || propertyValue.IsNoneRef)
				return false;

			var context = new TypeDescriptorContext(GetPropertyDescriptor(propName), pm);
			KBModel model = PropertyContextHelper.GetModel(context);
			Image image = Image.Get(model, propertyValue.EntityKey.Id);
			ImageItem itemTheme = image.GetImageForTheme(Part.KBObject.Key);
			if (itemTheme != null)
			{
				object convertedUrl = pm.GetPropertyDefinition(propName).PropertyConverter.ConvertTo(context, System.Globalization.CultureInfo.InvariantCulture, propertyValue, typeof(CssString));
				if (convertedUrl != null)
					url = convertedUrl.ToString();

				SingleImage simage = itemTheme.Image;
				if (!simage.IsExternal)
				{
					using (ImageWrapper imgWrapper = simage.GetImage())
					{
						size = imgWrapper.Image.Size;
					}

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// A CssName flag overrides the property name used in CSS; otherwise the definition's own
		/// name is used.
		/// </summary>
		static string GetPropertyName(PropDefinition pd)
		{
			string cssName;
			if (!pd.HasFlag("CssName", out cssName))
				return pd.Name;

			return cssName;
		}

		/// <summary>
		/// Collects WriteStyleRuleContent's output into a string, so callers can skip a rule when
		/// nothing was written.
		/// </summary>
		private string GetStyleRuleContent(string subClass, bool forDesigner, int indentLevel, bool strictFilter = false)
		{
			StringBuilder sb = new StringBuilder();
			using (TextWriter tr = new StringWriter(sb))
			{
				WriteStyleRuleContent(tr, subClass, forDesigner, indentLevel, strictFilter);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Writes one declaration per property flagged SendToCss whose flag value fits subClass.
		/// Underscores in the name become hyphens.
		/// </summary>
		private void WriteStyleRuleContent(TextWriter writer, string subClass, bool forDesigner, int indentLevel, bool strictFilter = false)
		{
			PropertyManager pm = (PropertyManager)GetPropertyOwner(null);

			foreach (PropDefinition pd in pm.GetPropertiesDefinitions())
			{
				if (!pd.HasFlag("SendToCss"))
					continue;

				string cssName = GetPropertyName(pd).Replace('_', '-');
				bool addProperty = false;

				foreach (KeyValuePair<string, string> pair in pd.Flags)
				{
					if (pair.Key == "SendToCss")
					{
						// An empty SendToCss value marks a property that applies to every
						// sub-class. The strict filter used for :before/:after ignores it.
						if (!strictFilter && (pair.Value == ""))
						{
							addProperty = true;
							break;
						}
						else if (ThemeStyle.Apply(pair.Value, subClass))
						{
							addProperty = true;
							string value = pair.Value.ToLower();
							if (value.Contains("all"))
								break;

							// For a specific sub-class match, the leading segment is dropped, e.g.
							// "title-color" becomes "color". If the name has no hyphen, IndexOf
							// gives -1 and the whole name is kept. Flag values containing "all"
							// keep the full name.
							cssName = cssName.Substring(cssName.IndexOf('-') + 1);
							break;
						}
					}
				}
				if (addProperty)
				{
					Type type = typeof(string);
					// The designer prefers the CssStringDesigner form, then CssString, and
					// otherwise falls back to a plain string.
					if (forDesigner && pd.PropertyConverter.CanConvertTo(typeof(CssStringDesigner)))
						type = typeof(CssStringDesigner);
					else if (pd.PropertyConverter.CanConvertTo(typeof(CssString)))
						type = typeof(CssString);

					var context = new TypeDescriptorContext(GetPropertyDescriptor(pd.Name), pm);

					// For a button slice sub-class, the slice's image size is written ahead of its
					// other declarations: height plus width, or a transparent background for the
					// middle slice.
					if(subClass == "Left" && pd.Name == "buttonLeft_background_image" || 
					   subClass == "Right" && pd.Name == "buttonRight_background_image" ||
					   subClass == "Background" && pd.Name == "buttonBackground_background_image")
					{
						string imageUrl;
						Size imageSize;
						if (GetImageInfo(pd.Name, out imageSize, out imageUrl))
						{
							WriteIndent(writer, indentLevel + 1);
							writer.WriteLine("height: {0}px;", imageSize.Height);

							WriteIndent(writer, indentLevel + 1);
							if (subClass == "Background")
								writer.WriteLine("background-color: Transparent;");
							else
								writer.WriteLine("width: {0}px;", imageSize.Width);
						}
					}

					object value = pd.PropertyConverter.ConvertTo(context, System.Globalization.CultureInfo.InvariantCulture, GetPropertyValue(pd.Name), type);					

					ThemeStyle parentStyle = Parent;

					if(value != null && value.ToString().Trim().Length > 0)
					{
						object defaultValue = pd.PropertyConverter.ConvertTo(context, System.Globalization.CultureInfo.InvariantCulture, pd.GetDefaultValue(pm), type);

						// The declaration is written when a specific sub-class other than "All" is
						// requested without the strict filter. Otherwise it is written when the
						// style has no parent, has no default, differs from its default, or is
						// flagged SendDefaultToCss. So a child repeating an inherited default is
						// skipped.
						if (!string.IsNullOrEmpty(subClass) && subClass != "All" && !strictFilter || (parentStyle == null || defaultValue == null || value.ToString() != defaultValue.ToString() || pd.HasFlag("SendDefaultToCss")))
						{
							if (pd.Name == "customCssProperties") //Custom css properties handling
							{
								// customCssProperties holds free CSS text; each
								// semicolon-separated piece is written as its own declaration.
								foreach (string newProperty in SplitSemicolonSeparatedValue(value.ToString()))
								{
									WriteIndent(writer, indentLevel + 1);
									writer.WriteLine("{0};", newProperty.Trim());
								}
							}
							else
							{
								WriteIndent(writer, indentLevel + 1);
								writer.WriteLine("{0}: {1};", cssName, value);
							}
						}
					}
				}
			}
		}

		#region IDescriptive
		string IDescriptive.Type { get { return Messages.GxClassThemeStyleDescriptiveType; } }
		/// <summary>
		/// The descriptive name is the style's name, and the item is read-only whenever its KB
		/// object is.
		/// </summary>
		string IDescriptive.Description { get { return this.Name; } }

		bool IDescriptive.IsReadOnly
		{
			get { return this.Part.KBObject.IsReadOnly; }
		}
		#endregion
	}
}
