/*
 * Placeholder designer control for an error viewer in a layout table cell. It shows a label naming
 * the element's controlName and, unlike the other boxes that expose properties, implements only
 * ILayoutControl.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	[Designer(typeof(TableChildControlDesigner))]
	public class ErrorViewerBox : UserControl, ILayoutControl
	{
		Label m_Label;

		public ErrorViewerBox()
		{
			// The label shows the generic text until LoadItem supplies an element.
			m_Label = new Label();
			m_Label.AutoSize = true;
			m_Label.Text = "<ErrorViewer>";
			Controls.Add(m_Label);

			AutoSize = true;
		}

		//
		// ILayoutControl members
		//

		public string CellChildName
		{
			get { return "errorviewer"; }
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
		/// This always uses the bracketed format. It has no separate fallback, unlike
		/// EmbeddedPageBox, and relies on whatever GetPropertyValueString returns.
		/// </summary>
		public static string GetText(PatternInstanceElement item)
		{
			string controlName = item.Attributes.GetPropertyValueString("controlName");

			return string.Format("<ErrorViewer: {0}>", controlName);
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
		}
	}
}
