/*
 * Event handler delegate that carries PropertyValueChangedEventArgs for a property value change.
 */
namespace Jalnora.Common.Controls.Properties
{
	public delegate void PropertyValueChangedEventHandler(object sender, PropertyValueChangedEventArgs e);
}
