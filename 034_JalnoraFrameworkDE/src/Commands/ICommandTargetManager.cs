using System.Collections.Generic;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.FrameworkDE.Commands
{
	//! Interface for a CommandTargetManager
	public interface ICommandTargetManager
	{
		/// <summary>
		/// Targets consulted before the package chain, then the package chain, then those after it.
		/// </summary>
		IEnumerable<ICommandTarget> BeforePackageChainOfCommand();
		IEnumerable<ICommandTarget> AfterPackageChainOfCommand();

		//! Enumerates through the Command chain
		//command : the CommandKey to process
		IEnumerable<ICommandTarget> CurrentChainOfCommand(CommandKey commandKey);

		//! Returns the command target of the package given by the guid
		//guid : the guid of the package
		ICommandTarget GetPackage(System.Guid guid);
	}
}
