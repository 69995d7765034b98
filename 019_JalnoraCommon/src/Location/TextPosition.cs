using Jalnora.Common.Resources;

namespace Jalnora.Common.Location
{
    /// <summary>
    /// A line and a character in a text. Shown as "line:char", or the line alone when no character
    /// is given.
    /// </summary>
    public class TextPosition : ISourcePosition
    {
        public TextPosition()
        {
        }

        public TextPosition(int line, int ch)
        {
            Line = line;
            Char = ch;
        }

        public int Line { get; set; }
        public int Char { get; set; }

        public override string ToString()
        {
            return Char == 0 ? Messages.FormatPositionLine(Line) : Messages.FormatPositionLineChar(Line, Char);
        }
    }
}
