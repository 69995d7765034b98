/*
 * Renders the page title in a pagetitle div. It prefers the translation of the documented object's
 * description, looked up in the document's knowledge base, over the plain document name. The
 * chosen text is HTML-encoded before it is placed in the markup.
 */
using System;
using CaldaTro.Common.Parts;
using Jalnora.FrameworkDE.Search;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Packages;
using Jalnora.Packages.Elderen.Common;
using Jalnora.Wiki.UI.Common.Editors;
using Jalnora.Wiki.UI.Common.Services;
using CaldaTro.Common.Services;

using CaldaTro.Common.Wiki;
using Jalnora.Common;
using Jalnora.Common.Helpers.Threading;
using Jalnora.Common.Controls;
using Jalnora.Common.Properties;

using System.Windows.Forms;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Objects.Properties;
using Jalnora.Wiki.UI.Common.Resources;
using CaldaTro.Common.Services;
using CaldaTro.UI.Common;
using CaldaTro.Common.TypeProviders;
using Jalnora.Architecture.UI.Framework.Environment;

using CaldaTro.Common.Dialogs;
using CaldaTro.Common.Wiki.ContentSources;
using Jalnora.Common.Controls;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Collections.Generic;

using CaldaTro.Common.Objects.Translations;

using Jalnora.Wiki.UI.Common.Controls;
using Jalnora.Common.Collections;


namespace Jalnora.Wiki.UI.Common.Components
{
	public class PageLocalizableTitleComponent : IPageComponent
	{
        #region IPageComponent Members
        public string GetContent(IDocumentation doc)
        {
            // doc itself is dereferenced unconditionally, so it must not be null. A missing part
            // skips the lookup and leaves title null.
            string title = doc.Part != null ? TranslationCache.GetTranslationFor(doc.Model.KB, doc.Part.KBObject.Description) : null;
            // Falls back to the document name when there is no part or the translation comes back
            // null or empty.
            if (string.IsNullOrEmpty(title))
            {
                title = doc.Name;
            }

            return String.Format("<div class='pagetitle'>{0}</div>", System.Net.WebUtility.HtmlEncode(title));
            
        }
        #endregion
    }
}
