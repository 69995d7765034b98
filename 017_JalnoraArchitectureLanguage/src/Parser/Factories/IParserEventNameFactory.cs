using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates event name parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserEventNameFactory
	{
		EventName CreateEventNameData();
		IParserEventName CreateEventNameByData(ObjectBase ob);
		IParserEventName CreateEventName();
		IParserEventName CreateEventName(EventName eventname);
		IParserEventName CreateEventName(EventName eventname, IParserObjectBase goParent);
	}
}
