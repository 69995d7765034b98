using Jalnora.Architecture.Common.Location;
using CaldaTro.Common.Parts.Form.DOM;

namespace CaldaTro.Common.Parts.Form
{
	/// <summary>
	/// A place in one form (one form class) of a Win form part, for messages about that form.
	/// </summary>
	public class WinFormPosition : KBObjectPosition
	{
		readonly FormClass m_FormClass;

		public WinFormPosition(WinFormPart part, FormClass formClass)
			: base(part)
		{
			m_FormClass = formClass;
		}

		public FormClass FormClass
		{
			get { return m_FormClass; }
		}

		public override string ToString()
		{
			return CaldaTro.Common.Resources.Messages.FormatWinFormPosition(m_FormClass != null ? m_FormClass.Name : string.Empty);
		}
	}
}
