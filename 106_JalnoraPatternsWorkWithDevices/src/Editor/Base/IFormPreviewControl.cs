namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// The properties object of a layout control that tells the form preview which control to show as
	/// selected.
	/// </summary>
	public interface IFormPreviewControl
	{
		/// <summary>
		/// The id of the preview's control that holds the selected one; null when none.
		/// </summary>
		string PreviewSelectedControl { get; }
	}
}
