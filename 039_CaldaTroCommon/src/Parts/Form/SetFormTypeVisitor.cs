using CaldaTro.Common.Parts.Form.DOM;

namespace CaldaTro.Common.Parts.Form
{
	/// <summary>
	/// Marks every element of a form with the form type it belongs to, as FormFactory marks the
	/// elements it makes.
	/// </summary>
	public class SetFormTypeVisitor : IElementVisitor
	{
		private readonly FormType m_FormType;

		public SetFormTypeVisitor(FormType formType)
		{
			m_FormType = formType;
		}

		public void EnterVisitor(IElementVisitable element)
		{
		}

		public void Visit(IElementVisitable element)
		{
			FormElement formElement = element as FormElement;
			if (formElement != null)
				formElement.SilentSetPropertyValue("FormType", m_FormType.ToString());
		}

		public void LeaveVisitor(IElementVisitable element)
		{
		}
	}
}
