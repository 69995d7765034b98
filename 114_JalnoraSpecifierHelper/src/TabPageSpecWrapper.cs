/*
 * Emits a tab page as the tabpage token with fixed back and fore colors; the base class derives
 * its rect from the parent tab control.
 */
using System.Text;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;

namespace Jalnora.Specifier.Helper
{
	internal class TabPageSpecWrapper : BaseElemSpecWrapper
	{
		public override string GetToken(int id, int parentId)
		{
			return "tabpage";
		}

		protected override string GetLit_i_PropList(int id, int parentId)
		{
			StringBuilder sbPropList = new StringBuilder(base.GetLit_i_PropList(id, parentId));
			sbPropList.Append(",back(rgb(236,233,216)),fore(rgb(0,0,0))");
			return sbPropList.ToString();
		}
	}
}
