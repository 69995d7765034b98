namespace Jalnora.Common.Helpers.GDI
{
	/// <summary>
	/// Description of IRoundedButtonsGenerator.
	/// </summary>
	public interface IRoundedButtonsGenerator
	{
		/// <summary>
		/// Builds the button images described by the given settings.
		/// </summary>
		ButtonImages GetImages (ButtonSettings settings);
	}
}
