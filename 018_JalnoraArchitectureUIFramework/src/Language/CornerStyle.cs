namespace Jalnora.Architecture.UI.Framework.Language
{
    public enum CornerStyle
    {
        /// <summary>
        /// The values are fixed for saved styles. Zero, the default, is SinglePixelRounded.
        /// </summary>
        SinglePixelRounded = 0,
        Square = 1,
		// Names the callers also use (values of their own).
		Round = 1000,
	}
}
