/*
 * Placeholder designer control for a hyperlink in a layout table cell. It is a blue, underlined,
 * auto-sized label whose text comes from the element's text attribute, plus a property wrapper
 * exposed to the designer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	[Designer(typeof(TableChildControlDesigner))]
	public class HyperLinkBox : UserControl, ILayoutControl, ILayoutCustomProperties
	{
		/// <summary>
		/// Shared by all instances and created once, from the first label's font with underline
		/// added. It is never disposed here.
		/// </summary>
		static Font m_Font;
		Label m_Label;

		public HyperLinkBox()
		{
			m_Label = new Label();
			m_Label.AutoSize = true;
			// This default text differs from GetText's fallback and is replaced once LoadItem
			// runs.
			m_Label.Text = "<HyperLink>";
			m_Label.ForeColor = Color.Blue;
			Controls.Add(m_Label);

			AutoSize = true;

			if (m_Font == null)
				m_Font = new Font(m_Label.Font, FontStyle.Underline);

			m_Label.Font = m_Font;
		}

		//
		// ILayoutControl members
		//

		public string CellChildName
		{
			get { return "hyperlink"; }
		}

		public string CustomAttributeFromValue
		{
			get { return null; }
		}

		public void Initialize(PatternInstanceElement elem)
		{
		}

		public void LoadItem(PatternInstanceElement item)
		{
			Tag = item;
			m_Label.Text = GetText(item);
		}

		/// <summary>
		/// A null or empty text attribute yields "HyperLink"; any other value is shown unchanged.
		/// </summary>
		public static string GetText(PatternInstanceElement item)
		{
			string value = item.Attributes.GetPropertyValue<string>("text");
			if (string.IsNullOrEmpty(value))
				return "HyperLink";
			return value;
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(System.Drawing.Color color)
		{
		}

		public Object Properties
		{
			// Each read creates a new ControlProperties wrapper around this control.
			get { return new ControlProperties(CaldaTro.UI.Resources.Strings.HyperLink, this); }
		}
	}
}
