/*
 * Builds an HTML table of everything that belongs to a category object. Its explicit members come
 * first; then, when the category defines a query, the objects found by searching with it follow.
 * Each row pairs an icon image with a command link whose arguments are the object's type and id,
 * so the page host can act on that object. Documents without a part, or whose object is not a
 * KBCategory, produce an empty string rather than an empty table.
 */
using System;
using System.Collections.Generic;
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
using System.Drawing;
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
using System.Collections;
using CaldaTro.Common.Helpers;
using Jalnora.Wiki.UI.Common.Controls;
using Jalnora.Common.Collections;

using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Services;
using AFMenu = Jalnora.Architecture.UI.Framework.Menu;

namespace Jalnora.Wiki.UI.Common.Components
{
	public class CategoryMembersComponent : IPageComponent
	{
        #region IPageComponent Members
        public string GetContent(IDocumentation doc)
        {

            

            if (doc != null && doc.Part != null )
            {
                KBObject kbObject = doc.Part.KBObject;
                if (kbObject is KBCategory)
                {
                    StringBuilder html = new StringBuilder(
                                "<Table><tr>" +
                                "<td colspan=2><B>Category Members</B></td>" +
                                "</tr>");

                    KBCategory category = kbObject as KBCategory;
                    foreach (KBObject kbItem in category.Members)
                    {
                        System.Drawing.Icon icon;
                        // Wiki file objects take their icon from the icon cache, keyed by the
                        // stored file name. Every other member uses its type descriptor's icon.
                        if (kbItem.Type == typeof(WikiFileKBObject).GUID)
                        {
                            string fileName = ((WikiFileKBObject)kbItem).BlobPart.GetPropertyValue("FileName").ToString();
                            icon = CaldaTro.Common.Controls.IconsCache.Instance.GetIcon(fileName);
                        }
                        else
                        {
                            icon = kbItem.TypeDescriptor.Icon;
                        }

                        string command;

                        // Wiki types get GotoPageCommand and all other objects get
                        // OpenObjectCommand; both pass type then id as arguments.
                        if (KBObjectTypeMapper.IsWikiType(kbItem.Type.ToString()))
                        {
                            command = HtmlHelper.HtmlCommand("GotoPageCommand", kbItem.Name, new string[] { kbItem.Type.ToString(), kbItem.Id.ToString() }) + " ";
                        }
                        else
                        {
                            command = HtmlHelper.HtmlCommand("OpenObjectCommand", kbItem.Name, new string[] { kbItem.Type.ToString(), kbItem.Id.ToString() }) + " ";

                        }
                       
                       html.Append(string.Format("<tr><td>{0}</td><td>{1}</td></tr>",
                            HtmlHelper.Image(kbItem.Name + ".ico", icon),     
                            command));
                    
                    }
                    
                    

                    object query = category.GetPropertyValue("Query");
                    object propsQuery = category.GetPropertyValue("Properties");
                    // Because && binds tighter than ||, the search runs when either the Query or
                    // the Properties value is non-null and non-empty.
                    if (query!=null && query.ToString() != string.Empty || propsQuery!=null && propsQuery.ToString() != string.Empty )
                    {
                        IList<Jalnora.Architecture.Common.Services.IResultItem> items = BLServices.Search.Search(category);

                        // Builds a key in the same type,id form as ObjUri, with the type
                        // lowercased, so the category itself can be dropped from its own search
                        // results. Results are compared only with this key, not with the explicit
                        // members listed above.
                        string thisObj = string.Format("{0},{1}",  kbObject.Type.ToString().ToLower(), kbObject.Id.ToString());

                        foreach (Jalnora.Architecture.Common.Services.IResultItem item in items)
                        {
                            if (item.ObjUri != thisObj)
                            {
                                string[] objUriParts = item.ObjUri.Split(',');

                                // Chooses which pair of URI parts holds type and id. A two-part
                                // URI such as a,5 uses parts 0 and 1, while a longer one such as
                                // x,a,5 skips the first part and uses parts 1 and 2.
                                int id = 1;
                                if (objUriParts.Length == 2)
                                    id = 0;


                                // Search results always get GotoPageCommand, whether or not their
                                // type is a wiki type.
                                html.Append(string.Format("<tr><td>{0}</td><td>{1}</td></tr>",
                                    HtmlHelper.Image(item.ObjectTypeName + ".ico", item.Icon),
                                    HtmlHelper.HtmlCommand("GotoPageCommand", item.ObjectName, new string[] { objUriParts[id], objUriParts[1+id] }) + " "));

                            }
                        }
                    }

                    html.Append("</Table>");

                    return html.ToString();
                }

            }


            // Reached for a null document, a missing part or a non-category object.
            return string.Empty;

        }
        #endregion
    }
}
