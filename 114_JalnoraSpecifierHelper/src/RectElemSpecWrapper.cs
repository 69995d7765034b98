/*
 * Emits a rectangle as a rect term with its border style, a fill flag for any non-transparent back
 * color and, on text forms, its fore color over BLK.
 */
using System;
using System.Drawing;
using System.Text;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;

namespace Jalnora.Specifier.Helper
{
	internal class RectElemSpecWrapper : BaseElemSpecWrapper
	{
		public override string GetToken(int id, int parentId)
		{
			return string.Format("rect({0})", id);
		}

		protected override string GetLit_i_PropList(int id, int parentId)
		{
			StringBuilder sbPropList = new StringBuilder(base.GetLit_i_PropList(id, parentId));
			sbPropList.AppendFormat(", outstyle({0})", GetOutStyle());

			if ((Color)Element["BackColor"] != Color.Transparent)
				sbPropList.AppendFormat(", fill");

			object formType = Element["FormType"];
			if (FormType.Text.ToString().Equals(formType))
				sbPropList.AppendFormat(", gxcolor({0})", GxColor("ForeColorText", null));

			return sbPropList.ToString();
		}
	}
}
