/*
 * Opens a modal dialog to edit a CortanaCommands value from a property grid. EditValue clones the
 * current value, or starts a new one when the value is null or another type, and hands the copy to
 * the private form. Only when the dialog closes with OK does it call the form's Save, which writes
 * the text boxes back into the copy, and return that copy; otherwise it returns the original
 * object. The form fills its boxes from the copy when it is built, and Save must run after the
 * dialog has closed with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	/// <summary>
	/// Edits a panel's voice command declarations (the Cortana integration property) in a dialog: the
	/// command prefix, example, feedback, the phrases listened for (one a line), the event and the
	/// variable. A copy is edited, so cancelling leaves the value as it was.
	/// </summary>
	public class CortanaCommandsUITypeEditor : UITypeEditor
	{
		/// <summary>
		/// Modal makes the property grid show an ellipsis button that calls EditValue.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			CortanaCommands commands = value as CortanaCommands;
			CortanaCommands edited = commands == null ? new CortanaCommands() : commands.Clone();
			// The dialog title is the property's display name when the context supplies one;
			// otherwise the form uses its own default title.
			using (CortanaCommandsForm form = new CortanaCommandsForm(edited, context == null || context.PropertyDescriptor == null ? null : context.PropertyDescriptor.DisplayName))
			{
				if (form.ShowDialog(UIServices.Environment.MainWindow) == DialogResult.OK)
				{
					form.Save();
					return edited;
				}
			}
			// Cancel or close returns the original reference, so the property grid sees no change.
			return value;
		}

		private class CortanaCommandsForm : Form
		{
			private readonly CortanaCommands m_Commands;
			private readonly TextBox m_Prefix = new TextBox();
			private readonly TextBox m_Example = new TextBox();
			private readonly TextBox m_Feedback = new TextBox();
			/// <summary>
			/// Listen for takes one phrase per line, so the box is multiline with a scroll bar.
			/// </summary>
			private readonly TextBox m_ListenFor = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Height = 80 };
			private readonly TextBox m_Event = new TextBox();
			private readonly TextBox m_Variable = new TextBox();

			public CortanaCommandsForm(CortanaCommands commands, string title)
			{
				m_Commands = commands;
				Text = title ?? "Cortana integration";
				FormBorderStyle = FormBorderStyle.FixedDialog;
				MinimizeBox = false;
				MaximizeBox = false;
				ShowInTaskbar = false;
				StartPosition = FormStartPosition.CenterParent;

				// Two columns: labels sized to their content and boxes taking the rest. Each
				// AddRow call adds a label and then a box, so the table fills row by row.
				TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
				table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
				table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
				AddRow(table, "Command prefix", m_Prefix, commands.CommandPrefix);
				AddRow(table, "Example", m_Example, commands.Example);
				AddRow(table, "Feedback", m_Feedback, commands.Feedback);
				// Phrases are joined with newlines for display, and a null list shows as empty.
				AddRow(table, "Listen for", m_ListenFor, commands.ListenFor == null ? string.Empty : string.Join(Environment.NewLine, commands.ListenFor));
				AddRow(table, "Event", m_Event, commands.Event);
				AddRow(table, "Variable", m_Variable, commands.Variable);

				// Right-to-left flow puts the first button added, Cancel, at the far right.
				FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
				Button cancel = new Button { Text = CaldaTro.UI.Resources.Strings.Cancel ?? "Cancel", DialogResult = DialogResult.Cancel };
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				buttons.Controls.Add(cancel);
				buttons.Controls.Add(ok);
				AcceptButton = ok;
				CancelButton = cancel;

				ClientSize = new Size(420, 300);
				Controls.Add(table);
				Controls.Add(buttons);
			}

			private static void AddRow(TableLayoutPanel table, string label, TextBox box, string value)
			{
				box.Dock = DockStyle.Fill;
				// Null values show as empty text.
				box.Text = value ?? string.Empty;
				table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
				table.Controls.Add(box);
			}

			/// <summary>
			/// Writes every box back into the copy. The listen-for lines are trimmed and blank ones
			/// dropped, so " call home ", "" and "open" become "call home" and "open". Empty boxes
			/// store empty strings, not null.
			/// </summary>
			public void Save()
			{
				m_Commands.CommandPrefix = m_Prefix.Text;
				m_Commands.Example = m_Example.Text;
				m_Commands.Feedback = m_Feedback.Text;
				List<string> listenFor = new List<string>();
				foreach (string line in m_ListenFor.Lines)
				{
					if (line.Trim().Length > 0)
						listenFor.Add(line.Trim());
				}
				m_Commands.ListenFor = listenFor;
				m_Commands.Event = m_Event.Text;
				m_Commands.Variable = m_Variable.Text;
			}
		}
	}
}
