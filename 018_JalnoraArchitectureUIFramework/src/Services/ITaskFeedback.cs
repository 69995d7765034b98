namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Where a running task reports to.
	/// </summary>
	public interface ITaskFeedback
	{
	}
}
