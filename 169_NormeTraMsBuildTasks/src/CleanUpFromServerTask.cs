/*
 * Receives pending server changes into a chosen KB version and then reports each object that was
 * imported during that update. Execute makes the task take part in KB events, so the
 * AfterKBObjectImport handler adds each imported object to m_result while the receive runs. After
 * a successful update, Execute prints either those objects or a line saying nothing needed fixing.
 * The finally block closes the output section, the output subscription and the event participation
 * on both success and failure.
 */
using System;
using System.Collections.Generic;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Services.TeamDevData.Client;
using Microsoft.Practices.CompositeUI.EventBroker;
using NormeTra.MsBuild.Tasks.Resources;
using Jalnora.Udm.Framework;

namespace NormeTra.MsBuild.Tasks
{
	public class CleanUpFromServerTask : NormeTraTask
	{
		/// <summary>
		/// Filled only by the import event handler while Execute is taking part in KB events, and
		/// read after the update to print the report.
		/// </summary>
		private readonly List<KBObject> m_result = new List<KBObject>();

		/// <summary>
		/// If this is true, the KB properties will be updated.
		/// </summary>
		public bool UpdateKbProperties { get; set; }

		public DateTime FromDate { get; set; }

		public override bool Execute()
		{
			bool ok = true;
			if (KB != null)
			{
				try
				{
					if (KB == null)
						throw new Exception("No KB available");

					CheckServiceAvailability();
					OutputSubscribe();

					CommonServices.Output.StartSection(Messages.CleanUp, Messages.CleanUp);
					// Participation must start before the receive call, or the import events fire
					// with no handler listening; it is revoked in finally.
					KB.Events.Participate(this);

					KBVersion version;
					// An empty VersionName selects the trunk; otherwise the version is looked up
					// by its name.
					if (string.IsNullOrEmpty(VersionName))
						version = KBVersion.GetTrunk(KB);
					else
						version = KBVersion.Get(KB, VersionName);

					KBModel model = version.ModelVersion;

					ReceiveChangesData changesData = new ReceiveChangesData
					{
						Model = model,
						User = ServerUserName,
						Password = ServerPassword,
						KBProps = UpdateKbProperties,
						KeepTryingOnTimeout = true
					};

					// DateTime.MinValue, the default when FromDate is unset, is passed as is. Any
					// other date is rebuilt with whole seconds and marked as UTC without shifting
					// the clock value, so 10:15:30.750 becomes 10:15:30 Utc.
					if (FromDate == DateTime.MinValue)
						changesData.LastUpdateDate = FromDate;
					else
						changesData.LastUpdateDate = new DateTime(FromDate.Year, FromDate.Month, FromDate.Day, FromDate.Hour, FromDate.Minute, FromDate.Second, DateTimeKind.Utc);

					ok = BLServices.TeamDevClient.JustReceiveChanges(changesData).Update();
					if (ok)
					{
						if (m_result.Count == 0)
							CommonServices.Output.AddLine("No object needed to be fixed");
						else
						{
							foreach (KBObject obj in m_result)
								CommonServices.Output.AddLine(string.Format("{0} was fixed.", obj.GetFullName()));
						}
					}
				}
				catch (Exception ex)
				{
					ok = false;
					ShowException(ex);
				}
				finally
				{
					CommonServices.Output.EndSection(Messages.CleanUp, Messages.CleanUp, ok);
					OutputUnsubscribe();
					KB.Events.Revoke(this);
				}
			}
			return ok;
		}

		/// <summary>
		/// En este EventHandler hace un poll de todos los objetos descargados.
		/// </summary>
		/// <param name="sender">quien lo despacha.</param>
		/// <param name="e">argumentos.</param>
		[EventSubscription("event://KnowledgeBase/AfterKBObjectImport")]
		public void KnowledgeManager_KBObjectImportFinish(object sender, KBObjectStatusArgs e)
		{
			m_result.Add(e.Object);
		}

	}
}
