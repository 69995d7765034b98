/*
 * Produces reference-rule parser objects, either empty or built from a ReferenceRule data record.
 * If the record is null, the record overloads return null rather than an object. The goParent
 * overload also sets the rule's parent through an object initializer.
 */
using Jalnora.Common.Language.Parser.Objects;
using Jalnora.Common.Language.Resources;

using NxParserData = Jalnora.Architecture.Language.Parser.Data;
using NxParserObjects = Jalnora.Architecture.Language.Parser.Objects;
using NxParserFactories = Jalnora.Architecture.Language.Parser.Factories;
namespace Jalnora.Common.Language.Parser.Factories
{
    internal class ReferenceRuleFactory : NxParserFactories.IParserReferenceRuleFactory
    {
        public ReferenceRuleFactory() { }
        public NxParserData.ReferenceRule CreateReferenceRuleData() { return new NxParserData.ReferenceRule(); }
        /// <summary>
        /// A generic record of the wrong type fails the 'as' cast, and null is returned.
        /// </summary>
        public NxParserObjects.IParserReferenceRule CreateReferenceRuleByData(NxParserData.ObjectBase ob) { return CreateReferenceRule(ob as NxParserData.ReferenceRule); }
        public NxParserObjects.IParserReferenceRule CreateReferenceRule() { return new BLReferenceRule(); }
        public NxParserObjects.IParserReferenceRule CreateReferenceRule(NxParserData.ReferenceRule referencerule)
        {
            if (referencerule == null) return null;
            return new BLReferenceRule(referencerule);
        }
        public NxParserObjects.IParserReferenceRule CreateReferenceRule(NxParserData.ReferenceRule referencerule, NxParserObjects.IParserObjectBase goParent)
        {
            if (referencerule == null) return null;
            return new BLReferenceRule(referencerule) { Parent = goParent };
        }
    } 
}
