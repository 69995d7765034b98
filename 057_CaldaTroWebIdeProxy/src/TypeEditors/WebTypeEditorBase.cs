/*
 * Describes property editors to a web client as data: each editor reports a kind string (Name), an
 * EditorStyle and a dictionary of string settings. WebTypeEditorBase holds the shared constant
 * keys and values. DropDownWebTypeEditor and ModalWebTypeEditor each own a dictionary that is
 * filled through SetProperty, and subclasses add entries in their constructors.
 */
using Jalnora.Common.Services;
using CaldaTro.Common.Services;

using System.Collections.Generic;

namespace CaldaTro.WebIdeProxy.TypeEditors
{
    public abstract class WebTypeEditorBase : System.Drawing.Design.UITypeEditor, IWebTypeEditor
    {
        protected const string TYPES_ALLOWED = "TypesAllowed";
        protected const string OBJECT_SELECTOR_COMPONENT = "OPENOBJDLG";
        protected const string WEB_COMPONENT_NAME = "object";

        protected const string MODAL_DIALOG_TYPE = "modal-dialog-editor";
        protected const string DYNCOMBO_DIALOG_TYPE = "dyn-combo-editor";
        protected const string TYPESCOMBO_DIALOG_TYPE = "types-combo-editor";

        protected const string DATATYPE_PROVIDER_URL = "datatypeprovider.aspx";
        public abstract string Name { get; }
        public abstract WebEditorStyle EditorStyle { get; }
        public abstract Dictionary<string, string> Properties { get; }
    }

    public class DropDownWebTypeEditor : WebTypeEditorBase
    {
        private Dictionary<string, string> m_properties = new Dictionary<string, string>();
        protected void SetProperty(string name, string value)
        {
            // Assigning through the indexer adds a new key or replaces an existing one, so
            // repeated calls never throw on duplicates.
            m_properties[name] = value;
        }

        public override string Name
        {
            get { return DYNCOMBO_DIALOG_TYPE; }
        }

        public override WebEditorStyle EditorStyle
        {
            get { return WebEditorStyle.DropDown; }
        }

        public override Dictionary<string, string> Properties
        {
            get { return m_properties; }
        }
    }

    public class AttCustomTypeWebTypeEditor : DropDownWebTypeEditor
    {
        public AttCustomTypeWebTypeEditor()
        {
            // Gives the types combo the page that supplies its data types.
            SetProperty("storeUrl", DATATYPE_PROVIDER_URL);
        }
        
        /// <summary>
        /// Changes only the kind string; the DropDown style and the dictionary come from the base
        /// class.
        /// </summary>
        public override string Name
        {
            get { return TYPESCOMBO_DIALOG_TYPE; }
        }
    }

    public class ModalWebTypeEditor : WebTypeEditorBase
    {
        Dictionary<string, string> m_properties = new Dictionary<string, string>();

        public ModalWebTypeEditor()
        {
            // GetType() returns the runtime subclass, so new DirectoryWebTypeEditor() stores
            // "DirectoryWebTypeEditor" here. The field initializer has already created
            // m_properties before this body runs.
            SetProperty(WEB_COMPONENT_NAME, this.GetType().Name);
        }

        protected void SetProperty(string name, string value)
        {
            m_properties[name] = value;
        }

        public override string Name
        {
            get { return MODAL_DIALOG_TYPE; }
        }

        public override WebEditorStyle EditorStyle
        {
            get { return WebEditorStyle.Modal; }
        }

        public override Dictionary<string, string> Properties
        {
            get { return m_properties; }
        }
    }
}
