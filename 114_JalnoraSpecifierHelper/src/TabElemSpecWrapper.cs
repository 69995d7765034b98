/*
 * Emits a tab control as the tabcontrol token with fixed white back and black fore colors, plus
 * hidetabs when HideTabs is set. Its Width and Height also size the rects of its child tab pages.
 */
using System.Text;

using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;

namespace Jalnora.Specifier.Helper
{
	internal class TabElemSpecWrapper : BaseElemSpecWrapper
	{
		public override string GetToken(int id, int parentId)
		{
			return "tabcontrol";
		}

		protected override string GetLit_i_PropList(int id, int parentId)
		{
			StringBuilder sbPropList = new StringBuilder(base.GetLit_i_PropList(id, parentId));
			sbPropList.Append(",back(rgb(255,255,255)),fore(rgb(0,0,0))");

			bool hideTabs = (bool)Element["HideTabs"];
			if (hideTabs)
				sbPropList.Append(", hidetabs");
			return sbPropList.ToString();
		}
	}
}
