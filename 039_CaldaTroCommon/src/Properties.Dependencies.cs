/*
 * Declares string constants that name stored properties, grouped into one nested class per object
 * or settings kind inside the partial Properties class. Where a property has a fixed set of
 * choices, an enum tags each member with an EnumerationValue string, and a sibling _Values class
 * repeats the same strings as plain constants. Code can therefore use either the typed enum member
 * or the raw text. Nothing here runs: every member is either a compile-time constant or an enum
 * type. In every pair shown, the strings in the enum attributes match those in the _Values twin.
 */
using System;
using Jalnora.Architecture.Language.Properties;
using Jalnora.Common;

namespace CaldaTro.Common
{
	partial class Properties
	{
		#region GRP

		/// <summary>
		/// Three property keys. Name and Description map to strings equal to their own names, but
		/// ObjId maps to "Key", so the constant name and the stored key text differ.
		/// </summary>
		public class GRP
		{
			/// <summary>
			/// These are const fields, so C# copies their strings into every caller at compile
			/// time. An edit here takes effect in another assembly only after that assembly is
			/// rebuilt.
			/// </summary>
			public const string Description = "Description";
			public const string ObjId = "Key";
			public const string Name = "Name";
		}

		#endregion

		#region GXThemeResponsiveRule

		/// <summary>
		/// Keys for a responsive rule. Every string starts with "Rule", and the constant names drop
		/// that prefix: MaxWidth is "RuleMaxWidth" and Custom is "RuleCustomCondition".
		/// </summary>
		public class GXThemeResponsiveRule
		{
			public const string Rules = "RuleContent";
			public const string Custom = "RuleCustomCondition";
			public const string RuleId = "RuleId";
			public const string MaxWidth = "RuleMaxWidth";
			public const string MinWidth = "RuleMinWidth";
			public const string Name = "RuleName";
		}

		#endregion

		#region GXThemeTransform

		/// <summary>
		/// Keys and choice sets for a transform. None of its enums has a Null member, so the
		/// default value of each is its first member, numbered 0: Center, Bottom, CurrentControl or
		/// TranslateBy.
		/// </summary>
		public class GXThemeTransform
		{
			public enum AnchorPointX_Enum
			{
				[EnumerationValue("center")]
				Center,
				[EnumerationValue("left")]
				Left,
				[EnumerationValue("right")]
				Right,
			}

			public class AnchorPointX_Values
			{
				public const string Center = "center";
				public const string Left = "left";
				public const string Right = "right";
			}

			public enum AnchorPointY_Enum
			{
				[EnumerationValue("bottom")]
				Bottom,
				[EnumerationValue("middle")]
				Middle,
				[EnumerationValue("top")]
				Top,
			}

			public class AnchorPointY_Values
			{
				public const string Bottom = "bottom";
				public const string Middle = "middle";
				public const string Top = "top";
			}

			/// <summary>
			/// GxscaleRelativeTo_Enum, GxtranslationRelativeTo_Enum and RelativeTo_Enum are three
			/// separate types with identical members and strings. Moving a value from one to
			/// another needs a cast, which matches by underlying number: CurrentControl 0, Form 1,
			/// ParentControl 2.
			/// </summary>
			public enum GxscaleRelativeTo_Enum
			{
				/// <summary>
				/// Member names and strings differ here: CurrentControl is tagged "current" and
				/// ParentControl is tagged "parent".
				/// </summary>
				[EnumerationValue("current")]
				CurrentControl,
				[EnumerationValue("form")]
				Form,
				[EnumerationValue("parent")]
				ParentControl,
			}

			public class GxscaleRelativeTo_Values
			{
				public const string CurrentControl = "current";
				public const string Form = "form";
				public const string ParentControl = "parent";
			}

			public enum GxtranslationRelativeTo_Enum
			{
				[EnumerationValue("current")]
				CurrentControl,
				[EnumerationValue("form")]
				Form,
				[EnumerationValue("parent")]
				ParentControl,
			}

			public class GxtranslationRelativeTo_Values
			{
				public const string CurrentControl = "current";
				public const string Form = "form";
				public const string ParentControl = "parent";
			}

