/*
 * Holds the keys for a single tab page: its caption, back color, font, style, help keyword, tag
 * and visibility. It has no position or size keys.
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
using prop = CaldaTro.Common.Properties.FORMTABPAGE;
using p = Jalnora.Common.Properties;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public class FORMTABPAGE
		{
			// Properties
			public const string BackColor				= "BackColor";
			/// <summary>
			/// The names are crossed: InternalCaption holds "Caption", while the field named
			/// Caption holds "CaptionExpression". Picking a key by the word alone would reach the
			/// other entry.
			/// </summary>
			public const string InternalCaption			= "Caption"					;
			public const string Caption					= "CaptionExpression"			;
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
			public const string HelpKeyword				= "HelpKeyword";
			public const string Name					= "Name";
			public const string Tag						= "Tag";
			public const string Visible					= "visible";
		}
	}
}
