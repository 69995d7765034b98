/*
 * Adds objects of the design model to the stored debug object list, either every object of six
 * object classes or one object found by name. Execute subscribes to output and opens a section,
 * then loads the debug entity for the design model. It adds only keys that are not already listed,
 * saves, and finally closes the section with the outcome and unsubscribes. Any exception becomes
 * an error line and leaves the result false.
 */
using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Debugx.Common;
using Jalnora.Debugx.Common.Data;
using CaldaTro.Common;
using Jalnora.MsBuild.Common;
using Jalnora.Udm.Framework;
using Microsoft.Build.Framework;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
	public class AddToDebugObjectList : JalnoraTask
	{
		/// <summary>
		/// Defaults to true, so ObjectName is ignored unless AllObjects is set to false.
		/// </summary>
		private bool m_addAllObjects = true;
		private string m_objectName;

		public bool AllObjects
		{
			set
			{
				m_addAllObjects = value;
			}
			get
			{
				return m_addAllObjects;
			}
		}

		public string ObjectName
		{
			set
			{
				m_objectName = value;
			}
			get
			{
				return m_objectName;
			}
		}

		public override bool Execute()
		{
			bool success = false;
			OutputSubscribe();
			try
			{
				CommonServices.Output.StartSection("Set Debug Objects", "Set Debug Objects");
				DebugDataEntity debugEntity = DebugDataEntity.Get(this.KB.DesignModel);
				if (AllObjects)
				{
					foreach (Guid classId in new Guid[] { ObjClass.DataProvider, ObjClass.Procedure, ObjClass.Report, ObjClass.Transaction, ObjClass.WebPanel, ObjClass.WorkPanel })
					{
						// Keys already in the list are skipped, so running the task twice adds no
						// duplicates; Save runs once, after all six classes.
						foreach (EntityKey key in this.KB.DesignModel.Objects.GetKeys(classId))
							if (!debugEntity.ObjectKeys.Contains(key))
								debugEntity.ObjectKeys.Add(key);
					}
					debugEntity.Save();
					success = true;
				}
				else
				{
					// When AllObjects is false, an empty name or a name that resolves to no key
					// saves nothing and reports failure.
					if (!string.IsNullOrEmpty(ObjectName))
					{
						EntityKey objectKey = ObjectHelper.GetKey(this.KB.DesignModel, ObjectName);
						if (objectKey != null)
						{
							if (!debugEntity.ObjectKeys.Contains(objectKey))
							{
								debugEntity.ObjectKeys.Add(objectKey);
								debugEntity.Save();
								success = true;
							}
							success = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				CommonServices.Output.AddErrorLine(ex.Message);
			}
			finally
			{
				CommonServices.Output.EndSection("Set Debug Objects", "Set Debug Objects", success);
				OutputUnsubscribe();
			}

			return success;
		}
	}
}
