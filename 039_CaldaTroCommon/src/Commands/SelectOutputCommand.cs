/*
 * Wraps selecting a named output as an undoable command: Do selects the output by the id given at
 * construction, and Undo unselects that same id. Both always report success.
 */
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Diagnostics;

namespace CaldaTro.Common.Commands
{
    public class SelectOutputCommand : IGxCommand
    {
	    private readonly string m_OutputId;

	    public SelectOutputCommand(string outputId)
	    {
		    m_OutputId = outputId;
	    }

	    #region IGxCommand Members

        public CommandKey Key
        {
            // Each read builds a new default key.
            get { return new CommandKey(); }
        }

        public bool Do()
        {
            CommonServices.Output.SelectOutput(m_OutputId);
            return true;
        }

        public bool Undo()
        {
            CommonServices.Output.UnselectOutput(m_OutputId);
            return true;
        }

        #endregion
    }
}
