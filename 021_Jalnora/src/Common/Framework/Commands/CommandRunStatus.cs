/*
 * Run states that commands report through IGxCompositeCommand.Status.
 */
namespace Jalnora.Common.Framework.Commands
{
    public enum CommandRunStatus
    {
        NotExecuted,
        Executing,
        Succeeded,
        Failed,
        Canceled
    }
}
