using Jalnora.Architecture.Common.Services.TeamDevData.Client;
using Jalnora.Architecture.BL.Framework.Services;
using System;
using System.Linq;
using Microsoft.Build.Utilities;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Properties;
using Elderen.MsBuild.Tasks.Helper;
using Jalnora.MsBuild.Common;

namespace NormeTra.MsBuild.Tasks
{
	/// <summary>
	/// Gets the state of a list of objects
	/// </summary>
	public class GetObjectState : NormeTraTask
	{
		private const string c_Output = "GetObjectState";
		private const string c_Section = "Get Object State";

		/// <summary>
		/// Gets a value that indicates whether the object is pending to commit
		/// </summary>
		[Output]
		public bool PendingForCommit { get; set; }

		/// <summary>
		/// Gets a value that indicates whether the object has conflicts
		/// </summary>
		[Output]
		public bool HasConflict { get; set; }

		/// <summary>
		/// Gets a value that indicates whether the object has a merge result
		/// </summary>
		[Output]
		public bool MergeResult { get; set; }

		/// <summary>
		/// Gets or sets a value that indicates the list of objects to check
		/// <remarks>
		/// Items are separated by a semicolon character. 
		/// Each item has two parts: object type : object name.
		/// The object type can contain wildcards.
		/// Properties for each item are:
		/// Include: The object name can have wildcards, to indicate all the objects of the type.
		/// </remarks>
		/// </summary>
		[Required]
		public string Object { get; set; }

		/// <summary>
		/// Gets the state of an object or a list of objects
		/// </summary>
		/// <returns></returns>
		public override bool Execute()
		{
			bool result = true;
			// With no KB the task does nothing and still reports success, because result starts as
			// true.
			if (KB != null)
			{

				try
				{
					CheckServiceAvailability();
					OutputSubscribe();
					CommonServices.Output.StartSection(c_Section, c_Section);

					KBModel model = KB.DesignModel;

					// Only the first object matched by the Object pattern is checked. Further
					// matches are ignored.
					var kvObject = ObjectListHelper.GetObjectsName(model, Object).FirstOrDefault();
					KBObject obj = null;
					// A null Key means the pattern matched nothing. Lookup is skipped and the
					// missing-object error follows.
					if (kvObject.Key != null) obj = model.Objects.Get(kvObject.Key, new QualifiedName(kvObject.Value));

					if (obj == null)
					{
						CommonServices.Output.AddErrorLine(Resources.Messages.FormatObjectMissing(Object));
						// Returning from inside the try still runs the finally block, so the
						// section is closed and output is unsubscribed.
						return false;
					}

					// The object is pending if it has a local change since the model's last commit
					// date.
					PendingForCommit = BLServices.TeamDevClient.GetLocalChange(model.LastCommitDate, model, obj.Key) != null;

					// Conflict and merge-result state come from two separate queries against the
					// same model.
					var conflictEntities = BLServices.TeamDevClient.GetConflictEntities(model, UpdateConflict.Conflict);
					HasConflict = conflictEntities.Contains(obj);

					conflictEntities = BLServices.TeamDevClient.GetConflictEntities(model, UpdateConflict.MergeResult);
					MergeResult = conflictEntities.Contains(obj);
				}
				catch (Exception ex)
				{
					result = false;
					ShowException(ex);
				}
				finally
				{
					CommonServices.Output.EndSection(c_Section, c_Section, result);
					OutputUnsubscribe();
				}
			}
			return result;
		}
	}
}
