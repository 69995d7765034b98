/*
 * Builds the Prolog literal for an attribute-bound control outside a grid. It starts from the base
 * property list, which already holds ctlname and ctrltype, and appends display flags read from the
 * element's properties.
 */
using System;
using System.Text;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Types;
using Jalnora.Specifier.Helper.ToProlog;
using CaldaTro.Common.Parts.Form;

namespace Jalnora.Specifier.Helper
{
	internal class AttributeElemSpecWrapper : BaseAttributeElemSpecWrapper
	{
		/// <summary>
		/// Returns the plain t format whatever the parent grid id is; GridColumnElemSpecWrapper is
		/// the variant that nests it inside the grid's s term.
		/// </summary>
		public override string GetToken_t_Format(int parentGridId)
		{
			return "t({0},{1})";
		}

		protected override string GetLit_i_PropList(int id, int parentId)
		{
			StringBuilder sbPropList = new StringBuilder(base.GetLit_i_PropList(id, parentId));

			sbPropList.AppendFormat(", outstyle({0})", GetOutStyle());

			if ((bool)Element["Fill"])
				sbPropList.AppendFormat(", fill");

			sbPropList.AppendFormat(", align({0})", GetAlign());

			bool autoResize = (bool)Element["AutoResize"];
			if (autoResize)
				sbPropList.AppendFormat(", noclip");

			bool isReadOnly = (bool)Element["ReadOnly"];
			if (isReadOnly)
				sbPropList.Append(", readonly");

			bool isPassword = (bool)Element["IsPassword"];

			// ispwd is always written, as 1 or 0, while fill, noclip and readonly appear only when
			// their flag is true.
			sbPropList.AppendFormat(", ispwd({0})", isPassword ? 1 : 0);

			// e2n appears only for a non-empty EmptyAsNull string; a missing or non-string value
			// counts as empty and is skipped.
			string emptyAsNull = Element["EmptyAsNull"] as string;
			if (!string.IsNullOrEmpty(emptyAsNull))
				sbPropList.AppendFormat(", e2n({0})", ToProlog.PropertiesSpec.GetEmptyAsNullForE2S(emptyAsNull));

			object formType = Element["FormType"];
			if (FormType.Text.ToString().Equals(formType))
				sbPropList.AppendFormat(", gxcolor({0})", GxColor("ForeColorText", "BackColorText"));

			return sbPropList.ToString();
		}
	}
}
