/*
 * Supplies the allowed values of TabPageSDClassThemeStyle's FontCategory, FontStyle and FontWeight
 * keys, once as _Values string constants and once as enums tagged with the same strings. The
 * _Values and _Enum suffixes keep these nested type names from clashing with the FontStyle and
 * FontWeight key constants of the same class, which C# would reject as duplicate members.
 */
using Jalnora.Common.Framework.Properties;
using Jalnora.Common.Properties;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class TabPageSDClassThemeStyle
		{
			public partial class FontCategory_Values
			{
				public const string Null = "";
				public const string Body = "body";
				public const string Caption1 = "caption1";
				public const string Caption2 = "caption2";
				public const string Footnote = "footnote";
				public const string Headline = "headline";
				public const string Subheadline = "subheadline";
			}
			public partial class FontStyle_Values
			{
				public const string Null = "";
				public const string Italic = "italic";
				public const string Normal = "normal";
			}
			public partial class FontWeight_Values
			{
				public const string Null = "";
				public const string Bold = "bold";
				public const string Normal = "normal";
			}
		}
		public partial class TabPageSDClassThemeStyle
		{
			public enum FontCategory_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("body")]
				Body,
				[EnumerationValueAttribute("caption1")]
				Caption1,
				[EnumerationValueAttribute("caption2")]
				Caption2,
				[EnumerationValueAttribute("footnote")]
				Footnote,
				[EnumerationValueAttribute("headline")]
				Headline,
				[EnumerationValueAttribute("subheadline")]
				Subheadline,
			}
			public enum FontStyle_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("italic")]
				Italic,
				[EnumerationValueAttribute("normal")]
				Normal,
			}
			/// <summary>
			/// Bold here is integer 1, so casting it to TableClassThemeStyle.FontWeight_Enum yields
			/// V_100. Converting between the two weight enums has to go through the attribute
			/// strings instead.
			/// </summary>
			public enum FontWeight_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("bold")]
				Bold,
				[EnumerationValueAttribute("normal")]
				Normal,
			}
		}
	}
}
