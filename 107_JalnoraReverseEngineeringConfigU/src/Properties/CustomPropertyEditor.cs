using System.ComponentModel;
using System.Drawing.Design;

namespace Jalnora.ReverseEngineering.Config.Properties
{
	/// <summary>
	/// A property edited in a form of its own (opened from the grid's "..." button); subclasses
	/// override EditValue.
	/// </summary>
	public class CustomPropertyEditor : UITypeEditor
	{
		private int minimum;
		private int maximum;

		public CustomPropertyEditor(int minimum, int maximum)
		{
			this.minimum = minimum;
			this.maximum = maximum;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
	}
}
