/*
 * Returns the dynamic members of a category and tests whether a given object is one of them.
 */
namespace Jalnora.Architecture.Common.Objects
{
using System.Collections.Generic;
using Jalnora.Udm.Framework.Metadata;

public interface IDynamicMemberProvider
{
    IEnumerable<KBObject> GetDynamicMembers(KBCategory category);
    bool ContainsMember(KBCategory category, KBObject kbObject);
}
}
