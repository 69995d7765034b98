using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// A text block element of the layout: its caption as plain text.
	/// </summary>
	[Designer(typeof(TableChildControlDesigner))]
	public class SimpleTextBox : Label, ILayoutControl
	{
		public SimpleTextBox()
		{
			this.AutoSize = true;
			// An empty text block keeps a size that can be seen and selected in the designer.
			this.MinimumSize = new Size(50, 15);
		}

		#region ILayoutControl Members
		public string CellChildName
		{
			get { return "textblock"; }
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
			string caption = item.Attributes.GetPropertyValue<string>("caption");
			// A single ampersand in a Label marks a mnemonic and is hidden, so it is doubled.
			this.Text = caption == null ? string.Empty : caption.Replace("&", "&&");
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
		}
		#endregion
	}
}
