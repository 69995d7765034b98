/*
 * Renders a pagetitle heading whose content is a wiki link built from the document name with a
 * Document. prefix.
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



using Jalnora.Wiki.UI.Common.Controls;
using Jalnora.Common.Collections;


namespace Jalnora.Wiki.UI.Common.Components
{
	public class TalkHeaderComponent : IPageComponent
	{
        #region IPageComponent Members

        public string GetContent(IDocumentation doc)
        {
            // A document named Home links to Document.Home. doc is dereferenced without a check,
            // so it must not be null, and the name is passed to WikiLink without HTML encoding
            // here.
            String title = string.Format("<div class='pagetitle'>{0}</div>",
                HtmlHelper.WikiLink(string.Format("Document.{0}",doc.Name)));


            return title;
            
        }

        #endregion
    }
}
