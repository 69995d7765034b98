/*
 * Choices for how an insert is applied, including adding a column or row and swapping.
 */
using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public enum InsertOption
	{
		None,
		AddColumn,
		AddRow,
		IncreaseColumn,
		Swap,
	}
}
