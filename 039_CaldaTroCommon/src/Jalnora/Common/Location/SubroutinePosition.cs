/*
 * Marks a place inside a knowledge-base object part by subroutine name, extending the base part
 * position so that location reports can name the subroutine.
 */
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resources;

namespace Jalnora.Common.Location
{
    public class SubroutinePosition : KBObjectPosition
    {
        private string m_SubName = null;

        public SubroutinePosition(KBObjectPart part, string subroutineName) : base(part)  
        {
            m_SubName = subroutineName;
        }

        public string SubroutineName
        {
            get
            {
                return m_SubName;
            }

            set
            {
                m_SubName = value;
            }
        }

        /// <summary>
        /// Formats the current name through the shared message, so a rename through the setter
        /// changes the text.
        /// </summary>
        public override string ToString()
        {
            return Messages.FormatPositionSubroutine(this.SubroutineName);
        }
    }
}
