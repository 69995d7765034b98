namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// A task run through <see cref="ITasksService"/>; UseSteps tells whether it reports
	/// TotalSteps steps.
	/// </summary>
	public interface ITask
	{
		bool Run(ITaskFeedback listener);

		string Title { get; }

		bool UseSteps { get; }

		int TotalSteps { get; }
	}
}
