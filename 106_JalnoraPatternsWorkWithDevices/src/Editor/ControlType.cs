/*
 * Enumerates editor control kinds with explicit values; Unknown is zero, the enum default.
 */
namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public enum ControlType
	{
		Unknown = 0,
		TextBox = 1,
		TextArea = 2,
		Combo = 3,
		Check = 4,
		Image = 5,
		Label = 6,
		Prompt = 7,
		DateTimePicker = 8,
	}
}
