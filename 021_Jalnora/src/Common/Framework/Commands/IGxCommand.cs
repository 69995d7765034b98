/*
 * Defines commands identified by a CommandKey that can be done and undone, each reporting success
 * as a bool. The cancelable and composite variants add Cancel, management of child commands and a
 * run Status, and a fixed container exposes a set of composites.
 */
using System.Collections.Generic;

namespace Jalnora.Common.Framework.Commands
{
	public interface IGxCommand
	{
		CommandKey Key
		{
			get;
		}

		bool Do();
		bool Undo();
	}

    public interface ICancelableCommand : IGxCommand
    {
        void Cancel();
    }

    public interface IGxFixedCommandContainer
    {
        IEnumerable<IGxCompositeCommand> Commands
        {
            get;
        }
    }

    public interface IGxCompositeCommand : IGxCommand
    {
        void AddCommand(IGxCommand cmd);
        void RemoveCommand(IGxCommand cmd);
        IEnumerable<IGxCommand> Commands
        {
            get;
        }

        CommandRunStatus Status
        {
            get;
        }
    }
}
