/*
 * Wraps TypeReference data records in BLTypeReference parser objects, and hands out blank records
 * or blank objects on request. A null record produces a null result, and the overload taking
 * goParent hooks the new object under that parent.
 */
using Jalnora.Common.Language.Parser.Objects;
using NxParserData = Jalnora.Architecture.Language.Parser.Data;
using NxParserObjects = Jalnora.Architecture.Language.Parser.Objects;
using NxParserFactories = Jalnora.Architecture.Language.Parser.Factories;
namespace Jalnora.Common.Language.Parser.Factories
{
    internal class TypeReferenceFactory : NxParserFactories.IParserTypeReferenceFactory
    {
        public TypeReferenceFactory() { }
        public NxParserData.TypeReference CreateTypeReferenceData() { return new NxParserData.TypeReference(); }
        /// <summary>
        /// The 'as' cast turns a non-TypeReference record into null, and the call then returns
        /// null.
        /// </summary>
        public NxParserObjects.IParserTypeReference CreateTypeReferenceByData(NxParserData.ObjectBase ob) { return CreateTypeReference(ob as NxParserData.TypeReference); }
        public NxParserObjects.IParserTypeReference CreateTypeReference() { return new BLTypeReference(); }
        public NxParserObjects.IParserTypeReference CreateTypeReference(NxParserData.TypeReference typereference)
        {
            if (typereference == null) return null;
            return new BLTypeReference(typereference);
        }
        public NxParserObjects.IParserTypeReference CreateTypeReference(NxParserData.TypeReference typereference, NxParserObjects.IParserObjectBase goParent)
        {
            if (typereference == null) return null;
            return new BLTypeReference(typereference) { Parent = goParent };
        }
    } 
}
