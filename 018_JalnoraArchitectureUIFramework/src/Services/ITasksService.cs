namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Runs tasks while showing their progress.
	/// </summary>
	public interface ITasksService
	{
		bool Run(ITask task);
	}
}
