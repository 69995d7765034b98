/*
 * A design-time control for "ucw" cell children that host a user control chosen by the numeric id
 * in the element's gxControlType attribute. _LoadItem reads that id and ControlName and looks the
 * id up in UserControlsManager. It labels the box "<definition name: control name>", falling back
 * to "UserControl" when no definition exists. _Initialize ensures the definition's resources for
 * the element's owner object. The nested WebUserControl pairs an element with a type id and
 * renders its HTML through WebUserRender, returning an error span instead of throwing.
 */
using System;
using System.Windows.Forms;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects.Layout;
using Jalnora.Architecture.UI.Framework.Designers;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.Common.Types;
using Jalnora.Architecture.BL.Framework;
using CaldaTro.Common.EventsInfo;
using System.ComponentModel;
using CaldaTro.Common.Services;
using CaldaTro.Common.Interfaces;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Exceptions;
namespace Jalnora.Patterns.WorkWithDevices.Editor
{
    [System.ComponentModel.Designer(typeof(TableChildControlDesigner))]
    public class WebUserControlBox : UserControlBox
    {
        /// <summary>
        /// Created lazily on the first _LoadItem, so later loads reuse one label.
        /// </summary>
        private Label m_Label;

        /// <summary>
        /// Nothing is taken from the designer host.
        /// </summary>
        protected override void _InitWithHost(System.ComponentModel.Design.IDesignerHost host, PatternInstanceElement rootElem)
        {
            
        }

        /// <summary>
        /// The same attribute _LoadItem reads into UserControlType.
        /// </summary>
        protected override string ControlTypePropertyName
        {
            get { return "gxControlType"; }
        }

        protected override void _Initialize()
        {
            // This depends on UserControlType, which _LoadItem sets from the element, and on the
            // base class's Element.
            ControlDefinition ctrInfo = CalroRaServices.UserControlsManager.GetControlInfoById(UserControlType);
            CalroRaServices.UserControlsManager.EnsureResources(ctrInfo, Element.Instance.OwnerObject, Element.Attributes);
        }

        protected override void _LoadItem(Packages.Patterns.Objects.PatternInstanceElement elem)
        {
            // Runs only on the first load, so the label is added to Controls exactly once.
            if (m_Label == null)
            {
                m_Label = new Label() { AutoSize = true };
                Controls.Add(m_Label);
                AutoSize = true;
            }

            string controlName = elem.Attributes.GetPropertyValue<string>("ControlName");
            UserControlType = elem.Attributes.GetPropertyValue<int>("gxControlType");

            // With id 5 mapped to a definition named "Chart" and ControlName "Chart1", the text is
            // "<Chart: Chart1>". An unknown id gives "<UserControl: Chart1>".
            ControlDefinition ctrInfo = CalroRaServices.UserControlsManager.GetControlInfoById(UserControlType);
            if (ctrInfo != null)
            {
                m_Label.Text = string.Format("<{0}: {1}>", ctrInfo.Name, controlName);
            }
            else
            {
                m_Label.Text = string.Format("<{0}: {1}>", "UserControl", controlName);
            }
        }

        public override string CellChildName
        {
            get { return "ucw"; }
        }

        public override string CustomAttributeFromValue
        {
            // Exposes the numeric type id as text; for example, 5 becomes "5".
            get { return UserControlType.ToString(); }
        }

        /// <summary>
        /// Adapts an element and a type id to IWebUserControl and IUserControlInfo for HTML
        /// rendering.
        /// </summary>
        public class WebUserControl : IWebUserControl, IUserControlInfo
        {
            PatternInstanceElement m_elem;
            int m_userControlType;

            /// <summary>
            /// Only the id is stored; Definition looks the definition up again on each access.
            /// </summary>
            public WebUserControl(PatternInstanceElement elem, int userControlType)
            {
                m_elem = elem;
                m_userControlType = userControlType;
            }

            public string GetHTMLControl()
            {
                try
                {
                    ControlDefinition ctrInfo = Definition;
                    // Only controls that support the web get rendered; other controls show an
                    // inline error span.
                    if (GxControlHelper.UserControlSupportsWeb(ctrInfo))
                    {
                        WebUserRender render = new WebUserRender(this);
                        return render.GetHTMLControl(ctrInfo.Name, ctrInfo.GetTransform());
                    }
                    else
                    {
                        return "<SPAN atomicselection=\"true\">Internal Error: User control doesn't have implementation for Web</SPAN>";
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and its message is returned inside a span, so the
                    // caller gets markup rather than an exception.
                    ExceptionManager.LogException(ex);
                    return "<SPAN atomicselection=\"true\">Internal Error: Failed to load render, " + ex.Message + "</SPAN>";
                }
            }

            public ControlDefinition Definition
            {
                get { return CalroRaServices.UserControlsManager.GetControlInfoById(m_userControlType); }
            }

            /// <summary>
            /// No clicked element is tracked, so this is always empty.
            /// </summary>
            public string GetClickedElementId()
            {
                return string.Empty;
            }

            public PropertiesObject Properties
            {
                // Properties comes straight from the wrapped element's attributes.
                get { return m_elem.Attributes; }
            }
        }
    }
    
}
