/*
 * Produces the window literal for the form canvas. Text forms get fixed styling, while other forms
 * get a title.
 */
using System;
using System.Text;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.Types;

namespace Jalnora.Specifier.Helper
{
	internal class CanvasElemSpecWrapper : BaseElemSpecWrapper
	{
		public override string GetToken(int id, int parentId)
		{
			return "window";
		}

		protected override string GetLit_i_PropList(int id, int parentId)
		{
			StringBuilder sbPropList = new StringBuilder(base.GetLit_i_PropList(id, parentId));

			object formType = Element["FormType"];
			if (FormType.Text.ToString().Equals(formType))
			{
				sbPropList.Append(",title([]),outstyle(single),fill,text,gxcolor([]),defgxcolor('GRN+','BLK')");
			}
			else
			{
				string title = Element["CaptionExpression"].ToString();
				// The caption expression is formatted through PrologFormat.ToString and wrapped in
				// a list, giving title([ ... ]).
				sbPropList.AppendFormat(",title([ {0} ])", PrologFormat.ToString(title));
			}
			return sbPropList.ToString();
		}
	}
}
