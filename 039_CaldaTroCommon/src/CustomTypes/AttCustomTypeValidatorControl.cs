using System.Drawing;
using System.Windows.Forms;

namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// Asks what to do when a domain's enumerated values don't fit its new type: keep them (OK),
	/// replace them by the generated values shown (Retry) or drop the type change (Cancel).
	/// </summary>
	public class AttCustomTypeValidatorControl : Form
	{
		readonly ListView m_List = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
		EnumValues m_Values;

		public AttCustomTypeValidatorControl()
		{
			Text = "Enumerated values";
			ClientSize = new Size(420, 300);
			StartPosition = FormStartPosition.CenterParent;
			m_List.Columns.Add("Name", 200);
			m_List.Columns.Add("Value", 200);
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
			buttons.Controls.Add(new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, AutoSize = true });
			buttons.Controls.Add(new Button { Text = "Use these values", DialogResult = DialogResult.Retry, AutoSize = true });
			buttons.Controls.Add(new Button { Text = "Keep current values", DialogResult = DialogResult.OK, AutoSize = true });
			Label message = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 36, Text = "The enumerated values don't fit the new type. Values that fit it:" };
			Controls.Add(m_List);
			Controls.Add(message);
			Controls.Add(buttons);
			CancelButton = (Button)buttons.Controls[0];
		}

		/// <summary>
		/// The values offered in place of the current ones.
		/// </summary>
		public EnumValues Values
		{
			get { return m_Values; }
			set
			{
				m_Values = value;
				m_List.Items.Clear();
				if (value != null)
					foreach (EnumValue enumValue in value.Values)
						m_List.Items.Add(new ListViewItem(new[] { enumValue.Name, enumValue.Value }));
			}
		}
	}
}
