using Jalnora.Architecture.Common.Location;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Parts.Form
{
	/// <summary>
	/// A place in a win form part identified by its form class, for messages that point at one
	/// of the part's forms.
	/// </summary>
	public class WinFormPosition : KBObjectPosition
	{
		private readonly FormClass m_FormClass;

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
			return Messages.FormatWinFormPosition(m_FormClass == null ? string.Empty : m_FormClass.Name);
		}
	}
}
