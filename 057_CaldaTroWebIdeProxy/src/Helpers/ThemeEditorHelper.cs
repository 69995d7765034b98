/*
 * Exposes the inner theme style of a wrapped style either as CSS text with its tabs replaced or as
 * the HTML preview built by PreviewHelper.
 */
using Jalnora.Common.Helpers;
using CaldaTro.WebIdeProxy.Parts;
using CaldaTro.Common.Objects.Themes;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.WebForm;

namespace CaldaTro.WebIdeProxy.Helpers
{
	public class ThemeEditorHelper
	{
		public static string GetCssString(SolnoNotyle style)
		{
			// Uses the same GetStyleRule arguments as PreviewHelper, so this CSS matches the rule
			// shown in the preview.
			return GxUtil.ReplaceTabs(style.InnerStyle.GetStyleRule(false, null));
		}

		public static string GetPreview(SolnoNotyle style)
		{
			return PreviewHelper.GetPreviewHtmlSource(style.InnerStyle);
		}
	}
}
