/*
 * A line and column pair that locates a point in text.
 */
namespace Jalnora.Aldanix.Common.Helpers
{
    public struct TextPosition
    {
        public int Line;
        public int Column;
    }
}
