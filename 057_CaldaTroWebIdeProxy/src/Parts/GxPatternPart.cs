using Jalnora.Packages.Patterns.Objects;

namespace CaldaTro.WebIdeProxy.Parts
{
    /// <summary>
    /// The web side of a pattern instance's part.
    /// </summary>
    public class GxPatternPart : GxKBObjectPart
    {
        private PatternInstancePart m_part;

        internal GxPatternPart(PatternInstancePart part) : base(part)
        {
            m_part = part;
        }
    }
}
