using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using CaldaTro.Common.Controls;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// The drop-down of ColorType2Editor: a color picker (with alpha) over the edited value. A
	/// color picked and confirmed becomes a custom color and closes the drop-down; a value left
	/// untouched is handed back as it was.
	/// </summary>
	internal class ColorType2EditControl : UserControl
	{
		private readonly ColorPickerControl m_Picker = new ColorPickerControl();
		private ColorType2 m_Value;
		private bool m_Picked;

		public ColorType2EditControl(ITypeDescriptorContext context)
		{
			m_Picker.ShowAlpha = true;
			m_Picker.Dock = DockStyle.Fill;
			m_Picker.Confirmed += OnConfirmed;
			Size = m_Picker.Size;
			Controls.Add(m_Picker);
		}

		public IWindowsFormsEditorService EditorService { get; set; }

		public ColorType2 Value
		{
			get { return m_Picked ? new ColorType2(m_Picker.Color) : m_Value; }
			set
			{
				m_Value = value;
				m_Picked = false;
				if (value == null)
					return;
				if (value.Type == ColorType2Enum.Custom)
					m_Picker.Color = value.Color;
				else if (value.Type == ColorType2Enum.Named)
					m_Picker.Color = Color.FromArgb(value.Alpha, Color.FromName(value.Name));
			}
		}

		private void OnConfirmed(object sender, EventArgs e)
		{
			m_Picked = true;
			if (EditorService != null)
				EditorService.CloseDropDown();
		}
	}
}
