using System;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.FrameworkDE.Commands
{
	/// <summary>
	/// Raised by a Command when one of its invokers fires or it is executed directly. Target is the
	/// command target that owns the invoker, or the one given to ExecuteOn; null lets the manager
	/// walk the chain.
	/// </summary>
	public class CommandEventArgs : EventArgs
	{
		public CommandEventArgs(CommandData commandData, ICommandTarget target)
		{
			CommandData = commandData;
			Target = target;
		}

		public CommandData CommandData { get; private set; }
		public ICommandTarget Target { get; private set; }
	}
}
