/*
 * Supplies the allowed values of TabSDClassThemeStyle's BorderStyle and TabsPosition keys, both as
 * _Values string constants and as enums whose EnumerationValueAttribute strings repeat those
 * constants.
 */
using System;
using Jalnora.Common.Framework.Properties;
using Jalnora.Common.Properties;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class TabSDClassThemeStyle
		{
			public partial class BorderStyle_Values
			{
				public const string Null = "";
				public const string Dashed = "dashed";
				public const string Dotted = "dotted";
				public const string Double = "double";
				public const string None = "none";
				public const string Solid = "solid";
			}
			public partial class TabsPosition_Values
			{
				public const string Null = "";
				public const string Bottom = "bottom";
				public const string Top = "top";
			}
		}
		public partial class TabSDClassThemeStyle
		{
			/// <summary>
			/// Same six strings in the same order as TableSDClassThemeStyle.BorderStyle_Enum, but a
			/// distinct type, so a value of one needs an explicit cast or a string round trip to
			/// become the other.
			/// </summary>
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
			public enum TabsPosition_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("bottom")]
				Bottom,
				[EnumerationValueAttribute("top")]
				Top,
			}
		}
	}
}
