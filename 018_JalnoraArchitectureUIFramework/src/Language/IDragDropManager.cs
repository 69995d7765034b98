/*
 * Handles dragging onto a code document, filtered by an array of supported type names: entering,
 * listing drop options and performing the drop.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.Language;

namespace Jalnora.Architecture.UI.Framework.Language
{
	public interface IDragDropManager
    {
		void DragEnter(DragEventArgs e, string[] supportedTypes);
		IEnumerable<DragDropOption> GetDragDropOptions(DragEventArgs e, string[] supportedTypes);

		DropResult PerformDrop(DragEventArgs e, string[] supportedTypes, ICodeDocument document);
		/// <summary>
		/// This overload also takes a DragDropOption, the type GetDragDropOptions returns.
		/// </summary>
		DropResult PerformDrop(DragEventArgs e, string[] supportedTypes, ICodeDocument document, DragDropOption option);

    }
}
