namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	/// <summary>
	/// Turns a part into the structure the comparer shows side by side.
	/// </summary>
	public interface IStructDiffHelper
	{
		StructNodes GetNodes(object part);

		DiffColumn[] Columns { get; }

		bool ShowLineByLineDiff { get; }
	}
}
