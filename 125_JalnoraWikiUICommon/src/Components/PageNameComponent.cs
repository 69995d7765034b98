/*
 * Renders the page heading from the document name. For pages about non-wiki objects, it appends a
 * command link that opens the underlying object. Wiki pages and documents without a part show only
 * the name.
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
	public class PageNameComponent : IPageComponent
	{
        #region IPageComponent Members
        public string GetContent(IDocumentation doc)
        {
            // doc must not be null. The name is HTML-encoded.
            String title ="<div class='pagetitle'>" + System.Net.WebUtility.HtmlEncode(doc.Name) + "</div>";

            if (doc.Part != null)
            {
                // Only objects whose type the mapper does not classify as a wiki type get the
                // extra link.
                if (!KBObjectTypeMapper.IsWikiType(doc.Part.KBObject.Type.ToString()))
                {
                    KBObject kbObject = doc.Part.KBObject;
                    string prefix = kbObject.TypeDescriptor.Prefix;

                    // The link text joins the type descriptor's prefix and the object name, so
                    // prefix P and name Main give Open P:Main. The command carries type and id,
                    // and a trailing space follows the link, which sits after the closing div.
                    title += string.Format("{0}",
                      HtmlHelper.HtmlCommand("OpenObjectCommand", string.Format("Open {0}:{1}", prefix, kbObject.Name), new string[] { kbObject.Type.ToString(), kbObject.Id.ToString() }) + " ");
                }
            }

            return title;
            
        }
        #endregion
    }
}
