namespace Jalnora.Specifier.Helper
{
	/// <summary>
	/// What the main tool's deadlock watchdog reports with command 21.
	/// </summary>
	public enum BuildWatchdogAckStatus
	{
		Alive = 0,
		Deadlock = 1
	}
}