			public enum RelativeTo_Enum
			{
				[EnumerationValue("current")]
				CurrentControl,
				[EnumerationValue("form")]
				Form,
				[EnumerationValue("parent")]
				ParentControl,
			}

			public class RelativeTo_Values
			{
				public const string CurrentControl = "current";
				public const string Form = "form";
				public const string ParentControl = "parent";
			}

			public enum Type_Enum
			{
				[EnumerationValue("translate_by")]
				TranslateBy,
				[EnumerationValue("translate_to")]
				TranslateTo,
			}

			public class Type_Values
			{
				public const string TranslateBy = "translate_by";
				public const string TranslateTo = "translate_to";
			}

			/// <summary>
			/// Constant names and key prefixes do not line up. RelativeTo, ValueX and ValueY hold
			/// the gxresize_ keys, and Angle holds gxrotate_value. Only the Gxscale and
			/// Gxtranslation constants carry their prefix in the name.
			/// </summary>
			public const string RelativeTo = "gxresize_relative_to";
			public const string ValueX = "gxresize_value_x";
			public const string ValueY = "gxresize_value_y";
			public const string Angle = "gxrotate_value";
			public const string GxscaleRelativeTo = "gxscale_relative_to";
			public const string GxscaleValueX = "gxscale_value_x";
			public const string GxscaleValueY = "gxscale_value_y";
			public const string AnchorPointX = "gxtransform_anchor_point_x";
			public const string AnchorPointY = "gxtransform_anchor_point_y";
			public const string Name = "gxtransform_name";
			/// <summary>
			/// Type is paired by name with Type_Enum and Type_Values, whose strings are
			/// "translate_by" and "translate_to".
			/// </summary>
			public const string Type = "gxtransform_translation_type";
			public const string GxtranslationRelativeTo = "gxtranslation_relative_to";
			public const string GxtranslationValueX = "gxtranslation_value_x";
			public const string GxtranslationValueY = "gxtranslation_value_y";
		}

		#endregion

		#region GxThemeFont

		/// <summary>
		/// Font keys and choice sets. Each enum starts with a Null member tagged with an empty
		/// string, so an enum left at its default value of 0 pairs with the Null constant in the
		/// matching _Values class.
		/// </summary>
		public class GXThemeFont
		{
			public enum Stretch_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("condensed")]
				Condensed,
				[EnumerationValue("expanded")]
				Expanded,
				[EnumerationValue("extra-condensed")]
				ExtraCondensed,
				[EnumerationValue("extra-expanded")]
				ExtraExpanded,
				[EnumerationValue("semi-condensed")]
				SemiCondensed,
				[EnumerationValue("semi-expanded")]
				SemiExpanded,
				[EnumerationValue("ultra-condensed")]
				UltraCondensed,
				[EnumerationValue("ultra-expanded")]
				UltraExpanded,
			}

			public class Stretch_Values
			{
				public const string Null = "";
				public const string Condensed = "condensed";
				public const string Expanded = "expanded";
				public const string ExtraCondensed = "extra-condensed";
				public const string ExtraExpanded = "extra-expanded";
				public const string SemiCondensed = "semi-condensed";
				public const string SemiExpanded = "semi-expanded";
				public const string UltraCondensed = "ultra-condensed";
				public const string UltraExpanded = "ultra-expanded";
			}

