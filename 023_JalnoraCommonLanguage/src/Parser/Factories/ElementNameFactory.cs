/*
 * Creates element-name parser objects from an ElementName record or from two separate records, a
 * dynamic symbol and a name. Record overloads return null for a null record. The two-record
 * overload converts each part through the shared factory manager and sets them as DynamicSymbol
 * and Name.
 */
using Jalnora.Common.Language.Parser.Objects;
using NxParserData = Jalnora.Architecture.Language.Parser.Data;
using NxParserObjects = Jalnora.Architecture.Language.Parser.Objects;
using NxParserFactories = Jalnora.Architecture.Language.Parser.Factories;
namespace Jalnora.Common.Language.Parser.Factories
{
    internal class ElementNameFactory : NxParserFactories.IParserElementNameFactory
    {
        public ElementNameFactory() { }
        public NxParserData.ElementName CreateElementNameData() { return new NxParserData.ElementName(); }
        /// <summary>
        /// The 'as' cast maps a record of the wrong type to null, which the overload below then
        /// returns as null.
        /// </summary>
        public NxParserObjects.IParserElementName CreateElementNameByData(NxParserData.ObjectBase ob) { return CreateElementName(ob as NxParserData.ElementName); }
        public NxParserObjects.IParserElementName CreateElementName() { return new BLElementName(); }
        public NxParserObjects.IParserElementName CreateElementName(NxParserData.ElementName elementname)
        {
            if (elementname == null) return null;
            return new BLElementName(elementname);
        }
        public NxParserObjects.IParserElementName CreateElementName(NxParserData.ElementName elementname, NxParserObjects.IParserObjectBase goParent)
        {
            if (elementname == null) return null;
            return new BLElementName(elementname) { Parent = goParent };
        }
				/// <summary>
				/// Neither argument is checked here. Each goes through
				/// FactoryManager.Factory.CreateObject, and this overload sets no Parent on the
				/// parts or on the new name.
				/// </summary>
				public NxParserObjects.IParserElementName CreateElementName(NxParserData.ObjectBase dynamicsymbol, NxParserData.ObjectBase name)
				{
					return new BLElementName()
					{
						DynamicSymbol = NxParserFactories.FactoryManager.Factory.CreateObject(dynamicsymbol),
						Name = NxParserFactories.FactoryManager.Factory.CreateObject(name)
					};
				}
    } 
}
