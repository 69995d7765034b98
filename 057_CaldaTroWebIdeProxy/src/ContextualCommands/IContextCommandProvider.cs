/*
 * Contract that lists the commands available for a context id and executes one by key.
 */
using System.Collections.Generic;

namespace CaldaTro.WebIdeProxy.ContextualCommands
{
    interface IContextCommandProvider
    {
        List<CommandDefinition> GetCommands(string contextId);
        bool ExecCommand(string type, string contextId, string commandKey);
    }
}
