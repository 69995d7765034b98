namespace CaldaTro.Common.Commands
{
	/// <summary>
	/// A command waiting for the user (e.g. a web reorganization page) that the build resumes.
	/// </summary>
	public interface IContinueHandler
	{
		void Continue();
	}
}
