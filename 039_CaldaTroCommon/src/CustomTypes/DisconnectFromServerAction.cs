/*
 * Marker type for the disconnect-from-server property, edited as a radio button through
 * DisconnectFromServerActionConverter; ToString supplies its fixed display text.
 */
namespace CaldaTro.Common.CustomTypes
{
	using System.Drawing.Design;

	using System.ComponentModel;
    
	using Jalnora.Common.Properties;



	/// <summary>
	/// Disconnect from server property.
	/// </summary>
	[CustomPropertyFeel(PropertyFeel = CustomPropertyFeelAttribute.Feel.RadioButton)]
    [TypeConverter(typeof(DisconnectFromServerActionConverter))]
	public class DisconnectFromServerAction
	{
		public override string ToString()
		{
			return "Disconnect from Server";
		}
	}
}
