/*
 * A target runs a command by key and reports its state through a CommandStatus passed by ref. The
 * two delegates match both shapes without the key.
 */
namespace Jalnora.Common.Framework.Commands
{
    public delegate bool QueryHandler(CommandData cmdData, ref CommandStatus status);
    public delegate bool ExecHandler(CommandData cmdData);

    public interface ICommandTarget
    {
        bool Exec(CommandKey cmdKey, CommandData cmdData);
        bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status);
    }
}
