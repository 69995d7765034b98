namespace CaldaTro.Common.Parts.Form.DOM
{
	/// <summary>
	/// How a form element's X and Y are measured: from the form's origin or from its container.
	/// </summary>
	public enum PositionType
	{
		Absolute,
		Relative,
	}
}
