/*
 * A placeholder cell control for a layout table that shows a fixed "<All Sections Content>" label
 * sized to its text. It accepts every drop and records the loaded element in Tag. It writes
 * nothing back to the element, since Initialize and OnParentBackColorChanged are empty.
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
	public class AllContentBox : UserControl, ILayoutControl
	{
		public AllContentBox()
		{
			Label label = new Label();
			label.AutoSize = true;
			// GetText ignores its argument, so passing null here is allowed and gives the same
			// label that any loaded element would.
			label.Text = AllContentBox.GetText(null);
			Controls.Add(label);

			AutoSize = true;
		}

		/// <summary>
		/// Names this control's kind of child within a table cell as "allContent".
		/// </summary>
		public string CellChildName { get { return "allContent"; } }

		public string CustomAttributeFromValue { get { return null; } }

		public void Initialize(PatternInstanceElement elem)
		{
		}

		public void LoadItem(PatternInstanceElement item)
		{
			// Only the element reference is kept; the label text does not depend on it.
			Tag = item;
		}

		public static string GetText(PatternInstanceElement item)
		{
			return @"<All Sections Content>";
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
