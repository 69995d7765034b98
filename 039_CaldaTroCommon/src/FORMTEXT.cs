/*
 * Holds the keys for a text element and two value tables: border style stored as numbers and
 * horizontal alignment stored as lowercase words. As in the other key classes, each enum member is
 * tagged with its stored value.
 */
using System;
using System.Drawing;
using System.Drawing.Design;

using Jalnora.Common;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.UI.Framework.Extensions;
using Jalnora.Architecture.UI.Framework.UIModel;
using Jalnora.Architecture.UI.Framework.UIModel.Properties;

using icp = Jalnora.Architecture.UI.Framework.UIModel.ICPExtension;
using prop = CaldaTro.Common.Properties.FORMTEXT;
using p = Jalnora.Common.Properties;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public class FORMTEXT
		{
			// Properties
			public const string AutoResize				= "AutoResize";
			/// <summary>
			/// Autosize and AutoResize are two separate keys that differ only in wording, so they
			/// must not be merged.
			/// </summary>
			public const string Autosize                = "Autosize"                    ;	
			public const string BackColor				= "BackColor";					
			/// <summary>
			/// BackColor and Backcolortext, like ForeColor and Forecolortext, are distinct keys,
			/// for example "BackColor" versus "BackColorText".
			/// </summary>
			public const string Backcolortext			= "BackColorText"				;
			public const string Backstyle				= "Backstyle";
			public const string BorderStyle				= "BorderStyle";
			public const string BorderWidth				= "BorderWidth";
			/// <summary>
			/// Caption holds "CaptionExpression", and InternalCaption further down holds "Text".
			/// The field named Caption is not stored under the word Caption.
			/// </summary>
			public const string Caption					= "CaptionExpression"			;
			public const string Enabled					= "Enabled";
			public const string Font					= "Font";
			public const string FontBold				= "FontBold";
			public const string FontItalic				= "FontItalic";
			public const string FontName				= "FontName";
			public const string FontSize				= "FontSize";
			public const string FontStrikethru			= "FontStrikethru";
			public const string FontUnderline			= "FontUnderline";
			public const string ForeColor				= "ForeColor";
			public const string Forecolortext			= "ForeColorText"				;
			public const string FormType				= "FormType";
			public const string FromDefault				= "FromDefault";
			public const string FromStyle				= "FromStyle";
			public const string Height					= "Height";
			public const string HelpKeyword				= "HelpKeyword";
			public const string HorizontalAlignment		= "HorizontalAlignment";
			public const string Left					= "Left";
			public const string Name					= "Name";
			public const string Tag						= "Tag";
			public const string InternalCaption			= "Text"						;			
			public const string Top						= "Top";
			public const string Visible					= "visible";
			public const string Width					= "Width";
			public const string Wrap					= "Wrap";
			
			// Properties values
			public class BorderStyle_Values
			{
				/// <summary>
				/// These are the same ints 0 to 2 as FORMSFL's BorderStyle_Values. They differ from
				/// the string border styles in FreeStyleGridClassThemeStyle.
				/// </summary>
				public const int None                           = 0 ;
				public const int Single                         = 1 ;
				public const int V_3d                           = 2 ;
			}
			
			public enum BorderStyle_Enum
			{
				[EnumerationValue(BorderStyle_Values.None)]
				None,
				[EnumerationValue(BorderStyle_Values.Single)]
				Single,
				[EnumerationValue(BorderStyle_Values.V_3d)]
				V_3d,
			}
			
			public class HorizontalAlignment_Values
			{
				/// <summary>
				/// The values are stored in lowercase while the enum members are capitalized, so
				/// compare stored text against these constants rather than member names.
				/// </summary>
				public const string Center              = "center" ;
				public const string Left           = "left" ;
				public const string Right              = "right" ;
			}
			
			public enum HorizontalAlignment_Enum
			{
				[EnumerationValue(HorizontalAlignment_Values.Center)]
				Center,
				[EnumerationValue(HorizontalAlignment_Values.Left)]
				Left,
				[EnumerationValue(HorizontalAlignment_Values.Right)]
				Right,
			}
		}
	}
}
