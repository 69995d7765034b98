/*
 * Handles drops onto layout designer containers. DoDrop first refuses the drop when the nearest
 * LayoutMainPanel up the parent chain is read-only. It then takes either a toolbox item, whose new
 * components are created through the designer host, or the components already being dragged inside
 * the designer, read by reflection. It asks the layout engine for an insert position and hands
 * each control to the caller's dropControl delegate. When at least one control was dropped, it
 * reports a change to the container's Controls property and focuses the container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Design;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Reflection;
using System.Drawing;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Business;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class DragControlsHelper
	{
		/// <summary>
		/// DoDrop needs the host so the toolbox item can create its components inside the designer.
		/// </summary>
		static IDesignerHost GetHost(Control control)
		{
			return (IDesignerHost)control.Site.GetService(typeof(IDesignerHost));
		}

		/// <summary>
		/// The Controls property is reported with the same collection as both old and new value,
		/// which tells the designer the child list changed. Without a change service, nothing is
		/// reported.
		/// </summary>
		static void OnComponentChanged(Control control)
		{
			IComponentChangeService changeService =
				(IComponentChangeService)control.Site.GetService(typeof(IComponentChangeService));

			if (changeService != null)
			{
				changeService.OnComponentChanged(control, TypeDescriptor.GetProperties(control)["Controls"],
					control.Controls, control.Controls);
			}
		}

		/// <summary>
		/// The first LayoutMainPanel found walking up the parents decides. When no panel is found,
		/// the control counts as read-only and drops are refused.
		/// </summary>
		public static bool IsReadOnly(Control control)
		{
			while (control != null)
			{
				LayoutMainPanel lmp = control as LayoutMainPanel;
				if (lmp != null)
				{
					return lmp.EditorContext.Site.ReadOnly;
				}
				control = control.Parent;
			}
			return true;
		}

		/// <summary>
		/// The type of the drag data is not referenced directly. Reflection looks for a public
		/// instance property "DragComponents" and returns null when it is missing or its value is
		/// not an ICollection.
		/// </summary>
		public static ICollection GetDragComponents(object behaviorDataObject)
		{
			PropertyInfo pi = behaviorDataObject.GetType().GetProperty("DragComponents", BindingFlags.Public | BindingFlags.Instance);
			if (pi != null)
				return pi.GetValue(behaviorDataObject, null) as ICollection;

			return null;
		}

		public static void DoDrop(DragEventArgs e, Control control, IDragLayoutEngine layoutEngine, Action<Control, InsertPosition> dropControl)
		{
			if (IsReadOnly(control))
				return;

			// When moving existing controls, they are passed to GetDropPosition so the engine can
			// leave them out when working out the position.
			IEnumerable<Control> ignore = null;
			var tbItem = e.Data.GetData(typeof(ToolboxItem)) as ToolboxItem;
			if (tbItem == null)
			{
				ICollection dragItems = GetDragComponents(e.Data);
				if (dragItems == null)
					return;

				ignore = dragItems.Cast<Control>();
			}

			// Drag event coordinates are in screen space and must be converted before the engine
			// can map them to a cell.
			Point p = control.PointToClient(new Point(e.X, e.Y));
			InsertPosition pos = layoutEngine.GetDropPosition(control, p, ignore);

			bool changeOcurred = false;
			if (tbItem != null)
			{
				IDesignerHost host = GetHost(control);
				// Every component is passed the same InsertPosition object; Table.DropControl
				// advances it with Next after each placement, so several components land one after
				// another.
				foreach (IComponent component in tbItem.CreateComponents(host))
				{
					var c = (Control)component;
					dropControl(c, pos);
					changeOcurred = true;
				}
			}
			else
			{
				ICollection dragItems = GetDragComponents(e.Data);
				if (dragItems != null)
				{
					foreach (object obj in dragItems)
					{
						// Entries that are not controls are skipped and do not count as a change.
						Control c = obj as Control;
						if (c != null)
						{
							dropControl(c, pos);
							changeOcurred = true;
						}
					}
				}
			}
			// The change is only reported when something was actually dropped.
			if (changeOcurred)
			{
				OnComponentChanged(control);
				control.Focus();
			}
		}
	}
}
