/*
 * Emits a line as a rect term. The base class flattens its rect by orientation, and this class
 * adds fixed no-border fill styling and, on text forms, a fore color.
 */
using System;
using System.Text;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;

namespace Jalnora.Specifier.Helper
{
	internal class LineElemSpecWrapper : BaseElemSpecWrapper
	{
		public override string GetToken(int id, int parentId)
		{
			return string.Format("rect({0})", id);
		}

		protected override string GetLit_i_PropList(int id, int parentId)
		{
			StringBuilder sbPropList = new StringBuilder(base.GetLit_i_PropList(id, parentId));
			sbPropList.AppendFormat(", outstyle(none), fill");

			object formType = Element["FormType"];
			if (FormType.Text.ToString().Equals(formType))
				sbPropList.AppendFormat(", gxcolor({0})", GxColor("ForeColorText", null));

			return sbPropList.ToString();
		}
	}
}
