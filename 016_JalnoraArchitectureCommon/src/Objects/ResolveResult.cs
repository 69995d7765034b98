/*
 * A resolve result over loaded KB objects, naming each match by its fully qualified module path,
 * such as 'Sales.Invoice', in ambiguity messages.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
    public class ResolveResult: ResolveResultBase<KBObject>
    {
        public ResolveResult(Guid? type, string name, IEnumerable<KBObject> matches)
            : base(type, name, matches)
        {
        }

        protected override Guid GetItemType(KBObject obj)
        {
            return obj.Type;
        }

        protected override string GetItemName(KBObject obj)
        {
            return ObjectModuleHelper.FullyQualifiedName(obj);
        }

        public static ResolveResult NoMatch(Guid? type, string name)
        {
            // With an empty match list, IsMatch and IsAmbiguous are false and ErrorMessage reports
            // no match.
            return new ResolveResult(type, name, new KBObject[0]);
        }
    }
}
