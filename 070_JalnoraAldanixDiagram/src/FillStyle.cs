namespace Jalnora.Aldanix.Diagram
{
	/// <summary>
	/// How an element's background is filled: with BackColor, or with a gradient from BackColor to BackColor2.
	/// </summary>
	public enum FillStyle
	{
		Solid,
		Gradient
	}
}
