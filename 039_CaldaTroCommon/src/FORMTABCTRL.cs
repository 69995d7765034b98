/*
 * Holds the keys for a control with tabs: its position and size, font, style and visibility, plus
 * keys for hiding tabs, counting pages and picking the active page. It has no value tables.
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
using prop = CaldaTro.Common.Properties.FORMTABCTRL;
using p = Jalnora.Common.Properties;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public class FORMTABCTRL
		{
			// Properties
			public const string Enabled					= "Enabled";
			public const string FontBold				= "FontBold";
			public const string FontItalic				= "FontItalic";
			public const string FontName				= "FontName";
			public const string FontSize				= "FontSize";
			public const string FontStrikethru			= "FontStrikethru";
			public const string FontUnderline			= "FontUnderline";
			public const string FormType				= "FormType";
			public const string FromDefault				= "FromDefault";
			public const string FromStyle				= "FromStyle";
			public const string Height					= "Height";
			public const string HelpKeyword				= "HelpKeyword";
			public const string HideTabs				= "HideTabs"				;
			/// <summary>
			/// PageCount and ActivePage are stored as "IdPageCount" and "IdTabActivePage". The
			/// field names drop the "Id" prefix, so search by the string when tracing stored data.
			/// </summary>
			public const string PageCount				= "IdPageCount";
			public const string ActivePage				= "IdTabActivePage"			;
			public const string Left					= "Left";
			public const string Name					= "Name";
			public const string Tag						= "Tag";
			public const string Top						= "Top";
			/// <summary>
			/// "visible" is lowercase here, as in the other key classes. Keep the string exactly as
			/// written.
			/// </summary>
			public const string Visible					= "visible";
			public const string Width					= "Width";
		}
	}
}
