/*
 * Wraps a KBVersion for event handlers, taking the knowledge base from the version itself and
 * exposing the version's model.
 */
namespace Jalnora.Architecture.Common.Events {
    using Jalnora.Architecture.Common.Objects;

    public class KBVersionEventArgs : KBEventArgs {
        private readonly KBVersion m_KBVersion;
        /// <summary>
        /// Defaults to true, so the one-argument constructor reports the version as coming from the
        /// local knowledge base; handlers can still change it after construction.
        /// </summary>
        bool m_FromLocalKB = true;

        public KBVersionEventArgs(KBVersion kbVersion)
            : base(kbVersion.KB) {
            this.m_KBVersion = kbVersion;
        }

        public KBVersionEventArgs(KBVersion kbVersion, bool fromLocalKB)
            : base(kbVersion.KB) {
            this.m_KBVersion = kbVersion;
            this.m_FromLocalKB = fromLocalKB;
        }


        public bool FromLocalKB {
            get {
                return this.m_FromLocalKB;
            }
            set {
                this.m_FromLocalKB = value;
            }
        }

        /// <summary>
        /// Read from the wrapped version on each access rather than stored when the arguments are
        /// built.
        /// </summary>
        public KBModel ModelVersion {
            get {
                return this.KBVersion.ModelVersion;
            }
        }

        public KBVersion KBVersion {
            get {
                return this.m_KBVersion;
            }
        }
    }
}
