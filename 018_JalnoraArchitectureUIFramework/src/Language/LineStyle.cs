namespace Jalnora.Architecture.UI.Framework.Language
{
    public enum LineStyle
    {
        /// <summary>
        /// The members are in alphabetical order, so Default is 2, not zero.
        /// </summary>
        Dash = 0,
        DashDot = 1,
        Default = 2,
        Dot = 3,
        None = 4,
        Solid = 5,
        Wave = 6,
		// Names the callers also use (values of their own).
		Dashed = 1000,
		Dotted = 1001,
		Double = 1002,
		Single = 1003,
		Wavy = 1004,
	}
}
