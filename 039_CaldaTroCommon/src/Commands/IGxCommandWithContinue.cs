namespace CaldaTro.Common.Commands
{
	/// <summary>
	/// A command, or a composition of commands, that may stop and wait to be continued; the
	/// handler is null when nothing waits.
	/// </summary>
	public interface IGxCommandWithContinue : Jalnora.Common.Framework.Commands.IGxCommand
	{
		IContinueHandler ContinueHandle { get; }
	}
}
