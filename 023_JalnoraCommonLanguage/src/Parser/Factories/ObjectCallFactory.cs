/*
 * Creates object-call parser objects. It returns blank instances, or BLObjectCall objects built
 * from ObjectCall data records, with null returned for a null record. The goParent overload also
 * fixes the new call's parent.
 */
using Jalnora.Common.Language.Parser.Objects;
using NxParserData = Jalnora.Architecture.Language.Parser.Data;
using NxParserObjects = Jalnora.Architecture.Language.Parser.Objects;
using NxParserFactories = Jalnora.Architecture.Language.Parser.Factories;
namespace Jalnora.Common.Language.Parser.Factories
{
    internal class ObjectCallFactory : NxParserFactories.IParserObjectCallFactory
    {
        public ObjectCallFactory() { }
        public NxParserData.ObjectCall CreateObjectCallData() { return new NxParserData.ObjectCall(); }
        /// <summary>
        /// Because of the 'as' cast, an ObjectBase that is not an ObjectCall gives null instead of
        /// throwing.
        /// </summary>
        public NxParserObjects.IParserObjectCall CreateObjectCallByData(NxParserData.ObjectBase ob) { return CreateObjectCall(ob as NxParserData.ObjectCall); }
        public NxParserObjects.IParserObjectCall CreateObjectCall() { return new BLObjectCall(); }
        public NxParserObjects.IParserObjectCall CreateObjectCall(NxParserData.ObjectCall objectcall)
        {
            if (objectcall == null) return null;
            return new BLObjectCall(objectcall);
        }
        public NxParserObjects.IParserObjectCall CreateObjectCall(NxParserData.ObjectCall objectcall, NxParserObjects.IParserObjectBase goParent)
        {
            if (objectcall == null) return null;
            return new BLObjectCall(objectcall) { Parent = goParent };
        }
    } 
}
