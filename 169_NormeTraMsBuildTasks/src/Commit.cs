using Jalnora.Architecture.BL.Framework.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Build.Utilities;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Layers.Common;
using Elderen.MsBuild.Tasks.Helper;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services.TeamDevData.Client;
using Jalnora.MsBuild.Common;

namespace NormeTra.MsBuild.Tasks
{
	/// <summary>
	/// Commits a KB
	/// </summary>
	public class Commit : NormeTraTask
	{
		private static readonly string ModelTypeName = "Environment";
		private static readonly string VersionPropertiesTypeName = "Version Properties";

		/// <summary>
		/// Gets or sets the message for commit
		/// </summary>
		[Required]
		public string Comments { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether to commit kb properties
		/// </summary>
		public bool CommitKbProperties { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether to commit version properties
		/// </summary>
		public bool CommitVersionProperties { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether to commit environment properties
		/// </summary>
		public bool CommitEnvironmentProperties { get; set; }

		/// <summary>
		/// Gets or sets the list of objects to evaluate for commit
		/// </summary>
		/// <remarks>
		/// Items are separated by a semi-colon character. 
		/// Each item has two parts: an object type part and an object name part, separated by a colon character (:).
		/// The object type can contain wildcards. 
		/// The object name can have wildcards if a type is specified.
		/// </remarks>
		public string Objects { get; set; }

		/// <summary>
		/// Gets a value to indicate if gxbuildserver will wait for messages. 
		/// For housekeeping purposes.
		/// </summary>
		public bool WaitForMessages { get; set; }


		/// <summary>
		/// Commits a KB
		/// </summary>
		/// <returns></returns>
		public override bool Execute()
		{
			bool result = true;

			if (KB != null)
			{
				try
				{
					CheckServiceAvailability();

					OutputSubscribe();
					CommonServices.Output.StartSection(Resources.Messages.Commit, Resources.Messages.Commit);

					KBModel model = KB.DesignModel;

					// The candidates are all local changes. An Objects filter can only narrow this
					// list, never add to it.
					var objects = BLServices.TeamDevClient.GetLocalChanges(model).ToList();

					// ExportOptions.Default is changed here; whether the change affects other
					// users of Default is not shown.
					ExportOptions exportOptions = ExportOptions.Default;

					exportOptions.ExportKBProperties = CommitKbProperties;
					string separator = ";";
					// The separator is left empty when Objects starts empty, so the first appended
					// entry gets no leading ";".
					if (string.IsNullOrEmpty(Objects)) { separator = String.Empty; }
					if (CommitEnvironmentProperties) { Objects = Objects + separator + ModelTypeName + ":" + model.Environment.TargetModel.Name; }
					// The separator is reset to ";" so that version properties follow the
					// environment entry. Example: "" becomes "Environment:X;Version
					// Properties:Design".
					if (CommitEnvironmentProperties && CommitVersionProperties) { separator = ";"; }
					if (CommitVersionProperties) { Objects = Objects + separator + VersionPropertiesTypeName + ":Design"; }
					// When Objects ends up empty, every local change is committed.
					if (!string.IsNullOrEmpty(Objects))
						GetSelectedObjects(model, objects);

					SendChangesData data = new SendChangesData()
					{
						Model = model,
						Comments = this.Comments,
						ObjectList = objects,
						Options = exportOptions,
						KeepTryingOnTimeout = true,
						User = ServerUserName,
						Password = ServerPassword,
					};

					// Nothing is sent unless there are objects or KB properties to export.
					if (objects.Count > 0 || exportOptions.ExportKBProperties)
						result = BLServices.TeamDevClient.SendChanges(data);
					else
						CommonServices.Output.AddLine(Resources.Messages.NoPendingCommit);

					if (WaitForMessages)
					{
						// if wait for msgs is necessary, wait for a specified amount of time
						System.Threading.Thread.Sleep(2000);
					}
				}
				catch (Exception ex)
				{
					result = false;
					ShowException(ex);
				}
				finally
				{
					CommonServices.Output.EndSection(Resources.Messages.Commit, Resources.Messages.Commit, result);
					OutputUnsubscribe();
				}
			}
			return result;
		}

		private void GetSelectedObjects(KBModel model, IList<KBObjectHistory> objects)
		{
			var list = ObjectListHelper.GetObjectsName(model, this.Objects).ToList();
			// The loop walks backwards so that RemoveAt does not shift the entries still to be
			// checked.
			for (int i = objects.Count - 1; i >= 0; i--)
			{
				var history = objects[i];
				Entity obj = FindObject(model, list, history);
				if (obj == null)
				{
					objects.RemoveAt(i);
				}
			}
		}

		private static Entity FindObject(KBModel model, IEnumerable<KeyValuePair<String, String>> list, EntityHistory history)
		{
			// The entity is looked up at the history's version. Model entries are replaced by the
			// KB's model instead.
			Entity entity = model.Objects.GetVersion(history.Key, history.Version);
			if (history.Type == EntityType.BuiltInType.Model)
			{
				entity = model.KB.GetModel(history.Key);
			}

			if (entity != null)
			{
				// KB objects are matched by type namespace and models by the fixed key "Models".
				// Both checks compare names exactly, ignoring case, with no wildcards at this
				// point.
				if (list.Any(kv => string.Equals(kv.Key, entity is KBObject ? ((KBObject)entity).TypeDescriptor.Namespace : "Models", StringComparison.OrdinalIgnoreCase) &&
					string.Equals(kv.Value, entity.Name, StringComparison.OrdinalIgnoreCase)))
				{
					return entity;
				}
			}
			return null;
		}
	}
}
