using System;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Commands
{
	/// <summary>
	/// Runs after the object list is calculated: when a smart device reorganization is missing
	/// (see ReorganizeSmartDevicesCommand.MissingReorganization) it reorganizes the smart device
	/// databases, for the offline database in the object list if there is one.
	/// </summary>
	internal class ReorganizeSmartDevicesCheckCommand : ICancelableCommand
	{
		private readonly DevelopmentWorkingSet m_ModelSet;
		private readonly BuildOptions m_Options;
		private readonly IObjectListCommand m_ObjectList;
		private ReorganizeSmartDevicesCommand m_Reorganize;

		public ReorganizeSmartDevicesCheckCommand(DevelopmentWorkingSet modelSet, BuildOptions options, IObjectListCommand objectList)
		{
			m_ModelSet = modelSet;
			m_Options = options;
			m_ObjectList = objectList;
		}

		public CommandKey Key { get { return CommandKeys.ElderenUI.ExecuteReorganization; } }

		public bool Do()
		{
			if (!ReorganizeSmartDevicesCommand.MissingReorganization(m_ModelSet.WorkingModel))
				return true;

			var offlineKey = m_ObjectList.AllList.FirstOrDefault(key => key.Type.Equals(ObjClass.OfflineDatabase));
			m_Reorganize = new ReorganizeSmartDevicesCommand(m_ModelSet, m_Options, offlineKey);
			return m_Reorganize.Do();
		}

		public bool Undo()
		{
			throw new NotSupportedException();
		}

		public void Cancel()
		{
			if (m_Reorganize != null)
				m_Reorganize.Cancel();
		}
	}
}
