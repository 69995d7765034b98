namespace CaldaTro.Common.Controls
{
	/// <summary>
	/// A control (a button named in a design prompt) that writes its own specification lines for
	/// the source row it appears on.
	/// </summary>
	public interface ISpecifiableControl
	{
		void GenerateSpecificationLines(int row);
	}
}
