using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Controls
{
	/// <summary>
	/// A control of a form as the rules and events see it: a type (with its properties, methods and
	/// events) that has an id, the attribute it shows, a runtime type, properties and a parent
	/// control.
	/// </summary>
	public interface IGxControl : ITypedObjectInfo
	{
		int Id { get; }
		int AttributeId { get; }
		RuntimeControlType Type { get; }
		PropertiesObject Properties { get; }
		IGxControl IGxControlParent { get; }
	}
}