			public enum Style_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("italic")]
				Italic,
				[EnumerationValue("oblique")]
				Oblique,
			}

			public class Style_Values
			{
				public const string Null = "";
				public const string Italic = "italic";
				public const string Oblique = "oblique";
			}

			/// <summary>
			/// Members are numbered by position, not by weight: V_100 is 1, V_400 is 4 and Bold is
			/// 10. The weight number exists only in the attribute string and the Weight_Values
			/// constants, never in the enum's integer.
			/// </summary>
			public enum Weight_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("100")]
				V_100,
				[EnumerationValue("200")]
				V_200,
				[EnumerationValue("300")]
				V_300,
				[EnumerationValue("400")]
				V_400,
				[EnumerationValue("500")]
				V_500,
				[EnumerationValue("600")]
				V_600,
				[EnumerationValue("700")]
				V_700,
				[EnumerationValue("800")]
				V_800,
				[EnumerationValue("900")]
				V_900,
				[EnumerationValue("bold")]
				Bold,
			}

			public class Weight_Values
			{
				public const string Null = "";
				public const string V_100 = "100";
				public const string V_200 = "200";
				public const string V_300 = "300";
				public const string V_400 = "400";
				public const string V_500 = "500";
				public const string V_600 = "600";
				public const string V_700 = "700";
				public const string V_800 = "800";
				public const string V_900 = "900";
				public const string Bold = "bold";
			}

			/// <summary>
			/// Each key here starts with gxfont_, and the constants Stretch, Style and Weight are
			/// paired by name with the enums and _Values classes above.
			/// </summary>
			public const string File = "gxfont_file";
			public const string Name = "gxfont_name";
			public const string Stretch = "gxfont_strech";
			public const string Style = "gxfont_style";
			public const string Unicode = "gxfont_unicode";
			public const string Weight = "gxfont_weight";
		}

		#endregion

		#region HELP GENERATION

		public partial class HELPGENSETTINGS
		{
			/// <summary>
			/// HELPGENSETTINGS is partial, so other files may add members to it. The keys in this
			/// section mix Chm, HelpGenerator and HelpHtmlPage prefixes within the one class.
			/// </summary>
			public const string CustomContentPath = "ChmCustomContent";
			public const string CustomIndexPath = "ChmCustomIndex";
			public const string CustomMainHtmlPage = "ChmCustomMainPage";
			public const string IncludeFullTextSearch = "ChmIncludeFullTextSearch";
			public const string ChmCompilerPath = "HelpGeneratorCHMCompiler";
			public const string Language = "HelpGeneratorLanguage";

			/// <summary>
			/// In this section, each _Values class holds the choice strings for the key declared
			/// right after it; for example, ObjectsOptions_Values goes with ObjectsOptions. Unlike
			/// the theme classes, none of them has an enum twin.
			/// </summary>
			public class ObjectsOptions_Values
			{
				public const string GenerateHelpForAllObjects = "idHGObjOpt_AllObjects";
				public const string OnlyForObjectsModifiedAfterLastHelpGeneration = "idHGObjOpt_UpdObjects";
			}

			public const string ObjectsOptions = "HelpGeneratorObjectsOptions";

			/// <summary>
			/// Chm and Html are the two choice strings for the GenerationType key below.
			/// </summary>
			public class GenerationType_Values
			{
				public const string Chm = "HelpGeneratorTypeCHM";
				public const string Html = "HelpGeneratorTypeHtml";
			}

			public const string GenerationType = "HelpGeneratorType";
			public const string IncludeCss = "HelpHtmlPageCss";
			public const string IncludeAttributesDomainsReferences = "HelpHtmlPageIncludeAttRef";
			public const string IncludeObjectReferences = "HelpHtmlPageIncludeObjRef";
			public const string IncludeDescriptionAsPageTitle = "HelpHtmlPageIncludeTitle";
			public const string IncludeVariablesReferences = "HelpHtmlPageIncludeVarRef";

			/// <summary>
			/// Format_Values supplies the choice strings for the Format key, which holds
			/// HelpHtmlPageSeeAlsoFormat.
			/// </summary>
			public class Format_Values
			{
				public const string CommaSeparatedList = "idHLPSeeAlsoFormatList";
				public const string LinksInATable = "idHLPSeeAlsoFormatTable";
			}

			public const string Format = "HelpHtmlPageSeeAlsoFormat";

			/// <summary>
			/// Unlike every other _Values class in this document, these are int constants from 1
			/// through 6. They pair with a numeric setting rather than a string one.
			/// </summary>
			public class TableColumnsCount_Values
			{
				public const int V_1 = 1;
				public const int V_2 = 2;
				public const int V_3 = 3;
				public const int V_4 = 4;
				public const int V_5 = 5;
				public const int V_6 = 6;
			}

			/// <summary>
			/// TableColumnsCount is paired by name with TableColumnsCount_Values above. SeeAlsoText
			/// has no choice class.
			/// </summary>
			public const string TableColumnsCount = "HelpHtmlPageSeeAlsoTableColumns";
			public const string SeeAlsoText = "HelpHtmlPageSeeAlsoText";
		}

		#endregion
	}
}
