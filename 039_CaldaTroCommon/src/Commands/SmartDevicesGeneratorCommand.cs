/*
 * Generates the model with generator number 26 for a given object list, storing the list in the
 * KB's properties under GxObjectList just before the call. Cancelling stops the generators
 * service, not the run service.
 */
using System;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Commands
{
	public class SmartDevicesGeneratorCommand : ICancelableCommand
	{
		private readonly KBModel m_Model;
		private readonly IObjectListCommand m_List;

		public SmartDevicesGeneratorCommand(KBModel model, IObjectListCommand list)
		{
			m_Model = model;
			m_List = list;
		}

		#region IGxCommand Members

		public CommandKey Key { get { return CommandKeys.ElderenUI.Generate; } }
		public bool Do()
		{
			// Replaces whatever value the property held before.
			m_Model.KB.Properties.SetPropertyValue("GxObjectList", m_List);
			return CalroRaServices.Generators.Generate(m_Model, 26);
		}

		public bool Undo()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void Cancel()
		{
			CalroRaServices.Generators.Cancel();
		}

		#endregion
	}
}
