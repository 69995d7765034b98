/*
 * Carries a model and a list of entity history records to event handlers, passing the model's
 * knowledge base to the base event arguments. The one-argument constructor starts with a new empty
 * list, so handlers can add records through EntitiesHistory and the raiser can read them back
 * afterwards.
 */
namespace Jalnora.Architecture.Common.Events {
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Services;
    using Jalnora.Udm.Framework;
    using System.Collections.Generic;

    public class EntityHistoryCollectionEventArgs : KBEventArgs {
        #region Fields
        KBModel m_Model;
        List<EntityHistory> m_EntitiesHistory;
        #endregion Fields

        #region Constructors
        public EntityHistoryCollectionEventArgs(KBModel model)
            : this(model, new List<EntityHistory>()) {

        }

        /// <summary>
        /// The model must not be null, because model.KB is read in the base call before any field
        /// is set.
        /// </summary>
        public EntityHistoryCollectionEventArgs(KBModel model, List<EntityHistory> entitiesHistory)
            : base(model.KB) {

            this.m_Model = model;
            this.m_EntitiesHistory = entitiesHistory;

        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the KBModel object.
        /// </summary>
        /// <value>The model.</value>
        public KBModel Model {
            get { return this.m_Model; }
        }
        /// <summary>
        /// Gets the list of Entity History.
        /// </summary>
        /// <value>The entities history.</value>
        public List<EntityHistory> EntitiesHistory {
            get { return this.m_EntitiesHistory; }
        }
        #endregion
    }
}
