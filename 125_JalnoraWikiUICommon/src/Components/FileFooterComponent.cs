/*
 * Renders the body of a wiki file page as an iframe showing the file's content. The stored file
 * name and the raw blob bytes are handed to ContentHelper.Wiki.GetUrl, and the returned URL
 * becomes the iframe source, sized to fill its container. Any document that is not backed by a
 * wiki file object yields an empty string.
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
using System.Data;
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
	public class FileFooterComponent : IPageComponent
	{
        #region IPageComponent Members
        public string GetContent(IDocumentation doc)
        {
            // The checks short-circuit left to right, so the object's Type is read only once the
            // part is known to exist.
            if (doc == null || doc.Part == null || doc.Part.KBObject.Type != typeof(WikiFileKBObject).GUID)
            {
                return string.Empty;
            }

            WikiFileKBObject wikiFile = (WikiFileKBObject)doc.Part.KBObject;
            StringBuilder html = new StringBuilder();

            string fileName = wikiFile.BlobPart.GetPropertyValue("FileName").ToString();
            // When the blob holds no data, null is passed in place of the bytes instead of calling
            // GetBytes on a null value.
            string imgUrl = ContentHelper.Wiki.GetUrl(wikiFile.BlobPart.Data == null ? null : wikiFile.BlobPart.Data.GetBytes(),fileName);

            html.Append(string.Format("<IFRAME SRC='{0}' width='100%' height='100%' >", imgUrl));
            html.Append("</IFRAME>");

            return html.ToString();
        }
        #endregion
    }
}
