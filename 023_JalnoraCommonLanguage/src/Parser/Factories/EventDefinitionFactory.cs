/*
 * Supplies event-definition parser objects. It can give a fresh EventDefinition record, an empty
 * BLEventDefinition, or a BLEventDefinition built from a record. Any record-taking overload
 * returns null when handed null, and the goParent variant places the new object under the given
 * parent.
 */
using Jalnora.Common.Language.Parser.Objects;
using NxParserData = Jalnora.Architecture.Language.Parser.Data;
using NxParserObjects = Jalnora.Architecture.Language.Parser.Objects;
using NxParserFactories = Jalnora.Architecture.Language.Parser.Factories;
namespace Jalnora.Common.Language.Parser.Factories
{
    internal class EventDefinitionFactory : NxParserFactories.IParserEventDefinitionFactory
    {
        public EventDefinitionFactory() { }
        public NxParserData.EventDefinition CreateEventDefinitionData() { return new NxParserData.EventDefinition(); }
        /// <summary>
        /// Narrowing with 'as' means a record of another data type is treated like a missing one
        /// and yields null.
        /// </summary>
        public NxParserObjects.IParserEventDefinition CreateEventDefinitionByData(NxParserData.ObjectBase ob) { return CreateEventDefinition(ob as NxParserData.EventDefinition); }
        public NxParserObjects.IParserEventDefinition CreateEventDefinition() { return new BLEventDefinition(); }
        public NxParserObjects.IParserEventDefinition CreateEventDefinition(NxParserData.EventDefinition eventdefinition)
        {
            if (eventdefinition == null) return null;
            return new BLEventDefinition(eventdefinition);
        }
        public NxParserObjects.IParserEventDefinition CreateEventDefinition(NxParserData.EventDefinition eventdefinition, NxParserObjects.IParserObjectBase goParent)
        {
            if (eventdefinition == null) return null;
            return new BLEventDefinition(eventdefinition) { Parent = goParent };
        }
    } 
}
