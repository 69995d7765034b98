using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Check;
using Jalnora.Udm.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Descriptors;

namespace Jalnora.Architecture.Common.Helpers.Check
{
	/// <summary>
	/// Knowledge base check that lists object parts whose stored version is not current in each
	/// model and, when asked, saves them again to bring them back in step.
	/// </summary>
	public class ModelRedundancyCheck : IKnowledgeBaseCheck
	{
		public string Name
		{
			get { return Messages.ModelRedundancyCheck; }
		}
		
		public void Run(KnowledgeBase kb, KBCheckOptions options, IOutput output)
		{
			// A null output is replaced so the issue counters below can be called without null
			// checks.
			if (output == null)
			{
				output = new DummyOutput();
			}
			
			bool fix = (options & KBCheckOptions.FixIssues) != 0;
			
			foreach (KBModel model in kb.Models)
			{
				VerifyModel(model, fix, output);
			}
		}

		private static void VerifyModel(KBModel model, bool fix, IOutput output)
		{
			List<EntityKey> keys = new List<EntityKey>();
			// The store fills keys with the suspect entities of this model, limited to the object
			// types known to the package manager.
			model.KB.UdmKB.CheckModelRedundancy(model.Id, ObjectTypes, keys);

			foreach (EntityKey key in keys)
			{
				KBObject obj = model.Objects.Get(key);
				// A key may no longer resolve to an object; such keys are skipped without a
				// report.
				if (obj != null)
				{
					VerifyObject(obj, fix, output);
				}
			}
		}
		
		/// <summary>
		/// Rebuilt from the package manager on every read; Distinct keeps a type registered by
		/// several descriptors from being passed twice.
		/// </summary>
		internal static IEnumerable<Guid> ObjectTypes
		{
			get
			{
				return PackageManager.Manager.GetKBObjectDescriptors().Select((KBObjectDescriptor desc) => desc.Id).Distinct().ToList();
			}
		}

		/// <summary>
		/// Errors are caught per object, so one failing object is logged and the scan goes on with
		/// the next one.
		/// </summary>
		private static void VerifyObject(KBObject kbObject, bool fix, IOutput output)
		{
			try
			{
				foreach (KBObjectPart part in kbObject.Parts)
				{
					//Virtual dimension parts could appear as redundant since those are new
					//parts that contain current data and are added by truncate.
					//We will not process those. When the dimension is not version, we
					//just check that the part is the current version.
					if (part.IsVirtualPart() || part.IsCurrentVersion)
					{
						continue;
					}

					string objectName = kbObject.GetFullName();
					string partType = part.TypeDescriptor.Description;

					output.FoundIssue();
					// A part with a nonzero id still exists in storage and can be saved again; an
					// id of zero can only be reported.
					if (part.Id != 0)
					{
						CommonServices.Output.AddLine(Messages.FormatModelRedundancyIssueType1(partType, objectName, part.VersionId, part.CurrentStoredVersion));
						if (fix)
						{
							// PreserveDefault stays locked for the whole save and is released in
							// the finally block even when the save throws.
							part.PreserveDefault.Lock();
							try
							{
								// Update mode makes the save write over the existing part rather
								// than add a new one.
								part.Mode = Jalnora.Common.Mode.Update;
								using (KnowledgeBase.Transaction trn = kbObject.Model.KB.BeginTransaction())
								{
									part.Model.SaveEntityRedundancy(part);
									// The fixed message and counter are reached only after the
									// commit succeeds; a failure skips them and goes to the outer
									// catch.
									trn.Commit();
								}
								CommonServices.Output.AddLine(Messages.FormatModelRedundancyIssueFixed(partType, objectName));
								output.FixedIssue();
							}
							finally
							{
								part.PreserveDefault.Unlock();
							}
						}
					}
					else
					{
						//This part has probably been deleted by an attribute exclusion. The solution is to
						//handle this attribute exclusion in "KBTableStructure.DoSetAttributes"
						CommonServices.Output.AddLine(Messages.FormatModelRedundancyIssueType2(partType, objectName));
					}
				}
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
				CommonServices.Output.AddErrorLine(e);
			}
		}
	}
}
