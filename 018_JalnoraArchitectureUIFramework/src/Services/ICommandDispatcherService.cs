/*
 * Declares how commands named by a CommandKey are dispatched, optionally to a specific
 * ICommandTarget and with CommandData, and how their CommandStatus is read singly or in batches.
 */
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Objects;

using System;
using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Servicio que permite despachar comandos al sistema
	/// </summary>
	public interface ICommandDispatcherService
	{
		/// <summary>
		/// Invoke takes an untyped Delegate and returns object, so callers cast the result
		/// themselves.
		/// </summary>
		object Invoke(Delegate method);
		void Dispatch(CommandKey key);
		void Dispatch(CommandKey key, CommandData commandData);
		void Dispatch(ICommandTarget target, CommandKey key);
		void Dispatch(ICommandTarget target, CommandKey key,
			CommandData commandData);

		/// <summary>
		/// Besides its bool result, this writes a status through the ref parameter, so callers must
		/// pass an already assigned CommandStatus variable.
		/// </summary>
		bool QueryObjectDefinedPackage(KBObject obj, CommandKey cmdKey,
			CommandData commandData, ref CommandStatus status);
		bool ExecObjectDefinedPackage(KBObject obj, CommandKey cmdKey,
			CommandData commandData);

		CommandStatus GetCommandStatus(CommandKey cmdKey);
		CommandStatus GetCommandStatus(CommandKey cmdKey, bool forceQueryState);
		IEnumerable<CommandStatus> GetCommandStatus(IEnumerable<CommandKey> cmdKeys);
		IEnumerable<CommandStatus> GetCommandStatus(IEnumerable<CommandKey> cmdKeys, bool forceQueryState);
	}
}
