/*
 * Contract that sets a KB's location and resolves the inner KnowledgeBase from either a KB or a
 * location.
 */
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Entities;

namespace CaldaTro.WebIdeProxy.Architecture
{
    interface IKBLoader
    {
        string SetLocation(KB kb, string location);
        KnowledgeBase GetInnerKB(KB kb);
        KnowledgeBase Get(string location);
    }
}
