/*
 * Supplies the colors and brushes of a comparison view: back colors and brushes per NodeType, a
 * focused-line brush derived from a given brush, and fixed colors for equal, inserted, deleted and
 * changed content.
 */
using System.Drawing;
using Jalnora.Architecture.Common.Comparer;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IComparerColors
	{
		Color GetBackColorForEditType(NodeType type);
		Brush GetBackBrushForEditType(NodeType type);
		Brush GetBrushForFocusedLine(Brush type);
		Brush OrphanEmptySideBackBrush { get; }
		Color EqualBackColor { get; }
		Brush EqualBackBrush { get; }
		Color InsertedForeColor { get; }
		Color DeletedForeColor { get; }
		Color ChangedForeColor { get; }
		Color ChangedBackColor { get; }
	}
}
