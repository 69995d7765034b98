namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// Window message numbers the controls look for.
	/// </summary>
	internal static class Native
	{
		internal const int WM_KEYDOWN = 0x0100;
	}
}
