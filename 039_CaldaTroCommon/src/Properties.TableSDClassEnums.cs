/*
 * Gives TableSDClassThemeStyle the allowed strings for its BackgroundImageFillMode and BorderStyle
 * keys, as _Values constants and as enums whose attributes repeat them.
 */
using System;
using Jalnora.Common.Framework.Properties;
using Jalnora.Common.Properties;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class TableSDClassThemeStyle
		{
			public partial class BackgroundImageFillMode_Values
			{
				/// <summary>
				/// The constant is named ScaleToFill but its stored string is "stretch".
				/// </summary>
				public const string ScaleToFill = "stretch";
				public const string Tile = "tile";
			}
			public partial class BorderStyle_Values
			{
				public const string Null = "";
				public const string Dashed = "dashed";
				public const string Dotted = "dotted";
				public const string Double = "double";
				public const string None = "none";
				public const string Solid = "solid";
			}
		}
		public partial class TableSDClassThemeStyle
		{
			/// <summary>
			/// Unlike BorderStyle_Enum below, this enum has no Null member, so ScaleToFill is
			/// integer 0 and default(BackgroundImageFillMode_Enum) yields it, with "stretch".
			/// </summary>
			public enum BackgroundImageFillMode_Enum
			{
				[EnumerationValueAttribute("stretch")]
				ScaleToFill,
				[EnumerationValueAttribute("tile")]
				Tile,
			}
			public enum BorderStyle_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("dashed")]
				Dashed,
				[EnumerationValueAttribute("dotted")]
				Dotted,
				[EnumerationValueAttribute("double")]
				Double,
				[EnumerationValueAttribute("none")]
				None,
				[EnumerationValueAttribute("solid")]
				Solid,
			}
		}
	}
}
