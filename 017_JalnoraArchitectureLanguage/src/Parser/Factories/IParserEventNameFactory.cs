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
		NxParserData.EventName CreateEventNameData();
		NxParserObjects.IParserEventName CreateEventNameByData(NxParserData.ObjectBase ob);
		NxParserObjects.IParserEventName CreateEventName();
		NxParserObjects.IParserEventName CreateEventName(NxParserData.EventName eventname);
		NxParserObjects.IParserEventName CreateEventName(NxParserData.EventName eventname, NxParserObjects.IParserObjectBase goParent);
	}
}
