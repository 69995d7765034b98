/*
 * Emits a static text as a t term holding its formatted text and the literal token id. Its
 * property list adds border, fill, alignment, sizing, wrap and text-form color terms.
 */
using System;
using System.Drawing;
using System.Text;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.Types;
using Jalnora.Specifier.Helper.ToProlog;

namespace Jalnora.Specifier.Helper
{
	internal class LabelElemSpecWrapper : BaseElemSpecWrapper
	{
		public override string GetToken(int id, int parentId)
		{
			string text = ((FormElement)Element).GetPropertyValue<string>("Text");
			return string.Format("t({0},{1})", PrologFormat.ToString(text), TokensIds.Literal);
		}

		protected override string GetLit_i_PropList(int id, int parentId)
		{
			StringBuilder sbPropList = new StringBuilder(base.GetLit_i_PropList(id, parentId));
			sbPropList.AppendFormat(", outstyle({0})", GetOutStyle());

			// Any back color other than Transparent marks the label as filled.
			if ((Color)Element["BackColor"] != Color.Transparent)
				sbPropList.AppendFormat(", fill");

			sbPropList.AppendFormat(", align({0})", GetAlign());

			bool autoResize = (bool)Element["Autosize"];
			if (autoResize)
				sbPropList.AppendFormat(", noclip");

			bool wrap = (bool)Element["Wrap"];
			if (wrap)
				sbPropList.AppendFormat(", wrap");

			object formType = Element["FormType"];
			// On text forms the fore and back text colors become a gxcolor term, e.g. Lime on
			// Black collapses to gxcolor([]).
			if (FormType.Text.ToString().Equals(formType))
				sbPropList.AppendFormat(", gxcolor({0})", GxColor("ForeColorText", "BackColorText"));

			return sbPropList.ToString();
		}
	}
}
