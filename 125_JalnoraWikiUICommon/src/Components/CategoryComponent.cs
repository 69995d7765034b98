/*
 * Renders a standalone HTML page that lists the categories of the documented object. The page
 * links the Resources/theme.css stylesheet and wraps a one-column table in a div with id main.
 * Each entry of the object's Categories becomes one row holding its Name. When the document or its
 * part is null, the table is still emitted with no rows, so callers always get a complete page.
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

using Jalnora.Wiki.UI.Common.Controls;
using Jalnora.Common.Collections;


namespace Jalnora.Wiki.UI.Common.Components
{
	public class CategoryComponent : IPageComponent
	{
        #region IPageComponent Members

        public string GetContent(IDocumentation doc)
        {

            StringBuilder html = new StringBuilder();
            

            /************************************************************/
            /*  Generate the head part of the html document             */
            /************************************************************/
            #region Generate Head
            

            
            html.Append("<html><head><META content=\"text/html;charset=utf-8\" http-equiv=\"Content-Type\">" );
            html.Append("<link rel=\"StyleSheet\"  href=\"Resources/theme.css\" type=\"text/css\" />");
           
            html.Append("</head>" +
                 "<div id=\"main\">");

            html.Append("<table width='100%' border='0' cellpadding='1' cellspacing='2'>");

            // Without this guard, a null document or part would throw instead of yielding an empty
            // table.
            if (doc != null && doc.Part != null)
            {
                KBObject category = doc.Part.KBObject;

                // The foreach casts every category element to Entity, and only its Name is used.
                foreach (Jalnora.Udm.Framework.Entity obj in category.Categories)
                {
                    html.Append("<tr><td>");
                    html.Append(obj.Name);
                    html.Append("</td></tr>");
                }
            }

            html.Append("</table>");


            // Closes the div and html elements opened in the head section; the table was closed
            // just before.
            html.Append("</div>" +
                "</html>");


            #endregion


            return html.ToString();
        }

        #endregion
    }
}
