/*
 * Designer for table controls that sends drag-and-drop to the innermost nested table under the
 * cursor. On each drag event it walks down through the controls at the cursor to find the deepest
 * child that has a TableControlDesigner, remembers it and forwards the event to it. That child
 * designer repeats the same search from its own level. When no nested table applies, this designer
 * draws the drag preview and carries out the drop itself through its control's layout engine.
 */
using System;
using System.Collections;
using Jalnora.Patterns.WorkWithDevices.Resources; 
using System.Windows.Forms; 
using System.ComponentModel; 
using System.ComponentModel.Design;
using System.Windows.Forms.Design; 
using System.Windows.Forms.Design.Behavior;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.ObjectModel.Dependencies;
using CaldaTro.Common.Intelligence.Builder.Items;
using Jalnora.Patterns.WorkWithDevices.ObjectModel;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Common.Properties;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Patterns.WorkWithDevices.Editor;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class TableControlDesigner : System.Windows.Forms.Design.ParentControlDesigner, IDragControlDesigner
	{
		/// <summary>
		/// Nested designer now receiving forwarded drag events, or null while this designer handles
		/// the drag itself. It is reset on leave and on drop, so the next drag starts fresh.
		/// </summary>
		private TableControlDesigner m_DelegateDesigner;
		private readonly DragControlsImage m_DragControlsImage = new DragControlsImage();

		public override GlyphCollection GetGlyphs(GlyphSelectionType selectionType)
		{
			GlyphCollection glyphs = base.GetGlyphs(selectionType);

			// Only tables held by a fixed container or a tab page lose a glyph before the shared
			// table glyphs are added.
			if (IsFixedTable(this.Control.Parent) && (glyphs.Count > 0) )
				glyphs.RemoveAt(0); //Remove the first which is the control dragging border when complete.

			return TableChildControlDesigner.AddGlyphs(glyphs, selectionType, this.BehaviorService, this.Control);
		}
		
		private bool IsFixedTable(Control parent)
		{
			return (parent is ILayoutTableContainer) || (parent is ILayoutMultipleTableContainer) || (parent is TabPage);
		}

		/// <summary>
		/// The control's layout engine must implement IDragLayoutEngine; otherwise this cast
		/// throws.
		/// </summary>
		private IDragLayoutEngine ControlLayoutEngine
		{
			get
			{
				return (IDragLayoutEngine)this.Control.LayoutEngine;
			}
		}

		private TableControlDesigner GetDelegateDesigner(DragEventArgs e)
		{
			TableControlDesigner designer = null;
			IDesignerHost host = this.Control.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
			if (host != null)
			{
				ICollection dragControls = DragControlsHelper.GetDragComponents(e.Data);

				Point formPt = new Point(e.X, e.Y);
				Control child = this.Control.GetChildAtPoint(this.Control.PointToClient(formPt));
				// The walk stops at a control that is being dragged, so a table never becomes the
				// target for a drop onto itself. Otherwise the deepest designer found is kept.
				while (child != null)
				{
					if ((dragControls != null) && dragControls.Cast<Control>().Contains(child))
						break;

					TableControlDesigner tableControlDesigner = host.GetDesigner(child) as TableControlDesigner;  
					if (tableControlDesigner != null)
						designer = tableControlDesigner;
					
					child = child.GetChildAtPoint(child.PointToClient(formPt));
				}
			}

			// When the target changes, the old target gets a leave first (or this designer clears
			// its own preview if it had no target), and then the new target gets an enter.
			if (designer != m_DelegateDesigner)
			{
				if (m_DelegateDesigner != null)
					m_DelegateDesigner.ChildDragLeave(EventArgs.Empty);
				else
					DoDragLeave();

				m_DelegateDesigner = designer;

				if (m_DelegateDesigner != null)
					m_DelegateDesigner.ChildDragEnter(e);
				else
					DoDragEnter(e);
			}

			return m_DelegateDesigner;
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			TableControlDesigner designer = GetDelegateDesigner(e);
			if (designer != null)
			{
				designer.ChildDragEnter(e);
				return;
			}

			DoDragEnter(e);
		}

		protected override void OnDragOver(System.Windows.Forms.DragEventArgs e)
		{
			TableControlDesigner designer = GetDelegateDesigner(e);
			if (designer != null)
			{
				designer.ChildDragOver(e);
				return;
			}

			DoDragOver(e);
		}

		protected override void OnDragLeave(EventArgs e) 
		{
			if (m_DelegateDesigner != null)
			{
				m_DelegateDesigner.ChildDragLeave(e);
				m_DelegateDesigner = null;
				return;
			}

			DoDragLeave();			
		}

		protected override void OnDragDrop(DragEventArgs e) 
		{
			TableControlDesigner designer = GetDelegateDesigner(e);
			if (designer != null)
			{
				designer.ChildDragDrop(e);
				m_DelegateDesigner = null;
				return;
			}

			DoDragDrop(e);
		}

		private void DoDragEnter(DragEventArgs e)
		{
			m_DragControlsImage.Load(e, this.Control);
			DoDragOver(e);
		}

		private void DoDragOver(DragEventArgs e)
		{
			// The effect is Move only when the preview could be drawn at this point.
			if (m_DragControlsImage.Draw(e, this.Control, this.BehaviorService, this.ControlLayoutEngine))
				e.Effect = DragDropEffects.Move;
			else
				e.Effect = DragDropEffects.None;
		}
		
		private void DoDragLeave()
		{
			m_DragControlsImage.Clear(this.Control, this.BehaviorService);
		}

		private void DoDragDrop(DragEventArgs e) 
		{
			// The preview is cleared before the drop. The control must be a Table, because its
			// DropControl is passed as the drop handler.
			DoDragLeave();

			DragControlsHelper.DoDrop(e, this.Control, this.ControlLayoutEngine, ((Table)this.Control).DropControl);
		} 

		#region IDragControlDesigner Members

		/// <summary>
		/// Entry points used by a parent designer. They go through the On* handlers so that this
		/// designer can in turn forward to a table nested inside it.
		/// </summary>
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
	}

}
