/*
 * A modal question form. The caller sets MissingThemeClasses, shows the form with ShowDialog, then
 * reads the returned Yes or No together with RememberAnswer.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// Lists the theme classes a value names that the theme lacks and asks whether to reference
	/// them anyway (Yes) or not (No), optionally remembering the answer.
	/// </summary>
	public class ThemeClassReferenceValidatorControl : Form
	{
		/// <summary>
		/// It is added first, so it docks last and fills whatever space the top message, bottom
		/// checkbox and buttons leave.
		/// </summary>
		readonly ListBox m_List = new ListBox { Dock = DockStyle.Fill };
		readonly CheckBox m_Remember = new CheckBox { Dock = DockStyle.Bottom, Text = "Remember my answer" };
		List<string> m_MissingThemeClasses;

		public ThemeClassReferenceValidatorControl()
		{
			Text = "Missing theme classes";
			ClientSize = new Size(360, 260);
			StartPosition = FormStartPosition.CenterParent;
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
			// No is added first, so with right-to-left flow it sits at the far right with Yes to
			// its left.
			buttons.Controls.Add(new Button { Text = "No", DialogResult = DialogResult.No });
			buttons.Controls.Add(new Button { Text = "Yes", DialogResult = DialogResult.Yes });
			Label message = new Label { Dock = DockStyle.Top, Height = 36, Text = "These theme classes don't exist. Reference them anyway?" };
			Controls.Add(m_List);
			Controls.Add(message);
			Controls.Add(m_Remember);
			Controls.Add(buttons);
		}

		public List<string> MissingThemeClasses
		{
			get { return m_MissingThemeClasses; }
			// Assigning rebuilds the shown items; null clears the list and leaves the property
			// null.
			set
			{
				m_MissingThemeClasses = value;
				m_List.Items.Clear();
				if (value != null)
					m_List.Items.AddRange(value.ToArray());
			}
		}

		public bool RememberAnswer
		{
			get { return m_Remember.Checked; }
		}
	}
}
