using System;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Packages.FullTextSearch
{
    /// <summary>
    /// Plain data holder for one indexed item. No property checks its value.
    /// </summary>
    public class IndexRecord : IIndexableItem
    {
        /// <summary>
        /// Names for the record's fields, visible only inside this assembly.
        /// </summary>
        internal const string MODEL = "model";
        internal const string URI = "uri";
        internal const string OBJ_URI = "objuri";
        internal const string TAG = "tag";
        internal const string TYPE_NAME = "typeName";
        internal const string PART_NAME = "partname";
        internal const string NAME = "name";
        internal const string CONTENT = "content";
        internal const string MODIFIED = "modified";
        internal const string MODIFIED_DATA = "modifiedData";

        #region Properties


        /// <summary>
        /// Gets or Sets de Model of the object. Required, if not set make sure it has value "0".
        /// </summary>
        public string Model
        {
            get { return m_model; }
            set { m_model = value; }
        }

        /// <summary>
        /// Gets or sets the Uri (identifier) of the object where this item belongs. Required.
        /// </summary>
        public string ObjUri
        {
            get { return m_objUri; }
            set { m_objUri = value; }
        }

        /// <summary>
        /// Gets or sets the Uri (identifier) of the item. Required.
        /// </summary>
        public string Uri
        {
            get { return m_uri; }
            set { m_uri = value; }
        }

        /// <summary>
        /// Gets or sets the type name of the object where the item belongs. Required.
        /// </summary>
        public string ObjectTypeName
        {
            get { return m_objectTypeName; }
            set { m_objectTypeName = value; }
        }

        /// <summary>
        /// Gets or sets the part name of the item. Required.
        /// </summary>
        public string PartName
        {
            get { return m_partName; }
            set { m_partName = value; }
        }

        /// <summary>
        /// Gets or sets the name of the object where the item belongs. Required.
        /// </summary>
        public string ObjectName
        {
            get { return m_objectName; }
            set { m_objectName = value; }
        }

        /// <summary>
        /// Gets or sets the tag with informacion of the item. Optional.
        /// </summary>
        public string Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        /// <summary>
        /// Gets or sets the content to be stemmed and indexed. Required.
        /// </summary>
        public string content
        {
            get { return m_content; }
            set { m_content = value; }
        }
        #endregion
        
        /// <summary>
        /// Model defaults to "0", which is the value its summary asks for when it is not set.
        /// </summary>
        private string m_model = "0";
        /// <summary>
        /// Every other field starts with a non-null "Error:" text, so an item that was never
        /// assigned shows a readable marker instead of null. The setters store whatever they are
        /// given, including null or empty strings.
        /// </summary>
        private string m_uri = "Error:empty uri";
        private string m_objectTypeName = "Error:empty type name";
        private string m_partName = "Error:empty part name";
        private string m_objectName = "Error:empty object name";
        private string m_tag = "Error:empty tag";
        private string m_content = "Error:empty content";
        private string m_objUri = "Error:empty uri";
    }
}
