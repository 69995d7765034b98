/*
 * Label variant that draws with TextControl.LABEL_FONT and takes its properties from a
 * LabelTextPropertiesAdapter instead of the base label adapter.
 */
using Jalnora.Common.Helpers.Strings;
using Jalnora.WinEditor.Controls.Windows;
using Jalnora.Common.Properties;

namespace Jalnora.WinEditor.Controls.Text
{
	[System.ComponentModel.Designer(typeof(LabelTextControlDesigner))]
	public class LabelTextControl : LabelControl
	{
		public LabelTextControl()
			: base()
		{
			Font = TextControl.LABEL_FONT;
		}
		
		protected override PropertiesAdapter CreateAdapter()
		{
			return new LabelTextPropertiesAdapter(this, this.m_Properties);
		}
	}

}
