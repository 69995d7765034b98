/*
 * Points at a place in an object part through an arbitrary reference object, with an optional
 * display text.
 */
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Location
{
    public class ReferencePosition : KBObjectPosition
    {
        readonly object m_Reference;
        string  m_Text;

        public ReferencePosition(KBObjectPart part, object reference): this(part, reference, string.Empty)
	    {
        }

        public ReferencePosition(KBObjectPart part, object reference, string text) : base(part)
        {
            m_Reference = reference;
            m_Text = text;
        }

        public string Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
            }
        }

        public object Reference
        {
            get
            {
                return m_Reference;
            }
        }

        /// <summary>
        /// Text wins when it is non-empty; otherwise the reference's own ToString is used, and the
        /// base position text applies only when both are missing. The constructor without text
        /// passes an empty string, so in that case the reference is shown.
        /// </summary>
        public override string ToString()
        {
            if (m_Text != null && m_Text.Length > 0)
                return m_Text;
            if (m_Reference != null)
                return m_Reference.ToString();

            return base.ToString();
        }
    }
}
