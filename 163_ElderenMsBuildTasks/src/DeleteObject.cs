/*
 * Deletes one knowledge base object identified by Type and Name, and FailWhenNone decides whether
 * a missing object or a refused deletion counts as failure. Indexes and data view indexes are not
 * deleted directly. They are removed from the index part of their owning table or data view, which
 * is then saved. Tables are rejected as an invalid type.
 */
using System;
using Microsoft.Build.Framework;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Elderen.MsBuild.Tasks.Resources;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common;

namespace Elderen.MsBuild.Tasks
{
	public class DeleteObject : JalnoraTask
	{
		[Required]
		public string Name
		{
			get;
			set;
		}

		[Required]
		public string Type
		{
			get;
			set;
		}

		/// <summary>
		/// FailWhenNone defaults to true, so a missing object fails the task unless the script
		/// turns this off.
		/// </summary>
		public DeleteObject() : base() { this.FailWhenNone = true; }

		public bool FailWhenNone
		{
			get;
			set;
		}

		public override bool Execute()
		{
            bool success = false;
			// With no KB open nothing is done and false is returned, because success starts out
			// false.
			if (KB != null)
			{
             base.OutputSubscribe();
			try
			{
				CommonServices.Output.StartSection("Delete", Messages.Delete);
				KBObjectDescriptor descriptor = PackageManager.Manager.GetKBObjectDescriptor(Type);
                if (descriptor == null || descriptor.Id == ObjClass.Table)
				{
					CommonServices.Output.AddErrorLine(Messages.InvalidObjectType);
					// Unknown types and tables yield true only when FailWhenNone is false.
					success = !FailWhenNone;
                }
				else
				{
					KBObject kbObject = ObjectHelper.Get(KB.DesignModel, descriptor.Id, Name);
					if (kbObject != null)
					{
						if (kbObject.Type == ObjClass.Index)
						{
							success = DeleteIndex(FailWhenNone, kbObject);
						}
						else if (kbObject.Type == ObjClass.DataViewIndex)
						{
							success = DeleteDVIndex(kbObject);
						}
						else 
						{
							kbObject.Delete();
							success = true;
						}
					}
					else
					{
						success = !FailWhenNone;
					}
				}
			}
			catch (Exception e)
			{
				CommonServices.Output.AddErrorLine(e.Message);
			}
			finally
			{
				CommonServices.Output.EndSection("Delete", Messages.Delete, success);
				base.OutputUnsubscribe();
			}
			}
            return success;
		}

		/// <summary>
		/// Refuses indexes whose Source is System. Otherwise it finds the table's TableIndexes
		/// entry by index Id, and returns true only if that entry was found and removed, in which
		/// case the table is saved.
		/// </summary>
		private static bool DeleteIndex(bool failWhenNone, KBObject obj)
		{
			Index index = obj as Index;
			if (index.Source == IndexSource.System)
			{
				CommonServices.Output.AddErrorLine(Messages.SystemIndexCannotBeDeleted);
				return !failWhenNone;
			}

			Table t = index.Table;
			CommonServices.Output.AddLine(Messages.FormatDeletingIndex_X_fromTable_Y(index.Name, t.Name));
			CaldaTro.Common.Parts.TableIndexesPart part = t.TableIndexes;
			CaldaTro.Common.Parts.TableIndex indexDef = part.GetTableIndex(index.Id);
			bool result = false;
			if (indexDef != null && part.Indexes.Remove(indexDef))
			{
				t.Save();
				result = true;
			}
			return result;
		}

		private static bool DeleteDVIndex(KBObject obj)
        {
            // The owning data view is found through the root of the index's compound key; false is
            // returned if either that key or the data view is not found.
            EntityKey dvKey = Jalnora.Architecture.Common.Objects.KBModelObjectsExtensions.GetRootCompoundKey(obj.Model.Objects, obj.Key);
			if (dvKey != null)
			{
				var dv = KBObject.Get(obj.Model, dvKey) as DataView;
				if (dv != null)
				{
					CommonServices.Output.AddLine(Messages.FormatDeletingDataViewIndex_X_fromDataView_Y(obj.Name, dv.Name));
					CaldaTro.Common.Parts.DataViewIndexesPart part = dv.DataViewIndexes;
					var index = part.GetIndex(obj.Id);
					part.RemoveIndex(index);
					dv.Save();
					return true;
				}
			}
			return false;
        }
	}
}
