/*
 * Makes event-name parser objects, either empty or wrapped around an EventName data record. Given
 * a null record, the record overloads return null. The goParent form also records the parent on
 * the new object.
 */
using Jalnora.Common.Language.Parser.Objects;
using NxParserData = Jalnora.Architecture.Language.Parser.Data;
using NxParserObjects = Jalnora.Architecture.Language.Parser.Objects;
using NxParserFactories = Jalnora.Architecture.Language.Parser.Factories;
namespace Jalnora.Common.Language.Parser.Factories
{
    internal class EventNameFactory : NxParserFactories.IParserEventNameFactory
    {
        public EventNameFactory() { }
        public NxParserData.EventName CreateEventNameData() { return new NxParserData.EventName(); }
        /// <summary>
        /// A record of a different type becomes null through 'as', so the result is null.
        /// </summary>
        public NxParserObjects.IParserEventName CreateEventNameByData(NxParserData.ObjectBase ob) { return CreateEventName(ob as NxParserData.EventName); }
        public NxParserObjects.IParserEventName CreateEventName() { return new BLEventName(); }
        public NxParserObjects.IParserEventName CreateEventName(NxParserData.EventName eventname)
        {
            if (eventname == null) return null;
            return new BLEventName(eventname);
        }
        public NxParserObjects.IParserEventName CreateEventName(NxParserData.EventName eventname, NxParserObjects.IParserObjectBase goParent)
        {
            if (eventname == null) return null;
            return new BLEventName(eventname) { Parent = goParent };
        }
    } 
}
