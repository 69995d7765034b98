/*
 * Delegate type for handlers that receive a sender and PropertyValueChangedArgs.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Common.Controls.Properties
{
	public delegate void PropertyHasDependant(object sender, PropertyValueChangedArgs e);
}
