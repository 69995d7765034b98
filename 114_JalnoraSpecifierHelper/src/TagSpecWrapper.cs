/*
 * Builds spec wrappers for web-form tags. Each wrapper turns its tag into a Prolog token such as
 * div(7), and user controls also produce a compatibility property list.
 * TagSpecFactory.CreateWrapper picks the wrapper class from the tag's Type, and for Attribute and
 * Column tags also from IsUserControl. When no case matches, it falls back to NullTagSpecWrapper
 * or UnknownTagSpecWrapper, then initializes the wrapper with the tag and id. Image and user
 * control tokens inside a grid are wrapped as s(token,gridId). Several wrappers override HasLit_i
 * or AssertDefaultValues_html_comp_i to switch off base behaviour for their tag kind.
 */
using System.Collections.Generic;
using Jalnora.Common.Helpers;
using CaldaTro.Common;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Objects;
using System.Text;
using System;
using System.ComponentModel;

namespace Jalnora.Specifier.Helper
{   
    //
    // TextBlock
    //

    class TextBlockSpecWrapper : HtmlControlSpecWrapper
    {
        /// <summary>
        /// Returns the prolog token to be used for this tag 
        /// </summary>
        public override string GetToken(int id, int parentGridId)
        {
            // The base class supplies the format string for the given grid id; it is filled with
            // the Caption as a Prolog string and the numeric value of the Static widget type.
            return string.Format(GetToken_t_Format(parentGridId),
                                 PrologFormat.ToString(Tag.ValStr("Caption")),
                                 (int)SpecWidgetTypes.Static);
        }

        /// <summary>
        /// Returns the c() format values for the control
        /// </summary>
        protected override string GetLit_i_CompatibilityPropList(int id)
        {
            StringBuilder sb = new StringBuilder();
            // The list holds a single ctlname entry, built from the raw "id" value through
            // Normalize.CtrlProlog.
            sb.AppendFormat("ctlname({0})",
                            Normalize.CtrlProlog(Tag.ValStrRaw("id")));

            return sb.ToString();
        }
    }
    
    //
    // Bitmap / Image
    //
    
    class ImageSpecWrapper:HtmlTagSpecWrapper
    {
        /// <summary>
        /// This prefix must be tested before RELATIVE_PREFIX_7. "about:" is also a prefix of
        /// "about:blank", so testing the shorter one first would leave "blank" in front of the
        /// image path.
        /// </summary>
        public const string RELATIVE_PREFIX_6 = "about:blank";
        public const string RELATIVE_PREFIX_7 = "about:";

        public override string GetToken(int id, int parentGridId)
        {
            string img = Tag.ValStr("ImageReference");
            // At most one prefix is stripped. For example, "about:blankpic.png" and
            // "about:pic.png" both become "pic.png", while any other value passes through
            // unchanged.
            if (img.StartsWith(RELATIVE_PREFIX_6))
            {
                img = img.Substring(RELATIVE_PREFIX_6.Length);
            }
            else if (img.StartsWith(RELATIVE_PREFIX_7))
            {
                img = img.Substring(RELATIVE_PREFIX_7.Length);
            }
            string token = string.Format("bitmap({0})", PrologFormat.ToString(img));
            // A nonzero parentGridId marks an image inside a grid. For grid 5, bitmap(...) becomes
            // s(bitmap(...),5).
            if (parentGridId!=0)
            {
                token=string.Format("s({0},{1})", token, parentGridId);
            }
            return token;
        }
    }

    //
    // User Control
    //
    
    class UserControlSpecWrapper:HtmlControlSpecWrapper
    {
        /// <summary>
        /// Only a user control placed as a grid column skips the html part.
        /// </summary>
        protected override bool NeedHtml_i
        {
            get
            {
                return (Tag.Type != WebTagType.Column);
            }
        }

        /// <summary>
        /// A user control wrapper counts as an attribute for both Attribute and Column tags,
        /// because the factory uses this wrapper for both kinds when the tag is a user control.
        /// </summary>
        public override bool IsAttribute
        {
            get { return Tag.Type==WebTagType.Attribute || Tag.Type == WebTagType.Column; }
        }

