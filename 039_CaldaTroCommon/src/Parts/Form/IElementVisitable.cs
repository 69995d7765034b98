namespace CaldaTro.Common.Parts.Form
{
	/// <summary>
	/// An element of a form's tree that takes a visitor.
	/// </summary>
	public interface IElementVisitable
	{
		void Accept(IElementVisitor visitor);
	}
}
