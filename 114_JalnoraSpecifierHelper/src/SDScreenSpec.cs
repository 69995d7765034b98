using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Controls;

namespace Jalnora.Specifier.Helper
{
	/// <summary>
	/// The screen of a smart-device panel: a lit_i fact per control of the panel (in the order the
	/// panel gives them, under its parent control, or under the form for a top control), with the
	/// attribute token for a control that shows an attribute and the control's name otherwise.
	/// </summary>
	internal class SDScreenSpec : ToProlog.BaseScreenSpec
	{
		const int FORM_ID = 1;

		readonly IEnumerable<IGxControl> m_Controls;
		readonly KBObject m_Panel;
		readonly string[] m_Identifier;

		public SDScreenSpec(IEnumerable<IGxControl> controls, KBObject panel, string[] identifier)
		{
			m_Controls = controls;
			m_Panel = panel;
			m_Identifier = identifier;
		}

		protected override IEnumerator<string> GetLines()
		{
			return GetControlLines().GetEnumerator();
		}

		IEnumerable<string> GetControlLines()
		{
			if (m_Controls == null)
				yield break;
			foreach (IGxControl control in m_Controls)
			{
				int parentId = control.IGxControlParent != null ? control.IGxControlParent.Id : FORM_ID;
				string name = Normalize.CtrlProlog(control.Name ?? string.Empty);
				string token = control.AttributeId > 0
					? string.Format("t({0},{1})", control.AttributeId, (int)TokensIds.ATTRIBUTE)
					: name;
				yield return AssertLines.lit_i(control.Id, parentId, token, string.Format("ctlname({0}),ctrltype({1},{2})", name, (int)control.Type, control.Id));
			}
		}
	}
}
