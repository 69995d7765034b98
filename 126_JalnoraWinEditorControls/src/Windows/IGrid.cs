/*
 * Shared grid contracts: control kinds for grid cells and columns, plus the interfaces a grid's
 * columns and its editor use to report column changes.
 */
using Jalnora.FrameworkDE.Controls;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.UI.Framework.Editors;
using CaldaTro.Common.Parts.Form;

namespace Jalnora.WinEditor.Controls.Windows
{
	/// <summary>
	/// Values are set explicitly and are not contiguous (5 and 9 are unused), so code that stores
	/// or compares them should use the numbers as given.
	/// </summary>
	public enum ControlType
	{
		ComboBox = 0,
		Radio = 1,
		Edit = 2,
		Check = 3,
		DynCombo = 4,
		ListBox = 6,
		DynListBox = 7,
		ColumnCombo = 8,
		ColumnEdit = 10,
		ColumnCheck = 11,
		ColumnDynCombo = 12
	}

	/// <summary>
	/// Lets a column reach its owning grid, for example to find its position or remove itself.
	/// </summary>
	public interface IParentGrid
	{
		void OnColumnsChanged();
		void RemoveColumn(IGridColumn column);
		int PositionOf(IGridColumn column);
		IDesignControl Control { get; }
	}

	public interface IRenderedGrid
	{
		string Name { get; }
		BaseEditor Editor { get; }
		void OnColumnsChanged();
		event DesignControlEventHandler GridColumnAdded;
		event DesignControlEventHandler GridColumnRemoved;
	}


}
