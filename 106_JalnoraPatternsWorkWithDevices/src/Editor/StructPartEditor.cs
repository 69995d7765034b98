using System.Windows.Forms;

namespace Jalnora.Editors.Common
{
	/// <summary>
	/// A part editor that shows a structured part (its variables, its members) in a grid and keeps
	/// the grid's contents until asked to write them into the part (SaveDataToPart), as the
	/// devices panel's variables editor asks before it hands the part back to the pattern.
	/// </summary>
	public abstract class StructPartEditor : UserControl
	{
		public abstract void SaveDataToPart();
	}
}
