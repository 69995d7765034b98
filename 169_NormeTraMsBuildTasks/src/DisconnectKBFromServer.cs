/*
 * Disconnects the current KB from its server through the team development client, inside an output
 * section that records success or failure. Any exception is shown in the output and makes Execute
 * return false.
 */
using System;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using NormeTra.MsBuild.Tasks.Resources;

namespace NormeTra.MsBuild.Tasks
{
	public class DisconnectKBFromServer:NormeTraTask
	{
		public override bool Execute()
		{
			bool ok = false;
			try {
				CheckServiceAvailability();
				//Start a new session in the output console.
				OutputSubscribe();
				CommonServices.Output.StartSection(Messages.Disconnect,
								Messages.Disconnect);

				BLServices.TeamDevClient.DisconnectKB(KB);
				ok = true;
			}
			catch (Exception ex) {
				ShowException(ex);
			}
			finally {
				CommonServices.Output.EndSection(Messages.Disconnect,
								Messages.Disconnect, ok);
				OutputUnsubscribe();
			}
			return ok;
		}

	}
}
