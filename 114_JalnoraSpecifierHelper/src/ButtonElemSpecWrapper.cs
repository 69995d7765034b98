/*
 * Describes a push button as a button token named after its event. Image buttons also get a bitmap
 * term, and every button gets a fixed dialog font.
 */
using System;
using System.Text;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.Types;

namespace Jalnora.Specifier.Helper
{
	internal class ButtonElemSpecWrapper : BaseElemSpecWrapper
	{
		public override string GetToken(int id, int parentId)
		{
			string eventName = GxEventReferenceConverter.GetEventForSpec(Element, Element["Event"].ToString());
			return string.Format("button({0})", Normalize.EventName(eventName));
		}

		protected override string GetLit_i_PropList(int id, int parentId)
		{
			StringBuilder sbPropList = new StringBuilder(base.GetLit_i_PropList(id, parentId));

			object buttonType = Element["Type"];
			// Type is compared as a boxed value, so only an int 1 matches; the bitmap term falls
			// back to '' when the image has no Prolog form.
			if (buttonType.Equals(1))
				sbPropList.AppendFormat(", bitmap({0})", GetPropertyAsProlog("Image") ?? "''");

			bool autoResize = (bool)Element["AutoResize"];
			if (autoResize)
				sbPropList.AppendFormat(", noclip");

			sbPropList.Append(", font('MS Shell Dlg',8,[])");

			return sbPropList.ToString();
		}
	}
}
