/*
 * Produces the command bar shown on a wiki file page. It holds a SaveAs link labelled Save <name>
 * as... and an UpdateFile link labelled Update <name>, separated by two spaces. Both commands
 * carry the object's type and id, in that order, so the command handler can locate the object.
 * Pages not backed by a wiki file object get an empty string.
 */
using System;
using System.Text;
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
	public class FileHeaderComponent : IPageComponent
	{
        #region IPageComponent Members
        public string GetContent(IDocumentation doc)
        {
            // The object's Type is read only after doc and Part are known to be non-null, and it
            // must equal the WikiFileKBObject type GUID.
            if (doc == null || doc.Part == null ||  doc.Part.KBObject.Type != typeof(WikiFileKBObject).GUID)
            {
                return string.Empty;
            }

            KBObject wikiFile = doc.Part.KBObject;
            StringBuilder html = new StringBuilder();
            

            // For an object named report.pdf, the first link text reads Save report.pdf as...
            html.Append(HtmlHelper.HtmlCommand("SaveAs", string.Format("Save {0} as...", wikiFile.Name), new string[]{wikiFile.Type.ToString(), wikiFile.Id.ToString()}));
            html.Append("  ");
            html.Append(HtmlHelper.HtmlCommand("UpdateFile", string.Format("Update {0}", wikiFile.Name), new string[] { wikiFile.Type.ToString(), wikiFile.Id.ToString() }));

            return html.ToString();
        }
        #endregion
    }
}
