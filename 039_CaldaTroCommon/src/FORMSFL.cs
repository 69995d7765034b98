/*
 * Lists the stored keys for a grid-style form element, together with constants for its choices and
 * enums tagged with the matching stored value. Many keys are in upper case or carry a prefix.
 * Several settings share the same stored strings, so a value only has meaning together with its
 * key.
 */
using System;
using System.Drawing.Design;

using Jalnora.Common;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.UI.Framework.Extensions;
using Jalnora.Architecture.UI.Framework.UIModel;
using Jalnora.Architecture.UI.Framework.UIModel.Properties;
using Jalnora.Architecture.Language.Services;


using icp = Jalnora.Architecture.UI.Framework.UIModel.ICPExtension;
using prop = CaldaTro.Common.Properties.FORMSFL;
using p = Jalnora.Common.Properties;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public class FORMSFL
		{
			// Properties
			public const string AutoResize				= "AutoResize";
			public const string BackColor				= "BackColor";
			public const string BorderStyle				= "BorderStyle";
			public const string BorderWidth				= "BorderWidth";
			public const string Columns					= "Columns";
			/// <summary>
			/// BaseTrn is stored as "ControlBaseTable". Conditions is stored as "ControlWhere", the
			/// same key FORMSFC uses for its Conditions.
			/// </summary>
			public const string BaseTrn					= "ControlBaseTable";
			public const string Conditions				= "ControlWhere";
			public const string Enabled					= "Enabled";
			public const string Fill					= "Fill";
			public const string FontBold				= "FontBold";
			public const string FontItalic				= "FontItalic";
			public const string FontName				= "FontName";
			public const string FontSize				= "FontSize";
			public const string FontStrikethru			= "FontStrikethru";
			public const string FontUnderline			= "FontUnderline";
			public const string ForeColor				= "ForeColor";
			public const string FormType				= "FormType";
			public const string FromDefault				= "FromDefault";
			public const string FromStyle				= "FromStyle";
			public const string GxObjClass				= "GxObjClass";
			public const string Height					= "Height";
			public const string HelpKeyword				= "HelpKeyword";
			public const string HorizontalScroll		= "HorizontalScroll";
			public const string Left					= "Left";
			/// <summary>
			/// LinesBackColor and Linesbackcolortext are two separate keys, "LinesBackColor" and
			/// "LinesBackColorText". The same pairing holds for the lines fore color and for the
			/// two title colors below.
			/// </summary>
			public const string LinesBackColor			= "LinesBackColor";
			public const string Linesbackcolortext		= "LinesBackColorText"			;			
			public const string LinesColor				= "LinesColor";
			public const string LineSelector			= "LineSelector";
			public const string LinesFont				= "LinesFont";
			public const string Linesforecolortext		= "LinesForeColorText"			;
			/// <summary>
			/// LoadAtStartup and LoadRecords are distinct keys, "LOAD" and "LOADALL", yet both take
			/// "NO" or "YES" as values.
			/// </summary>
			public const string LoadAtStartup			= "LOAD"                        ;
			public const string LoadRecords             = "LOADALL"                     ;
			public const string Name					= "Name";
			/// <summary>
			/// Order is stored under "PROP_SFL_GRID_ORDER", while ClickToSortInGrid further down
			/// uses "SUBFILE_ORDER". They are two different keys.
			/// </summary>
			public const string Order					= "PROP_SFL_GRID_ORDER"			;
			public const string Redraw					= "Redraw";
			/// <summary>
			/// AutomaticRefresh, Lapse and Triggers use keys that all start with "REFRESH", but
			/// each is a separate entry with its own value table.
			/// </summary>
			public const string AutomaticRefresh		= "REFRESH"                     ;
			public const string Lapse					= "REFRESH_TOUT"                ;
			public const string Triggers				= "REFRESH_TOUT_TRIG"           ;
			public const string Collection				= "SdtColMember"				;
			public const string ClickToSortInGrid		= "SUBFILE_ORDER";
			public const string Tag						= "Tag";
			public const string TitleBackColor			= "TitleBackColor";
			public const String Titlebackcolortext	    = "TitleBackColorText";
			public const string TitleColor				= "TitleColor";
			public const string TitleFont				= "TitleFont";
			public const string Titleforecolortext		= "TitleForeColorText"			;
			public const string Top						= "Top";
			public const string Visible					= "visible";
			public const string WhenToRefresh			= "WHENREFRESH";
			public const string Width					= "Width";
			
			
			// Properties values
			public class BorderStyle_Values
			{
				/// <summary>
				/// These are stored as the ints 0 to 2, equal to the positions of
				/// BorderStyle_Enum's members. V_3d carries a prefix because a C# identifier cannot
				/// start with a digit.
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

			public class LoadAtStartup_Values
			{
				/// <summary>
				/// LoadRecords_Values uses the same two strings. A stored "YES" therefore
				/// corresponds to Yes under the "LOAD" key but to LoadAllRecords under "LOADALL".
				/// </summary>
				public const string No                  = "NO"  ;
				public const string Yes                 = "YES" ;
			}
			
			public enum LoadAtStartup_Enum
			{
				[EnumerationValue(LoadAtStartup_Values.No)]
				No,
				[EnumerationValue(LoadAtStartup_Values.Yes)]
				Yes,
			}

			public class LoadRecords_Values
			{
				public const string LoadOnRequest       = "NO"  ;
				public const string LoadAllRecords      = "YES" ;
			}
			
			public enum LoadRecords_Enum
			{
				[EnumerationValue(LoadRecords_Values.LoadOnRequest)]
				LoadOnRequest,
				[EnumerationValue(LoadRecords_Values.LoadAllRecords)]
				LoadAllRecords,
			}

			public class AutomaticRefresh_Values
			{
				/// <summary>
				/// "ALL" also appears as Triggers_Values.Always, and "FOCUS" appears in both
				/// Triggers_Values and WhenToRefresh_Values. Compare a value only with the
				/// constants for the key it came from.
				/// </summary>
				public const string WhenAnyVariableChanges              = "ALL" ;
				public const string OnlyWhenVariablesInConditionsChange = "COND";
			}

			public enum AutomaticRefresh_Enum
			{
				[EnumerationValue(AutomaticRefresh_Values.WhenAnyVariableChanges)]
				WhenAnyVariableChanges,
				[EnumerationValue(AutomaticRefresh_Values.OnlyWhenVariablesInConditionsChange)]
				OnlyWhenVariablesInConditionsChange,
			}
			
			public class Triggers_Values
			{
				public const string Always              = "ALL"     ;
				public const string OnlyWhenTheObjectHasTheFocus  = "FOCUS"       ;
			}

			public enum Triggers_Enum
			{
				[EnumerationValue(Triggers_Values.Always)]
				Always,
				[EnumerationValue(Triggers_Values.OnlyWhenTheObjectHasTheFocus)]
				OnlyWhenTheObjectHasTheFocus,
			}
			
			public class ClickToSortInGrid_Values
			{
				/// <summary>
				/// Disabled and Enabled are stored as "N" and "Y". The enum members are tagged with
				/// these strings, so the member names never appear in stored data.
				/// </summary>
				public const string Disabled              = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Enabled                = "Y" ;
			}

			public enum ClickToSortInGrid_Enum
			{
				[EnumerationValue(ClickToSortInGrid_Values.Disabled)]
				Disabled,
				[EnumerationValue(ClickToSortInGrid_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue,
				[EnumerationValue(ClickToSortInGrid_Values.Enabled)]
				Enabled,
			}

			public class WhenToRefresh_Values
			{
				public const string WhileVariablesAreBeingModified = "CHANGE"  ;
				public const string WhenAGridReceivesFocus                = "FOCUS" ;
			}
			
			public enum WhenToRefresh_Enum
			{
				[EnumerationValue(WhenToRefresh_Values.WhileVariablesAreBeingModified)]
				WhileVariablesAreBeingModified,
				[EnumerationValue(WhenToRefresh_Values.WhenAGridReceivesFocus)]
				WhenAGridReceivesFocus,
			}
		}
	}
}
