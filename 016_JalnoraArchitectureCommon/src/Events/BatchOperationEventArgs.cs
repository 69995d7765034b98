namespace Jalnora.Architecture.Common.Events {
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Services;
    using System;

    /// <summary>
    /// Event args for one batch of operations on a model: its id and its start time.
    /// </summary>
    public class BatchOperationEventArgs : KBEventArgs {
        #region Fields
        readonly KBModel m_Model;
        readonly DateTime m_Start;
        readonly Guid m_Guid;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Gives each batch a new id; use the other constructor so related events can share one
        /// batch id.
        /// </summary>
        public BatchOperationEventArgs(KBModel model)
            : this(model, Guid.NewGuid()) {
        }

        /// <summary>
        /// The model must not be null, because its KB is read for the base class.
        /// </summary>
        public BatchOperationEventArgs(KBModel model, Guid guid)
            : base(model.KB) {

            this.m_Model = model;
            // Taken in UTC when the args are built, so it is the moment the event was created, not
            // a time passed in.
            this.m_Start = DateTime.UtcNow;
            this.m_Guid = guid;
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
        /// Gets the batch id.
        /// </summary>
        /// <value>The guid.</value>
        public Guid Guid {
            get { return this.m_Guid; }
        }
        /// <summary>
        /// Gets the start time of the batch.
        /// </summary>
        /// <value>The start.</value>
        public DateTime Start {
            get { return this.m_Start; }
        }
        #endregion
    }
}
