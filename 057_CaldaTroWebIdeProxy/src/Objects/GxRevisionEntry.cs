/*
 * Describes one action recorded in a revision, pairing an entity history record with its revision.
 * It exposes the operation as text, the entity key, the revision's operation description and the
 * user stored in the history record. Name chooses its text by the type of the affected entity:
 * changes to the model, version or knowledge base properties get a labelled description, and any
 * other entity gets its own recorded name.
 */
using System;

using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxRevisionEntry
    {
        /// <summary>
        /// Both fields are set only by the internal constructor; the parameterless one leaves them
        /// null.
        /// </summary>
        EntityHistory m_entityHistory;
        Jalnora.Architecture.Common.Objects.KBVersionRevision m_revision;
        
        public GxRevisionEntry()
        {
        }
        internal GxRevisionEntry(EntityHistory e, Jalnora.Architecture.Common.Objects.KBVersionRevision r)
        {
            m_entityHistory = e;
            m_revision = r;
        }
        /// <summary>
        /// The operation value converted to its text form; GetRevisionByName in
        /// GxRevisionCollection matches filters against this text.
        /// </summary>
        public string Operation
        {
            get { return m_entityHistory.Operation.ToString(); }
        }
        /// <summary>
        /// Wraps the history key in a new GxEntityKey on each read.
        /// </summary>
        public GxEntityKey EntityKey
        {
            get { return new GxEntityKey(m_entityHistory.Key); }
        }
        
        public string OperationDescription
        {
            get {
                return m_revision.OperationDescription;
            }

        }

        /// <summary>
        /// For example, a change to the knowledge base properties in a model whose knowledge base
        /// is named "Sales" reads "(Properties) Knowledge Base 'Sales'". The version case uses the
        /// revision model's name, not the history record's name.
        /// </summary>
        public string Name {
            get {
                if (m_entityHistory.Key.Type == typeof(Jalnora.Architecture.Common.Objects.KBModel).GUID)
                { //if it was a metadata operation on environment
                    return string.Format("(Properties) Environment '{0}'", m_entityHistory.GetName());
                }
                else if (m_entityHistory.Key.Type == typeof(Jalnora.Architecture.Common.Objects.KBVersion).GUID)
                { //if it was a metadata operation on a Knowledge Base version.
                    return string.Format("(Properties) Version '{0}'", m_revision.Model.Name);
                }
                else if (m_entityHistory.Key.Type == typeof(Jalnora.Architecture.Common.Objects.KBProperties).GUID)
                { //if it's a Metadata operation.
                    return string.Format("(Properties) Knowledge Base '{0}'", m_revision.Model.KB.Name);
                }
                else
                { //else... a common/plain commit.
                    return m_entityHistory.GetName();
                }
            }
        }

        /// <summary>
        /// Taken from the history record itself, not from the revision's user as
        /// GxRevision.UserName is.
        /// </summary>
        public string UserName
        {
            get { return m_entityHistory.Username; }
        }

    }
}
