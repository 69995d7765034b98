namespace Jalnora.Common.Language.ComponentModel
{
	/// <summary>
	/// A form control that writes specification lines of its own when a DESIGN_PROMPT command
	/// names it.
	/// </summary>
	public interface ISpecifiableControl
	{
		/// <summary>
		/// Writes the control's specification lines for the command at the given source row.
		/// </summary>
		void GenerateSpecificationLines(int rowPos);
	}
}