        public override string GetToken(int id, int parentGridId)
        {
            // The token uses the id passed in, not the tag's own values. For example, id 12 in
            // grid 3 gives s(usercontrol(12),3), and grid 0 gives plain usercontrol(12).
            string usercontrol = string.Format("usercontrol({0})", id);
            if (parentGridId != 0)
            {
                usercontrol = string.Format("s({0},{1})", usercontrol, parentGridId);
            }
            return usercontrol;
        }

        /// <summary>
        /// Returns the same reference-attribute values that the compatibility list wraps in
        /// el([...]), joined by commas without brackets.
        /// </summary>
        public override string GetAttributeTokens()
        {
            return string.Join(",", GetAttributes());
        }

        protected override string GetLit_i_CompatibilityPropList(int id)
        {
            StringBuilder sb = new StringBuilder();
            // The control definition is found by the tag's UserControlType and decides which
            // properties count as reference attributes.
            ControlDefinition definition = CalroRaServices.UserControlsManager.GetDefinition(Tag.ValStr("UserControlType"));

            sb.AppendFormat("ctlname({0})",
                            Normalize.CtrlProlog(Tag.ValStrRaw("ControlName")));
            // The control type is lowercased before Prolog formatting, so "MyCtrl" and "myctrl"
            // yield the same ctrltype value.
            sb.AppendFormat(", ctrltype({0})",
                            PrologFormat.ToString(Tag.ValStr("UserControlType").ToLower()));


            string attributes = string.Join(",", GetAttributes(definition));
            sb.Append(",el([" + attributes + "])");

            // Each child contributes a container token built with this wrapper's Id as the parent
            // id, so the result reads like containers([container(4),container(9)]).
            sb.AppendFormat(",containers([{0}])",string.Join(",",GetContainers()));

            return sb.ToString();
        }

        private string[] GetAttributes()
        {
            ControlDefinition definition=CalroRaServices.UserControlsManager.GetDefinition(Tag.ValStr("UserControlType"));
            return GetAttributes(definition);
        }

        /// <summary>
        /// Only properties flagged "Reference" in the definition are considered. A property is
        /// dropped when the tag's value is null, when conversion does not produce a SpecString, or
        /// when the converted text is empty. The remaining values are keyed by property name and
        /// lose one outer bracket pair.
        /// </summary>
        private string[] GetAttributes(ControlDefinition controlDef)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (Jalnora.Common.Properties.PropDefinition def in controlDef.GetPropertiesDefinition())
            {
                if (def.HasFlag("Reference"))
                {
                    object value = Tag.PropertiesDefinition.GetPropertyValue(def.Name);
                   
                    if ((value != null))
                    {
                        Jalnora.Common.Properties.TypeDescriptorContext ctx =
                            new Jalnora.Common.Properties.TypeDescriptorContext(
                            Tag.PropertiesDefinition.GetPropertyDescriptor(def.Name),
                            Tag.PropertiesDefinition);

                        // Conversion runs with the invariant culture and a context holding the
                        // tag's own property descriptor and property set, so the output does not
                        // depend on the machine locale.
                        SpecString strValue = def.PropertyConverter.ConvertTo(ctx, System.Globalization.CultureInfo.InvariantCulture, value,typeof(SpecString)) as SpecString;
                        if (strValue!=null && strValue.Value != null && strValue.Value.Length > 0)
                        {
                            values.Add(def.Name, RemoveBrak(strValue.Value));
                        }
                    }
                }
            }
            // When both AttID and FieldSpecifier are present, only the FieldSpecifier value is
            // kept.
            if (values.ContainsKey("AttID") && values.ContainsKey("FieldSpecifier"))
            {
                values.Remove("AttID");
            }
            return System.Linq.Enumerable.ToArray(values.Values);
        }

