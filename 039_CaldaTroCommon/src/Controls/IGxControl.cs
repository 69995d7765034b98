using Jalnora.Common.Properties;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Controls
{
	/// <summary>
	/// A control of a form as the rules and events see it: its id, the attribute it shows, its
	/// runtime type, properties and parent control.
	/// </summary>
	public interface IGxControl
	{
		int Id { get; }
		int AttributeId { get; }
		RuntimeControlType Type { get; }
		PropertiesObject Properties { get; }
		IGxControl IGxControlParent { get; }
	}
}
