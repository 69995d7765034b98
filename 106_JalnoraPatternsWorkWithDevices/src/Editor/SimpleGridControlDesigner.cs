/*
 * Handles designer drag-and-drop for a SimpleGrid itself instead of forwarding it to the parent.
 * It accepts only toolbox items that the grid allows, or dragged sets made up entirely of
 * AttributeControls. The data is checked again with CanInsert before the marker is drawn and
 * before a drop, and the IDragControlDesigner methods let column designers route their drags to
 * this grid.
 */
using System;
using System.Collections.Generic;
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
	public class SimpleGridControlDesigner : TableChildControlDesigner, IDragControlDesigner
	{
		private SimpleGrid Grid
		{
			get { return (SimpleGrid)this.Control; }
		}

		private SimpleGridLayoutEngine ControlLayoutEngine
		{
			get { return (SimpleGridLayoutEngine)this.Control.LayoutEngine; }
		}

		#region Drag & Drop

		DragControlsImage m_DragControlsImage = new DragControlsImage();

		private bool CanInsert(IDataObject data)
		{
			bool canInsert = false;
			// Reads the toolbox item by its format name; CanInsertItem rejects anything that is
			// not a matching ToolboxNewItem, including a missing item.
			if (this.Grid.CanInsertItem(data.GetData("System.Drawing.Design.ToolboxItem")))
            {
				canInsert = true;
            }
			else
			{
				System.Collections.ICollection components = DragControlsHelper.GetDragComponents(data);
				// An empty or missing component set is refused. Otherwise every dragged component
				// must be an AttributeControl, so a single other control rejects the whole drag.
				if (components != null && components.Count > 0)
				{
					canInsert = 
						(System.Linq.Enumerable.All(
							System.Linq.Enumerable.Cast<object>(components), 
							(object c) => 
							{ 
								return c is AttributeControl;
							}));
				}
			}
		
			return canInsert;
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			m_DragControlsImage.Load(e, Control);
			OnDragOver(e);
		}
		protected override void OnDragOver(DragEventArgs e)
		{	
			//If the components are allowed, verify that the grid will show the drag image to insert
			if (this.CanInsert(e.Data))
			{	
				// Both a refused payload and a false result from Draw end with
				// DragDropEffects.None.
				if (m_DragControlsImage.Draw(e, Control, this.BehaviorService, this.ControlLayoutEngine))
				{
					e.Effect = DragDropEffects.Move;
					return;
				}
			}
			e.Effect = DragDropEffects.None;
		}

		protected override void OnDragLeave(EventArgs e)
		{
			m_DragControlsImage.Clear(Control, this.BehaviorService);
		}

		protected override void OnDragDrop(DragEventArgs e)
		{	
			// Clears the marker before the check, so it goes away even when the drop is refused.
			OnDragLeave(e);
			if (this.CanInsert(e.Data))
			{
				DragControlsHelper.DoDrop(e, this.Control, this.ControlLayoutEngine, Grid.DropControl);
			}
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
