/*
 * Holds a weak reference to a KBObject together with a LinkInfo built once from the title and URL
 * given to the constructor.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;

namespace Jalnora.Packages.HelpGenerator
{
    class HelpWeakReference : KBObjectWeakReference
    {
        LinkInfo m_Link;

        public HelpWeakReference(KBObject obj, String title, String url)
            :base(obj)
        {
            this.m_Link = new LinkInfo(title, url);
        }

        public LinkInfo Link { get { return this.m_Link; } }
    }
}
