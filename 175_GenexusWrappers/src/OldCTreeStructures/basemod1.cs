using System;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using System.Resources;
using Jalnora.Common.Helpers.Structures;
using GenexusWrappers;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using Jalnora.Common;

namespace OldCTreeStructures 
{
    /// <summary>
    /// Holds the current knowledge base only through a weak reference, so this class never keeps it
    /// alive.
    /// </summary>
    public class KBContext
    {
        private static Jalnora.Common.WeakReference<KnowledgeBase> m_CurrentKB;

    }

#if REPEATED_CLASS
    public class StructureLoader
    {
    }
#endif
}
