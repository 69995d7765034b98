/*
 * Lists the design model's local changes that are still waiting to be committed. Each local change
 * history entry is mapped to a model or to the exact object version it records, and entries that
 * resolve to null are dropped. The list is written to OutputFile when one is set, otherwise to the
 * console. With no KB open, the task does nothing and returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Objects;
using NormeTra.MsBuild.Tasks.Resources;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Services;
using Elderen.MsBuild.Tasks.Helper;

namespace NormeTra.MsBuild.Tasks
{
	public class PendingCommitObjectsTask:NormeTraTask
	{
		public string OutputFile { get; set; }

		public override bool Execute()
		{
			bool ok = true;

			if (KB != null)
			{
				try
				{
					OutputSubscribe();
					CommonServices.Output.StartSection(Messages.PendingCommit,
									Messages.PendingCommit);

					KBModel model = KB.DesignModel;
					// Model entries are looked up by key through KB.GetModel. All other entries go
					// through GetObject, which fetches the version recorded in the history rather
					// than the current object.
					List<Entity> list = BLServices.TeamDevClient.GetLocalChanges(model).Select(
						history => history.Type == EntityType.BuiltInType.Model ?
							(Entity)model.KB.GetModel(history.Key) : 
							GetObject(model, history)).Where(
						n => n != null).ToList();

					if (list.Count == 0)
						CommonServices.Output.AddLine(Messages.NoPendingCommit);
					else
					{
						if (!string.IsNullOrEmpty(OutputFile))
							ObjectListHelper.SerializeList(list, OutputFile);
						else
							Console.WriteLine(ObjectListHelper.GetStringList(list));
					}
				}
				catch (Exception ex)
				{
					ok = false; 
					ShowException(ex);
				}
				finally
				{
					CommonServices.Output.EndSection(Messages.PendingCommit,
									Messages.PendingCommit, ok);
					OutputUnsubscribe();
				}
			}
			return ok;
		}

		private static KBObject GetObject(KBModel model, EntityHistory history)
		{
			return model.Objects.GetVersion(history.Key, history.Version);
		}
	}
}
