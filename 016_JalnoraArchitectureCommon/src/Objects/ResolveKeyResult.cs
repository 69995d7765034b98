/*
 * A resolve result whose matches are entity keys. Types come straight from each key, and names are
 * looked up in the model, falling back to a localized unknown label.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
    public class ResolveKeyResult: ResolveResultBase<EntityKey>
    {
        private readonly KBModel m_Model;

        public ResolveKeyResult(KBModel model, Guid? type, string name, IEnumerable<EntityKey> matches)
            : base(type, name, matches)
        {
            m_Model = model;
        }

        public static ResolveKeyResult NoMatch(Guid? type, string name)
        {
            // The model is null here. That is sound because, with no matches, ErrorMessage never
            // asks for an item name.
            return new ResolveKeyResult(null, type, name, new EntityKey[0]);
        }

        protected override Guid GetItemType(EntityKey key)
        {
            return key.Type;
        }

        protected override string GetItemName(EntityKey key)
        {
            KBObjectNameKey name = m_Model.Objects.GetName(key);
            if (name != null)
                return name.QualifiedName.ToString();
            return Messages.Unknown;
        }
    }
}
