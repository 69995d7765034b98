/*
 * Shows an image object's picture next to a Change Image command. The image bytes and file
 * extension are fetched through ContentHelper.Wiki.GetData, turned into a URL by GetUrl and
 * wrapped in an image tag. Both pieces go into a two-cell table, and documents whose object is not
 * an Image yield an empty string.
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
using System.Drawing;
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
	public class ViewImageComponent : IPageComponent
	{
        #region IPageComponent Members
        public string GetContent(IDocumentation doc)
        {

            // The is test also fails for a null KBObject, so that case needs no separate null
            // check.
            if (doc != null && doc.Part != null && doc.Part.KBObject is CaldaTro.Common.Objects.Image)
            {

                KBObject image = doc.Part.KBObject;
                string extension = string.Empty;
                // Data is read from the UI services' current model, not from doc.Model, and the
                // extension comes back through the out parameter.
                byte[] data = ContentHelper.Wiki.GetData(Jalnora.Architecture.UI.Framework.Services.UIServices.KB.CurrentModel, image.Type.ToString(), image.Id, out extension);

                string img = HtmlHelper.Image(ContentHelper.Wiki.GetUrl(data, extension));

                // Unlike the other commands in these components, ChangeImage receives only the
                // image id, without the type.
                string changeCmd = HtmlHelper.HtmlCommand("ChangeImage", "Change Image", new string[] { image.Id.ToString() });

                return String.Format("<table><tr><td>{0}</td><td>{1}</td></tr></table>", img, changeCmd);

            }
            return string.Empty;
            
        }
        #endregion
    }
}