        private string[] GetContainers()
        {
            List<string> containers=new List<string>();
            // Every child must be a ContainerWrapper, because the foreach casts each one to that
            // type and any other type throws InvalidCastException.
            foreach (ContainerWrapper child in Children)
            {
                containers.Add(child.GetToken(child.Id,Id));
            }
            return containers.ToArray();
        }
        
        /// <summary>
        /// Strips at most one leading "[" and one trailing "]". For example, "[a,b]" becomes "a,b",
        /// "[a" becomes "a", and "[[x]]" becomes "[x]".
        /// </summary>
        static string RemoveBrak(string s)
        {
            if (s.StartsWith("[")) {s=s.Substring(1);}
            if (s.EndsWith("]")) {s=s.Substring(0,s.Length-1);}
            return s;
        }

    }

    //
    // Container and Div
    //
    
    class ContainerWrapper : HtmlTagSpecWrapper
    {
        /// <summary>
        /// The grid id is ignored, so a container always yields container(id), even inside a grid.
        /// </summary>
        public override string GetToken(int id, int parentGridId)
        {
            return string.Format("container({0})", id);
        }

        /// <summary>
        /// Containers never produce a lit entry.
        /// </summary>
        public override bool HasLit_i
        {
            get
            {
                return false;
            }
        }
    }

    class DivSpecWrapper : HtmlTagSpecWrapper
    {
        public override string GetToken(int id, int parentGridId)
        {
            return String.Format("div({0})", id);
        }
    }

    //
    // Table, Row and Cell
    //

    class TableSpecWrapper:HtmlTagSpecWrapper
    {
        public override string GetToken(int id, int parentGridId)
        {
            return String.Format("table({0})",id);
        }
    }

    class TableRowSpecWrapper: HtmlTagSpecWrapper
    {
        public override string GetToken(int id, int parentGridId)
        {
            return String.Format("row({0})",id);
        }

        /// <summary>
        /// A row gets a lit entry only when its "id" value is non-empty, and cells follow the same
        /// rule.
        /// </summary>
        public override bool HasLit_i
        {
            get
            {
                return !string.IsNullOrEmpty(Tag.ValStr("id"));
            }
        }


        /// <summary>
        /// Default values are not asserted for rows, cells or container attributes.
        /// </summary>
        protected override bool AssertDefaultValues_html_comp_i
        {
            get 
            {
                return false;
            }
        }
    }

    class TableCellSpecWrapper : HtmlTagSpecWrapper
    {
        public override string GetToken(int id, int parentGridId)
        {
            return String.Format("cell({0})", id);
        }

        public override bool HasLit_i
        {
            get
            {
                return !string.IsNullOrEmpty(Tag.ValStr("id"));
            }
        }

        protected override bool AssertDefaultValues_html_comp_i
        {
            get
            {
                return false;
            }
        }
    }

    //A container attribute
    class TagContainerWrapper:HtmlTagSpecWrapper
    {
        /// <summary>
        /// Functor name supplied by the creator. With token t and id 4, GetToken gives t(4).
        /// </summary>
        readonly string m_Token;
        
        public TagContainerWrapper(string token)
        {
            m_Token = token;
        }

        public override string GetToken(int id, int parentGridId)
        {
            return String.Format("{0}({1})",m_Token,id);
        }

        public override bool HasLit_i
        {
            get
            {
                return false;
            }
        }
        
        protected override bool AssertDefaultValues_html_comp_i
        {
            get 
            {
                return false;
            }
        }

    }
    
    //
    // Group
    //
    
    class GroupSpecWrapper : HtmlTagSpecWrapper
    {
        public override string GetToken(int id, int parentGridId)
        {
            return string.Format("group({0})", id);
        }
    }
    
    //
    // FreeStyleGrid
    //

    /// <summary>
    /// Grid where the non attributes tags are written just as normal html tags and their properties
    /// are written in c() fact.
    /// </summary>
    class FreeStyleGridSpecWrapper : GridSpecWrapper 
    {
        /// <summary>
        /// The grid is reported as a lit parent, so its non-attribute children are written as html
        /// with their properties in c() facts.
        /// </summary>
        public override bool IsLitParent
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Any child type except Column is accepted.
        /// </summary>
        public override bool ValidChildType(WebTagType webTagType)
        {
            return (webTagType != WebTagType.Column);
        }
    }       
    
    //-------------------------------------------------------
    // Tag spec factory.
    //-------------------------------------------------------
    class TagSpecFactory
    {
        public static ITagSpecWrapper CreateWrapper(IWebTag tag, int id)
        {
            if (tag == null)
            {
                // A null tag yields no wrapper and Initialize is not called.
                return null;
            }
            BaseSpecWrapper wrapper = null;
            switch (tag.Type)
            {
                case WebTagType.TextBlock:
                    wrapper = new TextBlockSpecWrapper();
                    break;
                case WebTagType.Attribute:
                    // Attribute tags and Column tags both switch to the user control wrapper when
                    // the tag is a user control.
                    if (tag.IsUserControl)
                    {
                        wrapper = new UserControlSpecWrapper();
                    }
                    else
                    {
                        wrapper = new AttributeSpecWrapper();
                    }
                    break;
                case WebTagType.Button:
                    wrapper = new ButtonSpecWrapper();
                    break;
                case WebTagType.Grid:
                    wrapper = new GridSpecWrapper();
                    break;
                case WebTagType.EmbeddedPage:
                    // These tag types share GenericSpecWrapper and differ only in the functor name
                    // they pass in.
                    wrapper = new GenericSpecWrapper("embpage");
                    break;
                case WebTagType.ErrorViewer:
                    wrapper = new GenericSpecWrapper("errview");
                    break;
                case WebTagType.WebComponent:
                    wrapper = new GenericSpecWrapper("webcomp");
                    break;
                case WebTagType.ContainerHolder:
                    wrapper = new GenericSpecWrapper("conthold");
                    break;
                case WebTagType.DataArea:
                    wrapper = new GenericSpecWrapper("dataarea");
                    break;
                case WebTagType.Div:
                    wrapper = new DivSpecWrapper();
                    break;
                case WebTagType.Column:
                    if (tag.IsUserControl)
                    {
                        wrapper = new UserControlSpecWrapper();
                    }
                    else
                    {
                        wrapper = new ColumnSpecWrapper();
                    }
                    break;
                case WebTagType.FreeStyleGrid:
                    wrapper = new FreeStyleGridSpecWrapper();
                    break;
                case WebTagType.Layout:
                    wrapper = new DocumentSpecWrapper();
                    break;

                case WebTagType.Container:
                    wrapper = new ContainerWrapper();
                    break;

                case WebTagType.Bitmap:
                    wrapper = new ImageSpecWrapper();
                    break;

                case WebTagType.Table:
                    wrapper = new TableSpecWrapper();
                    break;
                case WebTagType.TableRow:
                    wrapper = new TableRowSpecWrapper();
                    break;
                case WebTagType.TableCell:
                    wrapper = new TableCellSpecWrapper();
                    break;
                case WebTagType.Group:
                    wrapper = new GroupSpecWrapper();
                    break;
                case WebTagType.UserControl:
                    wrapper = new UserControlSpecWrapper();
                    break;
                case WebTagType.HyperLink:
                    wrapper = new HyperLinkSpecWrapper();
                    break;
            }
            if (wrapper == null)
            {
                // For tag types without a case, a missing Node or a node named LEGEND (matched
                // case-insensitively) gets the null wrapper, and any other node gets the unknown
                // wrapper.
                if ((tag.Node == null) || (string.Compare(tag.Node.Name, "LEGEND", true) == 0))
                {
                    wrapper = new NullTagSpecWrapper();
                }
                else
                {
                    wrapper = new UnknownTagSpecWrapper();
                }
            }
            // Every non-null result, including the fallback wrappers, is initialized with the tag
            // and id before it is returned.
            wrapper.Initialize(tag, id);
            return wrapper;
        }
    }    
}
