/*
 * Shared base for attribute-bound controls, both standalone and grid columns. Subclasses supply
 * only the t-token format, and this class turns it into a token through ControlSpec. It adds
 * ctlname and ctrltype to the property list and, before the lines, asserts a ctrl_info_i fact when
 * control info exists.
 */
using System.Text;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.Form.DOM;
using static CaldaTro.Common.Properties;
using CaldaTro.Common.Types;
using Jalnora.Specifier.Helper.ToProlog;

namespace Jalnora.Specifier.Helper
{
	internal abstract class BaseAttributeElemSpecWrapper : BaseElemSpecWrapper
	{
		public abstract string GetToken_t_Format(int parentGridId);

		public override string GetToken(int id, int parentId)
		{
			return GetToken(GetToken_t_Format(parentId), id);
		}

		protected string GetToken(string tokenFormat, int id)
		{
			return ControlSpec.GetAttributeToken(tokenFormat, Element, Element, "AttID");
		}

		/// <summary>
		/// Yields the AttID reference identifier, negated when the reference is not an attribute,
		/// and 0 when AttID is absent or of another type.
		/// </summary>
		protected int GetAttributeIdentifier()
		{
			AttributeVariableReference attRef = Element.GetPropertyValue("AttID") as AttributeVariableReference;
			if (attRef == null)
				return 0;
			if (attRef.IsAttribute)
				return attRef.Identifier;
			else
				return -attRef.Identifier;
		}

		protected override string GetLit_i_PropList(int id, int parentId)
		{
			StringBuilder sbPropList = new StringBuilder(base.GetLit_i_PropList(id, parentId));

			int idName = GetAttributeIdentifier();
			// A positive identifier such as 42 gives ctlname(42); a zero or negative identifier
			// falls back to the normalized element name.
			sbPropList.AppendFormat(", ctlname({0})", (idName > 0 ? idName.ToString() : Normalize.CtrlProlog(this.Element.Name)));
			sbPropList.AppendFormat(", ctrltype({0},{1})", GetControlType(), id);
			return sbPropList.ToString();
		}

		string GetControlType()
		{
			switch ((FORMATT.ControlType_Enum)Element["ControlType"])
			{
				case FORMATT.ControlType_Enum.ComboBox: return "combo";
				case FORMATT.ControlType_Enum.DynamicComboBox: return "dyncombo";
				case FORMATT.ControlType_Enum.Edit: return "edit";
				case FORMATT.ControlType_Enum.RadioButton: return "radio";
				case FORMATT.ControlType_Enum.CheckBox: return "checkbox";
				case FORMATT.ControlType_Enum.ListBox: return "listbx";
				case FORMATT.ControlType_Enum.DynamicListBox: return "dynlistbx";
			}
			// Any ControlType outside the seven cases above maps to none.
			return "none";
		}

		public override void AssertBeforeLines(int id)
		{
			base.AssertBeforeLines(id);
			string controlInfo = ControlSpec.GetControlInfo(Element, Element);
			if (controlInfo != null)
				Global.Prolog.Assert(AssertLines.ctrl_info_i(id, GetAttributeIdentifier(), controlInfo));
		}
	}
}
