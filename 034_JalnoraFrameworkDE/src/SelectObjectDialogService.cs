/*
 * Shows a modal WinForms list of the current model's objects that the options accept, and returns
 * those selected when the dialog closes with OK. SelectObject forces single selection and returns
 * the first pick or null. SelectObjects follows the options' MultipleSelection flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's select object dialog service (UIServices.SelectObjectDialog), which the start registers: a dialog
	/// listing the current model's objects that the options accept, one or, with MultipleSelection, several picked.
	/// </summary>
	internal sealed class SelectObjectDialogService : AbstractService, ISelectObjectDialogService
	{
		public override Guid Id { get { return UIServicesGuid.SSelectObjectDialogService; } }

		public KBObject SelectObject(SelectObjectOptions options)
		{
			IList<KBObject> objects = Select(options, false);
			// Cancel, or OK with nothing selected, gives an empty list, and so null here.
			return objects.Count > 0 ? objects[0] : null;
		}

		public IList<KBObject> SelectObjects(SelectObjectOptions options)
		{
			return Select(options, options.MultipleSelection);
		}

		/// <summary>
		/// The objects picked when OK closes the dialog; none when it is cancelled.
		/// </summary>
		private static IList<KBObject> Select(SelectObjectOptions options, bool multipleSelection)
		{
			List<KBObject> selected = new List<KBObject>();
			using (Form dialog = new Form())
			{
				ListView list = new ListView();
				list.Dock = DockStyle.Fill;
				list.View = View.Details;
				list.FullRowSelect = true;
				list.HideSelection = false;
				list.MultiSelect = multipleSelection;
				// Ascending sorting orders the rows by the first column, the object name.
				list.Sorting = SortOrder.Ascending;
				list.Columns.Add("Name", 200);
				list.Columns.Add("Type", 150);
				// The current model's objects are read directly. Each accepted object becomes a
				// row of its name and type name, with the object kept in Tag for the OK path to
				// read back.
				foreach (KBObject kbObject in UIServices.KB.CurrentModel.Objects.GetAll())
				{
					if (options.Accepts(kbObject))
					{
						ListViewItem item = new ListViewItem(new string[] { kbObject.Name, KBObjectDescriptor.Get(kbObject.Type).Name });
						item.Tag = kbObject;
						list.Items.Add(item);
					}
				}
				// Double-clicking a row closes the dialog as OK, with that row selected.
				list.DoubleClick += delegate { dialog.DialogResult = DialogResult.OK; };

				Button ok = new Button();
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				Button cancel = new Button();
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				FlowLayoutPanel buttons = new FlowLayoutPanel();
				buttons.Dock = DockStyle.Bottom;
				buttons.FlowDirection = FlowDirection.RightToLeft;
				buttons.AutoSize = true;
				// With right-to-left flow, Cancel, added first, sits at the far right and OK sits
				// to its left.
				buttons.Controls.Add(cancel);
				buttons.Controls.Add(ok);

				dialog.Text = multipleSelection ? "Select Objects" : "Select Object";
				dialog.StartPosition = FormStartPosition.CenterParent;
				dialog.ClientSize = new System.Drawing.Size(400, 360);
				dialog.ShowInTaskbar = false;
				dialog.MinimizeBox = false;
				dialog.AcceptButton = ok;
				dialog.CancelButton = cancel;
				dialog.Controls.Add(list);
				// Docked controls are laid out starting from the last one added. The buttons take
				// the bottom edge first, and the list fills what is left.
				dialog.Controls.Add(buttons);
				// The dialog is shown through the environment service, and the selection is read
				// only when the result is OK.
				if (UIServices.Environment.ShowModalDialog(dialog) == DialogResult.OK)
				{
					foreach (ListViewItem item in list.SelectedItems)
						selected.Add((KBObject)item.Tag);
				}
			}
			return selected;
		}
	}
}
