/*
 * Turns a web form's HTML tree into specification lines and Prolog facts. WebScreenSpec first
 * makes sure the form exists and has a document with a BODY element. LinesToSpec then walks that
 * tree depth-first with a navigator and wraps each element in a spec wrapper from TagSpecFactory.
 * Control tags get ids from a running counter that is kept in step with the line numbers of
 * first-level parents. Each wrapper asserts facts through Global.Prolog before and after its
 * children are walked, and control wrappers also build a lit_i line from their collected children,
 * which is either yielded or asserted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Xml;
using Jalnora.Architecture.BL.Framework.Errors;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Errors;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.BL.Framework.Helpers;
using COM = Jalnora.Common.Properties;
using System.ComponentModel;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Family;

namespace Jalnora.Specifier.Helper
{
    #region WebScreenSpec
    /// <summary>
    /// Specification source for a web form part; the part may be null, in which case validation
    /// passes and an empty form is specified.
    /// </summary>
    internal class WebScreenSpec : ToProlog.BaseScreenSpec
    {
        #region Variables de Instancias (Privadas)

        /// <summary>
        /// Form being specified; GetLines replaces a null value with a newly created part, so later
        /// calls see that part.
        /// </summary>
        private WebFormPart m_WebForm = null;

        #endregion

        #region Constructores

        public WebScreenSpec(WebFormPart part)
        {
            this.m_WebForm = part;
        }
        #endregion

        #region Metodos Protegidos

        /// <summary>
        /// A missing form counts as valid; otherwise the form's own validation decides and may add
        /// messages to msgs.
        /// </summary>
        protected override bool Validate(OutputMessages msgs)
        {
            if (this.m_WebForm == null) return true;
            return this.m_WebForm.Validate(msgs);
        }

        /// <summary>
        /// Retorna la especificacion del artefacto.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerator<string> GetLines()
        {
            // Guarantees that the traversal has a document with at least a BODY root, so a form
            // with no document still yields the lines of an empty body.
            if (this.m_WebForm == null) this.m_WebForm = KBObjectPart.Create<WebFormPart>(null);
            if (this.m_WebForm.Document == null)
            {
                this.m_WebForm.Document = new XmlDocument();
                XmlNode xn = m_WebForm.Document.CreateElement("BODY");
                this.m_WebForm.Document.AppendChild(xn);
            }

            // The returned enumerator is lazy: the Prolog facts are only asserted as the caller
            // moves through the lines.
            return new LinesToSpec(this.m_WebForm).GetLines();
        }
        #endregion

        #region Classes

        /// <summary>
        /// Holds the traversal state for one form: a navigator positioned on the current tag and
        /// the next control id to hand out.
        /// </summary>
        private class LinesToSpec
        {
            #region Variables de Instancias (Privadas)

            /// <summary>
            /// Moved down, across and back up by the recursive GetLines; the recursion relies on it
            /// being back on the same tag after each child subtree.
            /// </summary>
            private readonly INavigator m_Navigator;
            /// <summary>
            /// Next id to give a control tag; starts at 1 and is also pulled up to the parent's
            /// line number at first level.
            /// </summary>
            private int m_ControlId;

            #endregion

            #region Constructores

            public LinesToSpec(WebFormPart webForm)
            {
                this.m_Navigator = WebFormHelper.CreateNavigator(webForm);
                this.m_ControlId = 1;
            }
            #endregion

            #region Metodos Privados (Auxiliares)

            /// <summary>
            /// Keeps the control counter and the parent's line number at the larger of the two, so
            /// ids and first-level line numbers never fall behind each other. Example: counter 5
            /// and LineNro 3 set LineNro to 5; counter 2 and LineNro 7 set the counter to 7.
            /// </summary>
            private void Syncronize_ControlId_With_LineNro(ITagSpecWrapper parentInfo)
            {
                if (this.m_ControlId > parentInfo.LineNro)
                {
                    parentInfo.LineNro = this.m_ControlId;

                }
                else
                {
                    this.m_ControlId = parentInfo.LineNro;
                }
            }

            /// <summary>
            /// Recursive, lazy walk over the navigator's current tag and its subtree. Elements are
            /// wrapped and asserted and their children are walked; text nodes become raw html lines
            /// of the parent. litParentId and gridParentId carry the nearest lit parent and grid
            /// ids down the tree, and 0 as grid id means no enclosing grid.
            /// </summary>
            private IEnumerable<string> GetLines(ITagSpecWrapper parent, bool isFirstLevel, int litParentId, int gridParentId)
            {

                IWebTag tagRoot = this.m_Navigator.Current;
                // The parent decides which child kinds it accepts. By default only XML comments
                // are dropped; a grid applies the same rule, so its columns produce lines too.
                if (!parent.ValidChildType(tagRoot.Type)) yield break;

                if (tagRoot.IsElement)
                {
                    // The wrapper starts with id 0; only control wrappers get a real id below, so
                    // non-control tags pass 0 as their id.
                    ITagSpecWrapper tagWrapper = TagSpecFactory.CreateWrapper(tagRoot, 0);
                    parent.AddChild(tagWrapper);

                    if (isFirstLevel)
                    {
                        // Syncs before the id is assigned, so a first-level control gets an id no
                        // lower than the line number reached so far.
                        this.Syncronize_ControlId_With_LineNro(parent);
                    }

                    if (tagWrapper.IsControl)
                    {
                        // Post-increment: the control takes the current counter value and the next
                        // control gets one more.
                        tagWrapper.Id = this.m_ControlId++;
                    }

                    int lineNro = parent.LineNro;
                    // The line number is passed by reference and written back so the next sibling
                    // continues numbering after the lines this tag asserted.
                    tagWrapper.AssertBeforeLines(ref lineNro, tagWrapper.Id, gridParentId, parent.Id);
                    parent.LineNro = lineNro;

                    // Children are walked only if the wrapper allows it and the tag has at least
                    // one child; MoveToFirst then leaves the navigator on the first child, which
                    // is why MoveToParent follows the loop.
                    if (tagWrapper.AssertChildren && this.m_Navigator.MoveToFirst())
                    {
                        // Tags that do not make sub-HTML, such as plain HTML tags, pass their own
                        // parent down, so controls nested in them are added to the nearest control
                        // ancestor and stay at first level if that ancestor was.
                        ITagSpecWrapper newParent = tagWrapper.MakeSubHtml ? tagWrapper : parent;
                        bool newIsFirstLevel = !tagWrapper.MakeSubHtml && isFirstLevel;

                        // A wrapper marked as lit parent or grid becomes the reference id for its
                        // whole subtree; otherwise the inherited ids pass through unchanged.
                        int newLitParentId = (tagWrapper.IsLitParent) ? tagWrapper.Id : litParentId;
                        int newGridParentId = (tagWrapper.IsGrid) ? tagWrapper.Id : gridParentId;

                        do
                        {
                            foreach (string line in
                                GetLines(newParent, newIsFirstLevel, newLitParentId, newGridParentId))
                                yield return line;

                        } while (this.m_Navigator.MoveToNext());

                        this.m_Navigator.MoveToParent();
                    }

                    // The lit_i line is built after the children are walked so a wrapper can use
                    // the children added to it during the walk, as the grid does for its attribute
                    // list.
                    if (tagWrapper.HasLit_i)
                    {
                        string lit_i = tagWrapper.GetLit_i(tagWrapper.Id, gridParentId, litParentId);
                        // Only lit_i lines under the starting lit parent id 1 are yielded to the
                        // caller; under any other lit parent they are asserted as facts instead.
                        if (litParentId == 1)
                        {
                            yield return lit_i;
                        }
                        else Global.Prolog.Assert(lit_i);
                    }
                    // Syncs again because the children may have advanced the counter past the
                    // parent's line number.
                    if (isFirstLevel)
                    {
                        this.Syncronize_ControlId_With_LineNro(parent);
                    }

                    // Re-reads the parent's line number, which the children and the sync may have
                    // changed since the first read.
                    lineNro = parent.LineNro;
                    tagWrapper.AssertAfterLines(ref lineNro, tagWrapper.Id, gridParentId, parent.Id);
                    parent.LineNro = lineNro;

                }
                else if (tagRoot.IsText)
                {
                    // A text node gets no id or wrapper; its node value is asserted as a raw html
                    // line with id 0 under the parent.
                    if (isFirstLevel)
                    {
                        this.Syncronize_ControlId_With_LineNro(parent);
                    }

                    int lineNro = parent.LineNro;
                    Global.Prolog.Assert(AssertLines.html_i_for_html(ref lineNro, 0, parent.Id, tagRoot.NodeValue));
                    parent.LineNro = lineNro;
                }

            }

            /// <summary>
            /// Starts the walk with a wrapper for a null tag with id 1 as the top parent,
            /// first-level mode, lit parent id 1 and no enclosing grid.
            /// </summary>
            public IEnumerator<string> GetLines()
            {
                IWebTag tagRoot = WebTagFactory.CreateNull();
                ITagSpecWrapper parent = TagSpecFactory.CreateWrapper(tagRoot, 1);
                return GetLines(parent, true, 1, 0).GetEnumerator();
            }

            #endregion
        }

        #endregion

    }
    #endregion

    #region BaseSpecWrapper
    /// <summary>
    /// Shared base of the spec wrappers: holds the tag, its XML element, id and line number, and
    /// gives the defaults for a non-control tag that walks its children and emits nothing.
    /// </summary>
    internal abstract class BaseSpecWrapper : ITagSpecWrapper
    {
        #region Variables de Instancia (Privadas)

        private IWebTag m_Tag;
        private int m_Id;
        private int m_LineNro;
        private XmlElement m_XmlElem;

        #endregion

        #region IProlog Members

        public abstract void AssertBeforeLines(ref int lineNro, int id, int parentGridId, int controlParentId);

        /// <summary>
        /// Must run before the wrapper is used; XmlElem is null when the tag's node is not an XML
        /// element, and the members that read attributes need it set.
        /// </summary>
        public void Initialize(IWebTag tag, int id)
        {
            this.m_Tag = tag;
            this.m_XmlElem = tag.Node as XmlElement;
            this.m_Id = id;
        }

        protected IWebTag Tag
        {
            get { return this.m_Tag; }
        }
        public int Id
        {
            get { return this.m_Id; }
            set { this.m_Id = value; }
        }

        public int LineNro
        {
            get { return this.m_LineNro; }
            set { this.m_LineNro = value; }
        }

        public XmlElement XmlElem
        {
            get { return this.m_XmlElem; }
        }
        #endregion

        #region ITagSpecWrapper Members

        /// <summary>
        /// Only reached when HasLit_i is true, so any subclass that reports being a control must
        /// override this.
        /// </summary>
        public virtual string GetLit_i(int id, int parentGridId, int litParentId)
        {
            throw new InvalidOperationException();
        }

        public virtual bool MakeSubHtml
        {
            get { return false; }
        }

        public virtual bool IsControl
        {
            get { return false; }
        }

        /// <summary>
        /// By default a lit_i line is produced exactly for control wrappers.
        /// </summary>
        public virtual bool HasLit_i
        {
            get { return this.IsControl ? true : false; }
        }

        public virtual bool IsGrid
        {
            get { return false; }
        }

        public virtual bool IsLitParent
        {
            get { return false; }
        }

        public virtual bool AssertChildren
        {
            get { return true; }
        }

        public virtual void AddChild(ITagSpecWrapper child)
        {
        }

        public virtual void AssertAfterLines(ref int lineNro, int id, int parentGridId, int controlParentId)
        {
        }

        public virtual bool ValidChildType(WebTagType webTagType)
        {
            return webTagType != WebTagType.XmlComment ? true : false;
        }

        #endregion

        #region Metodos Protegidos (G.U.I.)

        /// <summary>
        /// Asserts one html_tags_i fact for each XML attribute of the element. Names are normalized
        /// before the exclusion check, and excludeValues drops an attribute only when its converted
        /// value equals the Prolog form of the listed value, so a margin of 0 is dropped but a
        /// margin of 5 is kept.
        /// </summary>
        protected void AssertTagAttributes(int id, string[] excludeArray, IDictionary<string, string> excludeValues)
        {
            foreach (XmlAttribute attribute in XmlElem.Attributes)
            {
                string name = Normalize.PropertyName(attribute.Name);
                if (excludeArray != null && excludeArray.Contains(name))
                    continue;

                // Renamed before conversion, so a Captionexpression attribute is evaluated as a
                // caption text expression.
                name = ConvertNameToProlog(name);
                string value = ConvertValueToProlog(this.Tag, name, attribute.Value);

                // The comparison is made on Prolog-formatted strings, because value has already
                // been converted.
                if (excludeValues != null &&
                    excludeValues.Any(exclude => name.Equals(exclude.Key) && value.Equals(PrologFormat.ToString(exclude.Value))))
                    continue;

                Global.Prolog.Assert(AssertLines.html_tags_i(id, PrologFormat.ToString(name), value));
            }
        }

        /// <summary>
        /// Maps the Captionexpression attribute name to Caption; every other name passes through
        /// unchanged.
        /// </summary>
        private string ConvertNameToProlog(string name)
        {
            if (name == "Captionexpression") return "Caption";
            return name;
        }

        /// <summary>
        /// Converts a property value to its Prolog text according to the property name: colors, the
        /// Backgroundgx image reference and captions with a container object get special handling,
        /// and anything else is only formatted. Errors from the converters are not caught here.
        /// </summary>
        protected static string ConvertValueToProlog(IWebTag tag, string name, string str)
        {
            // Exceptions for supported control property types
            if (name.ToLower().Contains("color"))
            {
                // Any name containing color, in any case, is parsed as a color and written as six
                // hex digits without alpha; for example Red becomes #FF0000.
                ColorConverter cc = new ColorConverter();
                Color color = (Color)cc.ConvertFrom(str);
                return PrologFormat.ToString(string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B));
            }
            else if (name.Equals("Backgroundgx"))
            {
                // The image reference is converted from its stored string and back to a
                // SpecString; if either step gives null, the code falls through to plain
                // formatting of the raw string.
                ITypeDescriptorContext context = new Jalnora.Common.Properties.TypeDescriptorContext(null, tag);
                LocalizableImageConverter ic = new LocalizableImageConverter();

                StringStorage storage = new StringStorage(str);
                LocalizableImageReference lir = ic.ConvertFrom(context, System.Globalization.CultureInfo.InvariantCulture, storage) as LocalizableImageReference;
                if (lir != null)
                {
                    SpecString ss = ic.ConvertTo(context, System.Globalization.CultureInfo.InvariantCulture, lir, typeof(SpecString)) as SpecString;
                    if (ss != null) return ss.Value;
                }
            }
            else if (name.Equals("Caption") && tag.ContainerObject != null)
            {
                // The caption is parsed as a text expression from its XML form and evaluated
                // against the container object, so the fact holds the evaluated text rather than
                // the expression.
                TextExpressionType type = new TextExpressionType(tag, TextExpressionParser.Instance.FromXml(str));
                return PrologFormat.ToString(TextExpressionParser.Instance.Eval(type.Data, tag.ContainerObject));
            }

            // Default value
            return PrologFormat.ToString(str);
        }

        /// <summary>
        /// Returns defaultValue unchanged when there is no tag; otherwise ToProlog.PropertiesSpec
        /// formats the named property.
        /// </summary>
        protected string GetPropertyAsProlog(string propName, string defaultValue, bool ignorePosition)
        {
            if (this.Tag != null)
                return ToProlog.PropertiesSpec.GetPropertyAsProlog(
                    this.Tag, this.Tag.Properties, propName, defaultValue, ignorePosition);

            return defaultValue;
        }

        /// <summary>
        /// Passes null as default, so callers treat a null result as a missing property.
        /// </summary>
        protected string GetPropertyAsProlog(string propName)
        {
            return GetPropertyAsProlog(propName, null, false);
        }
        #endregion

        #region Metodos Proteginos (Utilitarios)

        /// <summary>
        /// Builds the format string for an attribute token; the two placeholders are left unfilled
        /// here. Inside a grid the token is wrapped with the grid id, so grid id 7 gives
        /// s(t({0},{1}),7).
        /// </summary>
        protected static string GetToken_t_Format(int parentGridId)
        {
            string token_format = "t({0},{1})";
            if (parentGridId != 0) token_format = string.Format("s({0},{1})", token_format, parentGridId);
            return token_format;
        }

        #endregion

    }
    #endregion

    #region DocumentSpecWrapper
    /// <summary>
    /// Wrapper for the form document itself: a control that is specified as a window and asserts
    /// the document's attributes.
    /// </summary>
    internal class DocumentSpecWrapper : BaseSpecWrapper
    {
        /// <summary>
        /// Exclusion lists shared by all instances; they are built on the first AssertBeforeLines
        /// call and reused after that.
        /// </summary>
        private static string[] s_excludeArray = null;
        private static IDictionary<string, string> s_excludeValues = null;

        /// <summary>
        /// Specifies the document as a window with a fixed rectangle and the control name Form.
        /// </summary>
        public override string GetLit_i(int id, int parentGridId, int litParentId)
        {
            return AssertLines.lit_i(id, litParentId, "window", "rect(0,0,1000,1000),ctlname('Form')");
        }

        /// <summary>
        /// Asserts the document attributes except Background, Classref and Class, and drops zero
        /// margins and a NULL Backgroundgx.
        /// </summary>
        public override void AssertBeforeLines(ref int lineNro, int id, int parentGridId, int controlParentId)
        {
            if (s_excludeArray == null)
            {
                s_excludeArray = new string[] { "Background", "Classref", "Class" };
            }
            if (s_excludeValues == null)
            {
                s_excludeValues = new Dictionary<string, string>();
                // Marco de 0 pixeles
                s_excludeValues.Add("Bottommargin", "0");
                s_excludeValues.Add("Topmargin", "0");
                s_excludeValues.Add("Leftmargin", "0");
                s_excludeValues.Add("Rightmargin", "0");
                s_excludeValues.Add("Backgroundgx", "NULL");
            }
            this.AssertTagAttributes(id, s_excludeArray, s_excludeValues);

            // Class
            string clase = this.Tag.Properties.GetPropertyValueString(HtmlTagHelper.CLASS_PROP);
            // Class is excluded from the raw attributes above and asserted here from the tag's
            // class property instead, and only when it is not empty.
            if (!string.IsNullOrEmpty(clase))
                Global.Prolog.Assert(AssertLines.html_tags_i(id, PrologFormat.ToString("Class"), PrologFormat.ToString(clase)));

        }

        /// <summary>
        /// Being a control gives the document an id from the counter and a lit_i line.
        /// </summary>
        public override bool IsControl
        {
            get { return true; }
        }
    }
    #endregion

    #region NullTagSpecWrapper
    /// <summary>
    /// Wrapper that asserts nothing and stops the walk below its tag; it is not a control, so it
    /// gets no id and no lit_i line.
    /// </summary>
    internal class NullTagSpecWrapper : BaseSpecWrapper
    {
        public override void AssertBeforeLines(ref int lineNro, int id, int parentGridId, int controlParentId)
        {
            // Does not need it
        }

        public override bool AssertChildren
        {
            get
            {
                return false;
            }
        }
    }
    #endregion

    /// <summary>
    /// Wrapper for plain HTML tags: their start tag is asserted as a raw html line before the
    /// children and their end tag after, both with id 0 under the control parent.
    /// </summary>
    internal class UnknownTagSpecWrapper : BaseSpecWrapper
    {
        /// <summary>
        /// End-tag text saved by AssertBeforeLines for AssertAfterLines on the same instance; null
        /// when the element has no inner XML and the before text is already complete.
        /// </summary>
        private string m_AfterXml;

        /// <summary>
        /// Checks the element name, in any case, against the void HTML tags that must not get an
        /// end tag.
        /// </summary>
        private bool IsEmptyTag()
        {
            return s_EmptyTagName.Contains(this.XmlElem.Name.ToUpper());
        }

        /// <summary>
        /// Splits the element's outer XML into start and end tag text, lowercases the tag names,
        /// lets subclasses rewrite the start tag and asserts it.
        /// </summary>
        public override void AssertBeforeLines(ref int lineNro, int id, int parentGridId, int controlParentId)
        {
            string beforeXml;

            string outerXml = this.XmlElem.OuterXml;
            string innerXml = this.XmlElem.InnerXml;
            // An element with no inner XML gets index -1 and is handled as a self-closing tag.
            // Otherwise the outer XML is split around the inner XML that ends where the end tag
            // starts, so for example "<div a=\"1\"><b /></div>" gives before "<div a=\"1\">" and
            // after "</div>".
            int index = (innerXml.Length > 0) ? outerXml.LastIndexOf("</") - innerXml.Length : -1;

            if (index == -1)
            {
                beforeXml = outerXml.Replace(" />", "/>"); // Hack: Remove space if empty xml node
                // A non-void empty element is written out with an explicit end tag, so <div a="1"
                // /> becomes <div a="1"></div>, while <br /> stays <br/>.
                if (!IsEmptyTag())
                    beforeXml = beforeXml.Replace("/>", "></" + this.XmlElem.Name.ToLower() + ">");
                m_AfterXml = null;
            }
            else
            {
                // The end tag text is lowercased as a whole, so </DIV> becomes </div>.
                beforeXml = outerXml.Substring(0, index);
                m_AfterXml = outerXml.Substring(index + innerXml.Length).ToLower();
            }

            int indexSpace = beforeXml.IndexOf(' ');
            int indexGreat = beforeXml.IndexOf('>');
            // The tag name ends at the first space or the first '>', whichever comes first; for
            // example <DIV class="X"> becomes <div class="X">, and attribute text keeps its case.
            index = (indexSpace == -1) ? indexGreat : Math.Min(indexSpace, indexGreat);
            if (index > 0) beforeXml = beforeXml.Substring(0, index).ToLower() + beforeXml.Substring(index);
            // Runs after lowercasing, so subclasses see the tag name in lower case.
            this.PreProcessBeforeXml(ref beforeXml);

            Global.Prolog.Assert(AssertLines.html_i_for_html(ref lineNro, 0, controlParentId, beforeXml));
        }

        protected virtual void PreProcessBeforeXml(ref string beforeXml)
        {
            // nothing
        }

        /// <summary>
        /// Emits nothing for elements handled as self-closing, since their start text already holds
        /// the whole tag.
        /// </summary>
        public override void AssertAfterLines(ref int lineNro, int id, int parentGridId, int controlParentId)
        {
            if (m_AfterXml != null)
            {
                Global.Prolog.Assert(AssertLines.html_i_for_html(ref lineNro, 0, controlParentId, m_AfterXml));
            }
        }
        /// <summary>
        /// Names are upper case because IsEmptyTag compares against the upper-cased element name.
        /// </summary>
        private static string[] s_EmptyTagName = new string[] { "INPUT", "BR", "IMG",
            "LINK", "META", "HR", "COL", "AREA",
            "FRAME", "BASE", "PARAM" };
    }

    /// <summary>
    /// Plain-tag wrapper for hyperlinks that replaces the class and classref attributes in the
    /// start tag with the value of the tag's class property.
    /// </summary>
    internal class HyperLinkSpecWrapper : UnknownTagSpecWrapper
    {
       private const string ATT_NAME_CLASS = " class=\"";
       private const string ATT_NAME_REF = " classref=\"";

       /// <summary>
       /// Both attributes are removed first, then the class property, if not empty, is inserted
       /// before the first '&gt;'; for example &lt;a class="x" href="y"&gt; with class btn becomes
       /// &lt;a href="y" class="btn"&gt;.
       /// </summary>
       protected override void PreProcessBeforeXml(ref string beforeXml)
        {
            // Se remueven los attributos class y classref del hyperlink.
            // Se recupera la propiedad class y se vuelve a agregar al tag.

            this.RemoveAttribute(ref beforeXml, ATT_NAME_CLASS);
            // The classref pattern does not match class=, and the class pattern does not match
            // classref=, so the two removals do not affect each other.
            this.RemoveAttribute(ref beforeXml, ATT_NAME_REF);

            var clase = this.Tag.Properties.GetPropertyValueString(HtmlTagHelper.CLASS_PROP);
            if (!string.IsNullOrEmpty(clase))
            {

                int index = beforeXml.IndexOf('>');
                if (index != -1)
                {
                    beforeXml = beforeXml.Substring(0, index) + ATT_NAME_CLASS + clase + '"' + beforeXml.Substring(index);
                }
            }
        }

        /// <summary>
        /// Removes the first occurrence of the attribute, from its leading space up to and
        /// including its closing quote; it does nothing if the attribute or its closing quote is
        /// missing.
        /// </summary>
        private void RemoveAttribute(ref string xml, string attName)
        {
            int index = xml.IndexOf(attName);
            if (index != -1)
            {
                int next = xml.IndexOf('"', index + attName.Length);
                if (next != -1)
                {
                    xml = xml.Substring(0, index) + xml.Substring(next + 1);
                }
            }
        }
    }
    #region HtmlControlSpecWrapper
    /// <summary>
    /// Base for wrappers of real controls: they get ids, become parents of the tags below them,
    /// collect child wrappers and emit html_i, html_comp_i, user-property and lit_i facts.
    /// </summary>
    internal abstract class HtmlControlSpecWrapper : BaseSpecWrapper
    {
        #region Constantes

        /// <summary>
        /// Fixed properties appended to the lit_i property lists of most control wrappers.
        /// </summary>
        protected const string COMMON_COMPATIBILITY_PROP_LIST = ",width(0),rect(0,0,10,10),title('Nothing')";

        #endregion

        #region Metodos/Contratos Abstractos

        public abstract string GetToken(int id, int parentGridId);
        protected abstract string GetLit_i_CompatibilityPropList(int id);
        #endregion

        #region Metodos Virtuales

        /// <summary>
        /// Receives every wrapper whose tag lies below this control, including those nested inside
        /// plain HTML tags, in the order they are walked.
        /// </summary>
        public override void AddChild(ITagSpecWrapper child)
        {
            m_children.Add(child);
        }
        #endregion

        #region Propiedades

        public IEnumerable<ITagSpecWrapper> Children
        {
            get { return m_children; }
        }
        #endregion

        #region Metodo Publicos

        /// <summary>
        /// Combines the control's token, built with the enclosing grid id, with the subclass
        /// property list into one lit_i line.
        /// </summary>
        public override string GetLit_i(int id, int parentGridId, int litParentId)
        {
            return AssertLines.lit_i(id, litParentId, this.GetToken(id, parentGridId),
                this.GetLit_i_CompatibilityPropList(id));
        }

        /// <summary>
        /// Subclasses return false to skip the html_i line while still asserting the other facts.
        /// </summary>
        protected virtual bool NeedHtml_i
        {
            get { return true; }
        }
        protected virtual bool AssertDefaultValues_html_comp_i
        {
            get { return true; }
        }

        /// <summary>
        /// Asserts html_i using the token built with grid id 0, so this token is never wrapped with
        /// the grid id, unlike the lit_i token. Then the properties are asserted through
        /// SpecifierFacade in html_comp_i form, and each user-defined property as an html_tags_i
        /// fact.
        /// </summary>
        public override void AssertBeforeLines(ref int lineNro, int id, int parentGridId, int controlParentId)
        {
            if (this.NeedHtml_i)
            {
                // html_i (atributo, grid o text)
                Global.Prolog.Assert(AssertLines.html_i(ref lineNro, id, controlParentId, this.GetToken(id, 0)));
            }

            // html_comp_i
            SpecifierFacade.Facade.AssertProperties(this.Tag.Properties,
                AssertLines.html_comp_i_format(id), true, false, this.AssertDefaultValues_html_comp_i);

            // html_tags_i (Binary properties: User defined properties)
            Hashtable userProps = HtmlTagHelper.GetUserProperties(this.Tag);
            // User properties are read from a Hashtable, so the order of their facts is not
            // defined by the code.
            IDictionaryEnumerator enumerator = userProps.GetEnumerator();

            while (enumerator.MoveNext())
            {
                string key = enumerator.Key.ToString();
                // Any exception from converting or asserting one user property is replaced by a
                // GxException that names the value and the property key, and the remaining
                // properties are not asserted.
                try
                {
                    string value = BaseSpecWrapper.ConvertValueToProlog(this.Tag, key, enumerator.Value.ToString());
                    Global.Prolog.Assert(AssertLines.html_tags_i(id, PrologFormat.ToString(key), value));
                }
                catch
                {
                    throw new GxException(COM.Resources.Messages.FormatPropertyInvalidValue(enumerator.Value, key));
                }
            }

        }

        /// <summary>
        /// Makes this wrapper the parent of its subtree and ends first-level numbering for the tags
        /// below it.
        /// </summary>
        public override bool MakeSubHtml
        {
            get { return true; }
        }

        public override bool IsControl
        {
            get { return true; }
        }

        /// <summary>
        /// Only attribute wrappers report true and return tokens; the grid uses these two members
        /// to build its attribute list.
        /// </summary>
        public virtual bool IsAttribute
        {
            get { return false; }
        }
        public virtual string GetAttributeTokens()
        {
            return null;
        }

        /// <summary>
        /// Filled by AddChild during the walk and read by the grid when it builds its lit_i line
        /// after the walk.
        /// </summary>
        private readonly IList<ITagSpecWrapper> m_children = new List<ITagSpecWrapper>();
        #endregion

        #region Metodos Protegidos (Util)

        protected HtmlControlSpecWrapper()
        {
        }
        #endregion

    }
    #endregion

    /// <summary>
    /// Control wrapper whose lit_i control name comes from the tag's raw id value; unlike the other
    /// control wrappers it does not append the common property list.
    /// </summary>
    internal abstract class HtmlTagSpecWrapper : HtmlControlSpecWrapper
    {
        protected override string GetLit_i_CompatibilityPropList(int id)
        {
            StringBuilder ctlnameCompatibilityPropList = new StringBuilder();
            ctlnameCompatibilityPropList.AppendFormat("ctlname({0})", Normalize.CtrlProlog(Tag.ValStrRaw("id")));
            return ctlnameCompatibilityPropList.ToString();
        }

        protected HtmlTagSpecWrapper() : base()
        {
        }

    }
    #region ButtonSpecWrapper
    /// <summary>
    /// Control wrapper for buttons, specified by the event they raise.
    /// </summary>
    internal class ButtonSpecWrapper : HtmlControlSpecWrapper
    {
        /// <summary>
        /// The Event property is resolved against the tag's container object and normalized into a
        /// button(...) token.
        /// </summary>
        public override string GetToken(int id, int parentGridId)
        {
            string eventName = GxEventReferenceConverter.GetEventForSpec(this.Tag.ContainerObject, this.Tag.ValStr("Event"));
            return string.Format("button({0})", Normalize.EventName(eventName));
        }

        /// <summary>
        /// Control name from the raw ControlName value, followed by the common property list.
        /// </summary>
        protected override string GetLit_i_CompatibilityPropList(int id)
        {
            StringBuilder ctlnameCompatibilityPropList = new StringBuilder();
            ctlnameCompatibilityPropList.AppendFormat("ctlname({0})", Normalize.CtrlProlog(Tag.ValStrRaw("ControlName")));
            return ctlnameCompatibilityPropList.ToString() + COMMON_COMPATIBILITY_PROP_LIST;
        }
    }
    #endregion

    #region AttributeSpecWrapper
    /// <summary>
    /// Control wrapper for attribute or variable fields; it reports itself as an attribute so an
    /// enclosing grid includes its token.
    /// </summary>
    internal class AttributeSpecWrapper : HtmlControlSpecWrapper
    {
        public override bool IsAttribute
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Property that holds the field reference; columns use a different one.
        /// </summary>
        protected virtual string AttributeIdentifierPropertyName
        {
            get { return "AttID"; }
        }

        /// <summary>
        /// Returns the referenced identifier, negated when the reference is not an attribute, and 0
        /// when the property is empty; for example identifier 12 gives 12 for an attribute and -12
        /// for a variable.
        /// </summary>
        protected int GetAttributeIdentifier()
        {
            AttributeVariableReference att = (AttributeVariableReference)Tag.Properties.GetPropertyValue(AttributeIdentifierPropertyName);
            if (att == null)
                return 0;

            if (att.IsAttribute)
                return att.Identifier;
            else
                return -att.Identifier;
        }

        /// <summary>
        /// The token is built by ToProlog.ControlSpec from the t(...) format, wrapped with the grid
        /// id when inside a grid.
        /// </summary>
        public override string GetToken(int id, int parentGridId)
        {
            return ToProlog.ControlSpec.GetAttributeToken(BaseSpecWrapper.GetToken_t_Format(parentGridId), this.Tag, this.Tag.Properties, this.AttributeIdentifierPropertyName);
        }

        /// <summary>
        /// Uses grid id 0, so the token handed to a grid is the plain t(...) form.
        /// </summary>
        public override string GetAttributeTokens()
        {
            return GetToken(0, 0);
        }

        protected virtual string ReadOnlyPropertyName
        {
            get { return "ReadOnly"; }
        }

        /// <summary>
        /// Builds the lit_i property list. For attribute id 12, control type index 2, id 5, not
        /// read-only and not a password, it starts ctlname(12),ctrltype(edit,5),pos(5),ispwd(0) and
        /// ends with the common list.
        /// </summary>
        protected override string GetLit_i_CompatibilityPropList(int id)
        {
            StringBuilder attCompatibilityList = new StringBuilder();
            int attId = this.GetAttributeIdentifier();
            // A negative identifier takes the control name from ControlName instead; an identifier
            // of 0 is written as ctlname(0).
            if (attId < 0)
                attCompatibilityList.AppendFormat("ctlname({0})", Normalize.CtrlProlog(Tag.ValStrRaw("ControlName")));
            else
                attCompatibilityList.AppendFormat("ctlname({0})", attId);

            // The control type is mapped by its integer value; values outside the table give an
            // empty name.
            attCompatibilityList.AppendFormat(",ctrltype({0},{1})", CtrlTypeToSpec(this.ControlType), id);
            attCompatibilityList.AppendFormat(",pos({0})", id);

            if (Tag.ValBool(this.ReadOnlyPropertyName))
                attCompatibilityList.Append(",readonly");

            attCompatibilityList.AppendFormat(",ispwd({0})", Tag.ValBool("IsPassword") ? 1 : 0);

            // Emits e2n only when the EmptyAsNull property is a non-empty string.
            string emptyAsNull = this.Tag.Properties["EmptyAsNull"] as string;
            if (!string.IsNullOrEmpty(emptyAsNull))
                attCompatibilityList.AppendFormat(",e2n({0})", ToProlog.PropertiesSpec.GetEmptyAsNullForE2S(emptyAsNull));

            attCompatibilityList.Append(COMMON_COMPATIBILITY_PROP_LIST);

            return attCompatibilityList.ToString();
        }

        /// <summary>
        /// Looks up the enum's integer value in the table and returns an empty string for negative
        /// values or values past its last index.
        /// </summary>
        private static string CtrlTypeToSpec(RuntimeControlType ctrlType)
        {
            int type = (int)ctrlType;
            if (type < 0 || type >= aCtrlTypeToSpec.Length) return "";

            return aCtrlTypeToSpec[type];
        }

        private RuntimeControlType ControlType
        {
            get
            {
                return this.Tag.Properties.GetPropertyValue<RuntimeControlType>("ControlType");
            }
        }

        /// <summary>
        /// Indexed by the integer value of the control type; index 5 maps to an empty name.
        /// </summary>
        private static readonly string[] aCtrlTypeToSpec = { "combo", "radio", "edit", "checkbox", "dyncombo", "", "listbx", "dynlistbx" };

        /// <summary>
        /// After the common control facts, adds a ctrl_info_i fact carrying the signed attribute
        /// identifier when the control has control info.
        /// </summary>
        public override void AssertBeforeLines(ref int lineNro, int id, int parentGridId, int controlParentId)
        {
            base.AssertBeforeLines(ref lineNro, id, parentGridId, controlParentId);

            // ctrl_info_i
            string ctrlInfo = ToProlog.ControlSpec.GetControlInfo(this.Tag, this.Tag.Properties);
            if (ctrlInfo != null)
                Global.Prolog.Assert(AssertLines.ctrl_info_i(id, GetAttributeIdentifier(), ctrlInfo));
        }
    }
    #endregion

    #region GridSpecWrapper
    /// <summary>
    /// Control wrapper for grids: its id becomes the grid id of its subtree, and its lit_i line
    /// lists the attribute tokens of the fields it contains.
    /// </summary>
    internal class GridSpecWrapper : HtmlControlSpecWrapper
    {
        /// <summary>
        /// The el([...]) list depends on Children, which is complete only because GetLines builds
        /// lit_i after walking the children.
        /// </summary>
        protected override string GetLit_i_CompatibilityPropList(int id)
        {
            StringBuilder gridCompatibilityPropList = new StringBuilder();
            gridCompatibilityPropList.AppendFormat("ctlname({0})", Normalize.CtrlProlog(Tag.ValStrRaw("ControlName")));

            // Each token is split at commas and the parts are joined again with commas, so a token
            // holding several items adds each of them to the list.
            gridCompatibilityPropList.AppendFormat(",el([{0}])", string.Join(",", GetLevelAttributes()));
            return gridCompatibilityPropList.ToString() + COMMON_COMPATIBILITY_PROP_LIST;
        }

        private string[] GetLevelAttributes()
        {
            List<string> attTokenList = new List<string>();
            GetLevelAttributes(this, attTokenList);
            return attTokenList.ToArray();
        }

        /// <summary>
        /// Collects attribute tokens depth-first through control children, skipping the contents of
        /// nested grids; children that are not control wrappers are ignored, though controls inside
        /// plain tags are already direct children.
        /// </summary>
        private static void GetLevelAttributes(HtmlControlSpecWrapper wrapper, ICollection<string> attTokenList)
        {
            foreach (ITagSpecWrapper child in wrapper.Children)
            {
                HtmlControlSpecWrapper controlChild = child as HtmlControlSpecWrapper;
                if (controlChild != null)
                {
                    if (controlChild.IsAttribute)
                    {
                        string tokens = controlChild.GetAttributeTokens();
                        if (!string.IsNullOrEmpty(tokens))
                        {
                            foreach (string token in tokens.Split(','))
                                attTokenList.Add(token);
                        }
                    }

                    // A nested grid's own fields belong to that grid's list, so the walk stops at
                    // it.
                    if (!controlChild.IsGrid)
                        GetLevelAttributes(controlChild, attTokenList);
                }
            };
        }

        public override bool IsGrid
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The grid token holds only its own id, for example s(3).
        /// </summary>
        public override string GetToken(int id, int parentGridId)
        {
            return string.Format("s({0})", id);
        }

        /// <summary>
        /// After the common control facts, asserts the condition, order, binding and base table
        /// facts, each only when the property has a value.
        /// </summary>
        public override void AssertBeforeLines(ref int lineNro, int id, int parentGridId, int controlParentId)
        {
            base.AssertBeforeLines(ref lineNro, id, parentGridId, controlParentId);

            // sfl_cond_i
            string value = this.GetPropertyAsProlog("ControlWhere");
            if (value != null) Global.Prolog.Assert(AssertLines.sfl_cond_i(id, value));

            // sfl_order_i
            value = this.GetPropertyAsProlog("ControlOrder");
            if (value != null) Global.Prolog.Assert(AssertLines.sfl_order_i(id, value));

            // sfl_bind_i
            value = this.GetPropertyAsProlog("SdtColMember");
            if (value != null) Global.Prolog.Assert(AssertLines.sfl_bind_i(id, value));

            // sfl_trn_base_i
            value = this.GetPropertyAsProlog("ControlBaseTable");
            if (value != null) Global.Prolog.Assert(AssertLines.sfl_trn_base_i(id, value));

        }

        public override bool ValidChildType(WebTagType webTagType)
        {
            return webTagType != WebTagType.XmlComment;
        }
    }
    #endregion

    /// <summary>
    /// Grid column: an attribute wrapper that reads its reference and read-only flag from the
    /// column properties.
    /// </summary>
    internal class ColumnSpecWrapper : AttributeSpecWrapper
    {
        protected override string AttributeIdentifierPropertyName
        {
            get { return "ColAttId"; }
        }

        protected override string ReadOnlyPropertyName
        {
            get { return "ColReadOnly"; }
        }

        /// <summary>
        /// Columns emit no html_i line, but still assert their other facts and their lit_i line.
        /// </summary>
        protected override bool NeedHtml_i
        {
            get { return false; }
        }
    }

    internal class GenericSpecWrapper : HtmlControlSpecWrapper
    {
        /// <summary>
        /// The given text is placed in the comp(...) token for every instance.
        /// </summary>
        public GenericSpecWrapper(string tokenComp)
        {
            m_TokenComp = tokenComp;
        }

        private readonly string m_TokenComp;

        public override string GetToken(int id, int parentGridId)
        {
            return string.Format("comp({0})", this.m_TokenComp);
        }

        protected override string GetLit_i_CompatibilityPropList(int id)
        {
            StringBuilder ctlnameCompatibilityPropList = new StringBuilder();
            ctlnameCompatibilityPropList.AppendFormat("ctlname({0})", Normalize.CtrlProlog(Tag.ValStrRaw("ControlName")));
            return ctlnameCompatibilityPropList.ToString() + COMMON_COMPATIBILITY_PROP_LIST;
        }
    }

}
