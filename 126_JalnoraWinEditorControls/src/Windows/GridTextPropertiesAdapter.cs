/*
 * Adds nothing to TextPropertiesAdapter; the constructor only forwards the control and properties
 * to it.
 */
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.WinEditor.Controls.Text;

namespace Jalnora.WinEditor.Controls.Windows
{
	public class GridTextPropertiesAdapter : TextPropertiesAdapter
	{
		public GridTextPropertiesAdapter(Control control, PropertiesObject props)
			: base(control, props)
		{
		}
	}
}
