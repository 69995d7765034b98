/*
 * Exposes a knowledge base object's documentation part to the web IDE. The wrapper reads and edits
 * the wiki page behind the part, marks the part dirty on edits and saves through SaveManager. Its
 * nested converter is attached to the page when the wrapper is built, so wiki links render as
 * image handler URLs, javascript notifications to the IDE, encoded external anchors, or plain text
 * markers for files and missing objects.
 */
using ev = Jalnora.Architecture.Common.Objects;
using pr = CaldaTro.Common.Parts;
using System.Drawing;
using System;
using System.Web;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxDocumentationPart : GxKBObjectPart
    {
        private pr.DocumentationPart m_part;

        /// <summary>
        /// Installs the web converter on the existing page, if any, so later rendering of
        /// BrowsableContent uses it.
        /// </summary>
        internal GxDocumentationPart(pr.DocumentationPart part)
            : base(part)
        {
            m_part = part;
            if (m_part.Page != null)
                m_part.Page.Converter = new WebContentConverter(m_part.KBObject.Module);
        }

        /// <summary>
        /// Leaves m_part null; members that read the part need the other constructor.
        /// </summary>
        public GxDocumentationPart()
            : base(null)
        {
        }

        public override GxEntityKey OwnerKey
        {
            get { return base.OwnerKey; }
        }

        public string BrowsableContent
        {
            get
            {
                if (m_part.Page == null) return string.Empty;
                return m_part.Page.BrowsableContent;
            }
        }

        public void Save()
        {
            SaveManager.Save(m_part.KBObject);
        }


        public string EditableContent
        {
            get { if (m_part.Page == null) return string.Empty; return m_part.Page.EditableContent; }
            // Creates a wiki page on the model's root module when none exists, then sets the text
            // and marks the part dirty; Save must be called to persist the change.
            set
            {
                if (m_part.Page == null)
                    m_part.Page = new CaldaTro.Common.Wiki.WikiPage(Jalnora.Architecture.Common.Objects.Module.GetRoot(m_part.Model));
                m_part.Page.EditableContent = value;
                m_part.Dirty = true;
            }
        }

        /// <summary>
        /// Looks up the part by the DocumentationPart type GUID; a part of another type at that key
        /// makes the cast throw.
        /// </summary>
        public static GxDocumentationPart FromGxKBObject(GxKBObject obj)
        {
            return new GxDocumentationPart(
                (pr.DocumentationPart)obj.InnerKBObject.Parts[typeof(pr.DocumentationPart).GUID]
                    );
        }

        public string Description
        {
            get
            {
                if (m_part.Page == null || m_part.Page.Description == null) return string.Empty;
                else return m_part.Page.Description;
            }
        }

        private class WebContentConverter : CaldaTro.Common.Wiki.ContentConverter
        {
            internal WebContentConverter(Jalnora.Architecture.Common.Objects.Module module)
                : base(module)
            {
            }

            /// <summary>
            /// Builds the image handler URL from the lowercased ObjClass.Image name and the id,
            /// joined by a hyphen after '?'.
            /// </summary>
            protected override string RenderImageLink(int id, string fileName, Common.Objects.Image image, Image drawImg)
            {
                return CaldaTro.Common.Wiki.HtmlHelper.Image(
                        String.Format(
                            ElderenConfiguration.GetImageHandler + "?{0}-{1}",
                            CaldaTro.Common.ObjClass.Image.ToString().ToLower(),
                            id.ToString()
                    ));
            }

            /// <summary>
            /// The link calls gx.fx.ctx.notify with a WikiNavigate event whose data is the
            /// lowercased type and the id, so type "Procedure" and id 5 give "procedure-5". A
            /// description of "unknown" is replaced by the name.
            /// </summary>
            protected override string RenderPageLink(string name, string desc, string type, int id)
            {
                string href = 
                    "javascript:gx.fx.ctx.notify( null, new Array(\"WikiNavigate\"), {Data:\"" + type.ToLower() + "-" + id + "\"});";
                return CaldaTro.Common.Wiki.HtmlHelper.Link(href, desc == "unknown" ? name : desc);
            }

            protected override string RenderFileLink(string desc, string type, int id)
            {
                return String.Format("{0}.{1}?", type, desc);
            }

            protected override string RenderExternalLink(string name, string desc)
            {
                if (!string.IsNullOrEmpty(name) && (!name.ToLower().Contains("://") || !HasNavigableScheme(name)))
                {
                    name = "http://" + name;
                }

                return String.Format("<a href='{0}' target='_blank'>{1}</a>",
                    HttpUtility.HtmlAttributeEncode(name), HttpUtility.HtmlEncode(desc));
            }

            private static bool HasNavigableScheme(string url)
            {
                Uri uri;
                return Uri.TryCreate(url.Trim(), UriKind.Absolute, out uri)
                    && !string.Equals(uri.Scheme, "javascript", StringComparison.OrdinalIgnoreCase);
            }

            /// <summary>
            /// The type is a GUID string, and new Guid throws on any other form. For missing
            /// objects it switches to the referenced type and name before deciding. Wiki types
            /// render as prefix, a dot, the text and a "?" link raising WikiCreateDoc with the
            /// lowercased type and the JavaScript-encoded name; other types fall back to
            /// RenderMissingObjectLink with the possibly replaced type.
            /// </summary>
            protected override string RenderToBeDefinedWikiPageLink(string desc, string type, int id, string name)
            {
                string prefix = GetPrefix(type);
                if (new Guid(type) == Jalnora.Architecture.Common.KBObjectClasses.MissingKBObject)
                {
                    Jalnora.Architecture.Common.Objects.MissingKBObject missingObj = Jalnora.Architecture.Common.Objects.MissingKBObject.Get(Model, id);
                    if (missingObj != null)
                    {
                        if (missingObj.ReferencedType != null)
                        {
                            type = missingObj.ReferencedType.ToString();
                            prefix = GetPrefix(type);
                            name = missingObj.ReferencedName;
                        }
                    }
                }

                if (CaldaTro.Common.Wiki.KBObjectTypeMapper.IsWikiType(type))
                {
                    return prefix + "." + HttpUtility.HtmlEncode(desc == "unknown" ? name : desc) +
                        CaldaTro.Common.Wiki.HtmlHelper.Link("javascript:gx.fx.ctx.notify( null, new Array(\"WikiCreateDoc\"), {Data:\"" + type.ToLower() + "-" + HttpUtility.JavaScriptStringEncode(name) + "\"});", "?");
                }
                else
                {
                    return RenderMissingObjectLink(name, type);
                }
            }

            /// <summary>
            /// For a missing object the name must be its numeric id, which int.Parse reads. The
            /// shown name is the text after the first underscore, so "Procedure_Calc" gives "Calc";
            /// with no underscore IndexOf returns -1 and the whole name is kept.
            /// </summary>
            protected override string RenderMissingObjectLink(string name, string type)
            {
                string prefix = GetPrefix(type);

                if (new Guid(type) == Jalnora.Architecture.Common.KBObjectClasses.MissingKBObject)
                {
                    Jalnora.Architecture.Common.Objects.MissingKBObject missingObj = Jalnora.Architecture.Common.Objects.MissingKBObject.Get(Model, int.Parse(name));
                    if (missingObj != null)
                    {
                        if (missingObj.ReferencedType != null)
                        {
                            prefix = GetPrefix(missingObj.ReferencedType.ToString());
                            name = missingObj.Name.Substring(missingObj.Name.IndexOf("_") + 1);
                        }
                    }
                }

                return string.Format("{0}.{1}?", prefix, name);
            }
        }
    }
}
