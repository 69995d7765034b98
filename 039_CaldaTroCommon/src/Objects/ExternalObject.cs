/*
 * Defines the external object type, whose content is held in the structure, help and documentation
 * parts named in its composition attribute. Static helpers fetch instances from a model by id,
 * qualified name or GUID, or resolve a plain name as seen from a given module. IsReferencedBy
 * tells whether another object's references include this one.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Objects
{
    [KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "ExternalObject", "ExternalObject", "CaldaTro.Common.Resources.Images, ExternalObject", ModuleInterfaceType = ModuleInterfaceType.Call, Flags = ObjectTypeFlags.None, ModuleAssociation = ModuleAssociation.None)]
    [KBObjectComposition(true, typeof(EXOStructurePart), typeof(HelpPart), typeof(DocumentationPart))]
    [ObjectPropertyDefinition("EXO", DefinitionLoader="CaldaTro.Resolvers.EXODefinitionLoader, CaldaTro.Resolvers")]
    [System.Runtime.InteropServices.Guid("C163E562-42C6-4158-AD83-5B21A14CF30E")]
    public class ExternalObject : KBObject
    {
        public bool IsReferencedBy(KBObject obj)
        {
            // Asks for obj's references filtered to keys equal to this object's key; the first
            // yielded key returns true at once, ending the enumeration, and an empty sequence
            // gives false.
            foreach (EntityKey rel in KBObject.GetReferences(key => key == this.Key, obj.Model, obj.Key, 1))
            {
                return true;
            }
            return false;
        }
        public ExternalObject(KBModel model)
            : base(model, typeof(ExternalObject).GUID)
        {
        }

        public static ExternalObject Create(KBModel model)
        {
            return KBObject.Create<ExternalObject>(model);
        }

        public static ExternalObject Get(KBModel model, int id)
        {
            return model.GetObjects<ExternalObject>().Get(id);
        }

        public static ExternalObject Get(KBModel model, QualifiedName name)
        {
            return model.GetObjects<ExternalObject>().Get(name);
        }

        /// <summary>
        /// Resolves the name in the context of fromModule through the model's external object
        /// collection and casts the match; returns null when the name does not resolve.
        /// </summary>
        public static ExternalObject ResolveName(Module fromModule, string name)
        {
            ResolveResult result;
            if (fromModule.Model.GetObjects<ExternalObject>().ResolveName(fromModule, name, out result))
                return (ExternalObject)result.Match;
            return null;
        }

        public static ExternalObject Get(KBModel model, System.Guid guid)
        {
            return model.GetObjects<ExternalObject>().Get(guid);
        }

        public static IEnumerable<ExternalObject> GetAll(KBModel model)
        {
            return model.GetObjects<ExternalObject>();
        }
        public EXOStructurePart EXOStructure
        {
            // Uses as, so this gives null if the part is absent or of another type; Help and
            // Documentation below work the same way.
            get { return Parts[PartType.EXOStructure] as EXOStructurePart; }
        }
        public HelpPart Help
        {
            get { return Parts[PartType.Help] as HelpPart; }
        }
        public DocumentationPart Documentation
        {
            get { return Parts[PartType.Documentation] as DocumentationPart; }
        }
    }
}
