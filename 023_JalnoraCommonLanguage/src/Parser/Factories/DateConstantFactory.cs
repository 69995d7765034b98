/*
 * Turns DateConstant data records into BLDateConstant parser objects, or hands out blank records
 * and objects. Whenever a record is passed, null in means null out, and the goParent overload
 * additionally links the result to its parent.
 */
using Jalnora.Common.Language.Parser.Objects;
using NxParserData = Jalnora.Architecture.Language.Parser.Data;
using NxParserObjects = Jalnora.Architecture.Language.Parser.Objects;
using NxParserFactories = Jalnora.Architecture.Language.Parser.Factories;
namespace Jalnora.Common.Language.Parser.Factories
{
    internal class DateConstantFactory : NxParserFactories.IParserDateConstantFactory
    {
        public DateConstantFactory() { }
        public NxParserData.DateConstant CreateDateConstantData() { return new NxParserData.DateConstant(); }
        /// <summary>
        /// Any ObjectBase that is not a DateConstant fails the 'as' cast and comes back as null,
        /// not as an exception.
        /// </summary>
        public NxParserObjects.IParserDateConstant CreateDateConstantByData(NxParserData.ObjectBase ob) { return CreateDateConstant(ob as NxParserData.DateConstant); }
        public NxParserObjects.IParserDateConstant CreateDateConstant() { return new BLDateConstant(); }
        public NxParserObjects.IParserDateConstant CreateDateConstant(NxParserData.DateConstant dateconstant)
        {
            if (dateconstant == null) return null;
            return new BLDateConstant(dateconstant);
        }
        public NxParserObjects.IParserDateConstant CreateDateConstant(NxParserData.DateConstant dateconstant, NxParserObjects.IParserObjectBase goParent)
        {
            if (dateconstant == null) return null;
            return new BLDateConstant(dateconstant) { Parent = goParent };
        }
    } 
}
