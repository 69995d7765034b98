/*
 * Wraps a compile of one object, given by its model and entity key, as a cancelable command. Do
 * hands both to the shared run service and returns that service's success flag unchanged, and
 * Cancel stops whatever the run service is running.
 */
using System;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Commands
{
	public class CompileCommand : ICancelableCommand
	{
		private readonly KBModel m_Model;
		private readonly EntityKey m_ObjKey;

		public CompileCommand(KBModel model, EntityKey key)
		{
			m_Model = model;
			m_ObjKey = key;
		}

		#region IGxCommand Members

		public CommandKey Key { get { return CommandKeys.ElderenUI.Compile; } }
		public bool Do()
		{
            return CalroRaServices.Run.Compile(m_Model, m_ObjKey);
		}

		public bool Undo()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void Cancel()
		{
			CalroRaServices.Run.Cancel();
		}

		#endregion
	}
}
