/*
 * Holds the element and attribute names and the action and property names shared by the diagram's
 * custom types; DOCUMENTS_TAG and DOCUMENT_TAG are the outer and per-item element names in the
 * document list XML.
 */
using System;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    internal class Consts
    {
        internal const string DOCUMENTS_TAG = "Documents";

        internal const string DOCUMENT_TAG = "Document";
        internal const string KBOBJECT_REF_TAG = "KBObjectRef";

        internal const string ACTIONS_TAG = "Actions";
        internal const string ACTION_TAG = "Action";
        /// <summary>
        /// These two are lower-case, unlike the element names above, so lookups by these names must
        /// match that case exactly.
        /// </summary>
        internal const string ACTION_ENABLED_TAG = "enabled";
        internal const string ACTION_REQUIRED_TAG = "required";
        
        /// <summary>
        /// Action names compared as text, so spelling and case must match the stored values.
        /// </summary>
        internal const string ACTION_READ = "Read";
        internal const string ACTION_UPDATE = "Update";
        internal const string ACTION_NEW = "New";
        internal const string ACTION_DELETE = "Delete";

        internal const string PROPERTIES_TAG = "Properties";
        internal const string PROPERTY_TAG = "Property";
        internal const string NAME_TAG = "name";
        internal const string VALUE_TAG = "value";
        
        internal const string PROP_PROPAGATE_TO_SUBP = "PropagateToSubprc";
    }
}
