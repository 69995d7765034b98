/*
 * Lets a Section handle designer drag-and-drop itself instead of passing it to its parent. All
 * four drag handlers of TableChildControlDesigner are overridden, and the IDragControlDesigner
 * methods let child designers route their drags here. One DragControlsImage is loaded on enter,
 * redrawn on each over, and cleared on leave or drop, and the Section's SectionLayoutEngine
 * supplies the positions.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using Jalnora.Patterns.WorkWithDevices.Editor;
using Jalnora.Common.Helpers;
using Jalnora.Patterns.SmartDevices.Common;
using Jalnora.Common.Helpers.GDI;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class SectionControlDesigner : TableChildControlDesigner, IDragControlDesigner
	{
		private SectionLayoutEngine ControlLayoutEngine
		{
			// The cast throws InvalidCastException if the control's LayoutEngine is not a
			// SectionLayoutEngine.
			get { return (SectionLayoutEngine)this.Control.LayoutEngine; }
		}

		#region Drag & Drop

		DragControlsImage m_DragControlsImage = new DragControlsImage();

		protected override void OnDragEnter(DragEventArgs e)
		{
			m_DragControlsImage.Load(e, Control);
			// Runs the over logic at once, so the marker and the effect are already set by the
			// first drag event.
			OnDragOver(e);
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			if (m_DragControlsImage.Draw(e, Control, BehaviorService, ControlLayoutEngine))
			{
				e.Effect = DragDropEffects.Move;
				return;
			}
			e.Effect = DragDropEffects.None;
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			// Clears the marker before the drop changes the layout, then applies the drop through
			// the Section's DropControl.
			OnDragLeave(e);
			DragControlsHelper.DoDrop(e, Control, ControlLayoutEngine, ((Section)Control).DropControl);
		}
		protected override void OnDragLeave(EventArgs e)
		{
			m_DragControlsImage.Clear(Control, BehaviorService);
		}

		#region IDragControlDesigner
		public void ChildDragEnter(DragEventArgs e)
		{
			OnDragEnter(e);
		}
		public void ChildDragOver(DragEventArgs e)
		{
			OnDragOver(e);
		}
		public void ChildDragLeave(EventArgs e)
		{
			OnDragLeave(e);
		}
		public void ChildDragDrop(DragEventArgs e)
		{
			OnDragDrop(e);
		}
		#endregion

		#endregion
	}
}
