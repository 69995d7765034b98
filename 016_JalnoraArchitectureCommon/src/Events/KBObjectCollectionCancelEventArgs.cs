/*
 * Extends the collection event arguments for a set of entity keys with a Cancel flag and a message
 * that handlers can set, so the code raising the event can stop the operation and say why.
 */
namespace Jalnora.Architecture.Common.Events {
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Common.Events;
    using Jalnora.Udm.Framework;
    using System.Collections.Generic;

    public class KBObjectCollectionCancelEventArgs : KBObjectCollectionEventArgs, ICancelEventArgs {
        bool m_Cancel;
        /// <summary>
        /// Starts as an empty string rather than null, so a reader gets a non-null message when no
        /// handler sets one.
        /// </summary>
        string m_CancelMessage = string.Empty;

        public bool Cancel {
            get {
                return this.m_Cancel;
            }
            set {
                this.m_Cancel = value;
            }
        }

        public string CancelMessage {
            get {
                return this.m_CancelMessage;
            }
            set {
                this.m_CancelMessage = value;
            }
        }

        public KBObjectCollectionCancelEventArgs(KBModel model, IEnumerable<EntityKey> objKey)
            : base(model, objKey) {
        }
    }
}
