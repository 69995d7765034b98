/*
 * A placeholder cell control that shows one section's content name in angle brackets. LoadItem
 * records the element and relabels the control from its "content" attribute. Initialize copies
 * whatever Tag holds into a new element's "content" attribute.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects.Properties;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Objects.Translations;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Strings;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Selection;
using Jalnora.Architecture.Common.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	[Designer(typeof(TableChildControlDesigner))]
	public class OneContentBox : UserControl, ILayoutControl
	{
		private Label m_Label;

		public OneContentBox()
		{
			m_Label = new Label();
			m_Label.AutoSize = true;
			// Default label, shown until LoadItem sets the real content name.
			m_Label.Text = @"<A Section Content>";
			Controls.Add(m_Label);

			AutoSize = true;
		}

		public string CellChildName { get { return "oneContent"; } }

		public string CustomAttributeFromValue { get { return null; } }

		public void Initialize(PatternInstanceElement elem)
		{
			// Tag is written as it is, so the stored value depends on what was placed in Tag
			// before this call.
			elem.Attributes.SetPropertyValue("content", Tag);
		}

		public void LoadItem(PatternInstanceElement item)
		{
			Tag = item;
			m_Label.Text = OneContentBox.GetText(item);
		}

		public static string GetText(PatternInstanceElement item)
		{
			// For example, a "content" value of Detail yields "<Detail>".
			return @"<" + item.Attributes.GetPropertyValueString("content") + @">";
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}


		public void OnParentBackColorChanged(Color color)
		{
			//NOTHING
		}
	}
}
