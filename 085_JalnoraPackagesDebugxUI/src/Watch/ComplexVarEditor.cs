/*
 * Text editor for one watch property. Setting SelectedProperty reads the property's value,
 * converts it to text with the invariant culture and remembers it in m_shown. Apply compares the
 * text with m_shown and raises ValueChanged only when they differ. Both leaving the box and
 * Ctrl+Enter call Apply.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Jalnora.Debugx.Common;

namespace Jalnora.Packages.Debugx.UI.Watch
{
	/// <summary>
	/// Shows the value of the watch selected in the grid as text (a structured variable as its XML)
	/// and lets it be edited: leaving the text, or Ctrl+Enter, sends the new value through
	/// ValueChanged.
	/// </summary>
	public class ComplexVarEditor : UserControl
	{
		public class SdtValueChangedEventArgs : EventArgs
		{
			public SdtValueChangedEventArgs(PropertyDescriptor property, string xml)
			{
				Property = property;
				Xml = xml;
			}

			public PropertyDescriptor Property { get; private set; }
			public string Xml { get; private set; }
		}

		private readonly TextBox m_text;
		private PropertyDescriptor m_property;
		private string m_shown = string.Empty;

		public event EventHandler<SdtValueChangedEventArgs> ValueChanged;

		public ComplexVarEditor()
		{
			m_text = new TextBox();
			m_text.Multiline = true;
			m_text.ScrollBars = ScrollBars.Both;
			m_text.Dock = DockStyle.Fill;
			m_text.Enabled = false;
			m_text.Leave += new EventHandler(Text_Leave);
			m_text.KeyDown += new KeyEventHandler(Text_KeyDown);
			Controls.Add(m_text);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PropertyDescriptor SelectedProperty
		{
			get { return m_property; }
			set
			{
				m_property = value;
				// A null property gives an empty, disabled box; a null value or a null converter
				// result shows as empty text; read-only properties stay disabled.
				object current = value == null ? null : value.GetValue(null);
				m_shown = current == null ? string.Empty : (TypeDescriptor.GetConverter(current).ConvertToString(null, CultureInfo.InvariantCulture, current) ?? string.Empty);
				m_text.Text = m_shown;
				m_text.Enabled = value != null && !value.IsReadOnly;
			}
		}

		private void Text_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.Enter)
			{
				Apply();
				// Keeps the multiline box from also inserting a line break for the Enter key.
				e.SuppressKeyPress = true;
			}
		}

		private void Text_Leave(object sender, EventArgs e)
		{
			Apply();
		}

		private void Apply()
		{
			if (m_property == null || m_text.Text == m_shown)
				return;
			// Updated before raising the event, so a Leave right after Ctrl+Enter, for example,
			// finds the same text and sends nothing twice.
			m_shown = m_text.Text;
			if (ValueChanged != null)
				ValueChanged(this, new SdtValueChangedEventArgs(m_property, m_shown));
		}
	}
}
