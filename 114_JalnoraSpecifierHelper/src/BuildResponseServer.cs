namespace Jalnora.Specifier.Helper
{
	/// <summary>
	/// Commands from the main tool that a generator daemon answers itself, outside the task
	/// numbers 1 (request), 20 (finalize), 21 (watchdog acknowledge) and 22 (status).
	/// </summary>
	public enum BuildResponseServer
	{
		/// <summary>
		/// The run of tasks is over: the daemon reports it and drops its shared file list.
		/// </summary>
		FinishTask = 10
	}
}
