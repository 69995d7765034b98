/*
 * Declares a wiki page contract: a name, a revision number, a modification time, content in three
 * forms, and the entity keys it references.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;


namespace Jalnora.Wiki.Common
{
    public interface IWikiPage
    {
        /// <summary>
        /// Only the editable and storable forms can be set; the browsable form is read-only.
        /// </summary>
        string BrowsableContent { get; }

        string EditableContent { get; set; }

        DateTime Modified { get; set; }

        string ModifiedStr { get; }

        string Name { get; set; }

        int Revision { get; set; }

        string StorableContent { get; set; }

        IEnumerable<EntityKey> GetReferences();
    }
}
