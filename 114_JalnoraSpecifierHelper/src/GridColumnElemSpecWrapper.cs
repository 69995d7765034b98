/*
 * Wraps an attribute shown as a grid column. Its token nests the t term inside the grid's s term,
 * and its property list adds width, position, visibility and text-form colors.
 */
using System;
using System.Text;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.Types;
using Jalnora.Specifier.Helper.ToProlog;

namespace Jalnora.Specifier.Helper
{
	internal class GridColumnElemSpecWrapper : BaseAttributeElemSpecWrapper
	{
		public override string GetToken_t_Format(int parentGridId)
		{
			// Braces are doubled so the t placeholders survive this format, e.g. grid id 7 gives
			// s(t({0},{1}),7), which ControlSpec then fills.
			return string.Format("s(t({{0}},{{1}}),{0})", parentGridId);
		}

		public string GetColumnToken(int parentId)
		{
			return GetToken("t({0},{1})", this.Id);
		}


		protected
		override string GetLit_i_PropList(int id, int parentId)
		{
			StringBuilder sbPropList = new StringBuilder(base.GetLit_i_PropList(id, parentId));
			int width = (int)Element["Width"];
			object formType = Element["FormType"];
			if (FormType.Text.ToString().Equals(formType))
				width *= FormClass.TextGridSize.Width;
			sbPropList.AppendFormat(", width({0})", width);
			// Position is counted from the grid's id: grid 10 and column 12 give pos(1).
			sbPropList.AppendFormat(", pos({0})", id - parentId - 1);

			sbPropList.Append(", pic([])");

			if (!Element.GetPropertyValue<bool>("visible"))
				sbPropList.Append(", hidden");

			if (FormType.Text.ToString().Equals(formType))
			{
				sbPropList.AppendFormat(", titgxcolor({0})", GxColor("TitleForeColorText", "TitleBackColorText"));
				sbPropList.AppendFormat(", gxcolor({0})", GxColor("LinesForeColorText", "LinesBackColorText"));
			}
			return sbPropList.ToString();
		}
	}
}
