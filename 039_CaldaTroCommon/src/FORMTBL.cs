/*
 * Holds only the keys shared by a simple layout element: font, position and size, form type, help
 * keyword, tag and visibility, with no value tables.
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
using prop = CaldaTro.Common.Properties.FORMTBL;
using p = Jalnora.Common.Properties;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public class FORMTBL
		{
			// Properties
			public const string Enabled					= "Enabled";
			/// <summary>
			/// Every key in this class matches its field name except Visible, whose stored key is
			/// the lowercase "visible".
			/// </summary>
			public const string FontBold				= "FontBold";
			public const string FontItalic				= "FontItalic";
			public const string FontName				= "FontName";
			public const string FontSize				= "FontSize";
			public const string FontStrikethru			= "FontStrikethru";
			public const string FontUnderline			= "FontUnderline";
			public const string FormType				= "FormType";
			public const string Height					= "Height";
			public const string HelpKeyword				= "HelpKeyword";
			public const string Left					= "Left";
			public const string Name					= "Name";
			public const string Tag						= "Tag";
			public const string Top						= "Top";
			public const string Visible					= "visible";
			public const string Width					= "Width";
		}
	}
}
