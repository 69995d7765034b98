/*
 * Placeholder designer control for an embedded page in a layout table cell. It is an auto-sized
 * label that shows the element's controlName once LoadItem runs, and it exposes a property wrapper
 * to the designer.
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
	public class EmbeddedPageBox : UserControl, ILayoutControl, ILayoutCustomProperties
	{
		Label m_Label;

		public EmbeddedPageBox()
		{
			// The label shows the generic text until LoadItem supplies an element.
			m_Label = new Label();
			m_Label.AutoSize = true;
			m_Label.Text = "<EmbeddedPage>";
			Controls.Add(m_Label);

			AutoSize = true;
		}

		//
		// ILayoutControl members
		//

		public string CellChildName
		{
			get { return "embeddedpage"; }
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
			// The element is stored in Tag so the control carries it, and the label text is
			// recomputed from it.
			Tag = item;
			m_Label.Text = GetText(item);
		}

		/// <summary>
		/// A null controlName yields "&lt;EmbeddedPage&gt;"; otherwise the name is placed inside
		/// the brackets.
		/// </summary>
		public static string GetText(PatternInstanceElement item)
		{
			string controlName = item.Attributes.GetPropertyValue<string>("controlName");
			if(controlName == null)
				return "<EmbeddedPage>";
			return "<EmbeddedPage: " + controlName + ">";
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
		}

		public object Properties
		{
			// Each read creates a new ControlProperties wrapper around this control.
			get { return new ControlProperties("Embedded Page", this); }
		}
	}
}
