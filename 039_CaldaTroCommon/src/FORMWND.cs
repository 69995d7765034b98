/*
 * Holds the keys for a window: its caption, colors, bounds, four Data* edge keys, offsets for its
 * controls and its window state, with one value table for the state.
 */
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
using prop = CaldaTro.Common.Properties.FORMWND;
using p = Jalnora.Common.Properties;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public class FORMWND
		{
			// Properties
			public const string BackColor				= "BackColor";
			public const string BorderWidth				= "BorderWidth";
			/// <summary>
			/// Caption holds "CaptionExpression" and InternalCaption holds "Title". The window's
			/// two caption keys are therefore told apart by these constants, not by the words
			/// Caption or Title.
			/// </summary>
			public const string Caption					= "CaptionExpression"			;
			public const string DataBottom				= "DataBottom";
			public const string DataLeft				= "DataLeft";
			public const string DataRight				= "DataRight";
			public const string DataTop					= "DataTop";
			public const string Enabled					= "Enabled";
			public const string Fill					= "Fill";
			public const string ForeColor				= "ForeColor";
			public const string FormType				= "FormType";
			public const string FromDefault				= "FromDefault";
			public const string FromStyle				= "FromStyle";
			public const string Height					= "Height";
			public const string HelpKeyword				= "HelpKeyword";
			/// <summary>
			/// ControlsOffsetX and ControlsOffsetY are stored as "IdOffsetX" and "IdOffsetY".
			/// </summary>
			public const string ControlsOffsetX			= "IdOffsetX";
			public const string ControlsOffsetY			= "IdOffsetY";
			public const string Left					= "Left";
			public const string Name					= "Name";
			public const string Tag						= "Tag";
			public const string InternalCaption			= "Title"						;
			public const string Top						= "Top";
			public const string Visible					= "visible";
			public const string Width					= "Width";
			public const string WindowState				= "WindowState"					;
			
			// Properties values
			public class WindowState_Values
			{
				/// <summary>
				/// The digit in each name equals its stored int, 0 to 2. That number is also the
				/// member's position in WindowState_Enum.
				/// </summary>
				public const int Normal0                           = 0 ;
				public const int Minimized1                         = 1 ;
				public const int Maximized2                           = 2 ;
			}
			
			public enum WindowState_Enum
			{
				[EnumerationValue(WindowState_Values.Normal0)]
				Normal0,
				[EnumerationValue(WindowState_Values.Minimized1)]
				Minimized1,
				[EnumerationValue(WindowState_Values.Maximized2)]
				Maximized2,
			}
		}
	}
}
