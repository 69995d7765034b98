namespace CaldaTro.Common.Parts.Form
{
	/// <summary>
	/// Walks a form's tree: EnterVisitor before an element's children, Visit for the element,
	/// LeaveVisitor after its children.
	/// </summary>
	public interface IElementVisitor
	{
		void EnterVisitor(IElementVisitable element);
		void Visit(IElementVisitable element);
		void LeaveVisitor(IElementVisitable element);
	}
}
