/*
 * Emits the page footer: a paragraph of class editdate holding the object's revision number and
 * the part's timestamp, worded by a localized message. Documents without a part get an empty
 * string.
 */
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
using Jalnora.Wiki.UI.Common.Controls;
using Jalnora.Common.Collections;

namespace Jalnora.Wiki.UI.Common.Components
{
	public class FooterComponent : IPageComponent
	{
        #region IPageComponent Members

        public string GetContent(IDocumentation doc)
        {
            if (doc == null || doc.Part == null)
            {
                return string.Empty;
            }

            // The timestamp is split into short date and short time strings, both formatted with
            // the current culture. They are passed to the message formatter after VersionId, in
            // that order.
            return string.Format(
                "<p class='editdate'>{0}</p>",
                Messages.FormatRevisionNroModificationDate(doc.Part.KBObject.VersionId, doc.Part.Timestamp.ToShortDateString(), doc.Part.Timestamp.ToShortTimeString()));

        }
        #endregion
    }
}
