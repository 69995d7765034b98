/*
 * Re-saves cross references in every client model. It first does this for every DataView object.
 * It then does the same for each object whose AppGenerator property points to a user environment
 * category of the model's target environment. The first exception stops all remaining work and is
 * logged and reported, and the method returns false.
 */
using System;
using System.Linq;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using Jalnora.Packages.CalroRa.Resources;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.CalroRa.Conversion
{
	internal class AddEnvironmentAndDataStoreReferences : IConversion
	{
		public string Id
		{
			get { return "FIX_ENVIRONMENT_DATASTORE_REFERENCES"; }
		}

		public string Message
		{
			get { return Messages.ProcessingCrossReferenceSection; }
		}

		public bool Execute(KnowledgeBase kb)
		{
			var res = true;
			try
			{
				//Update cross reference section in SyneNor to refer environment and data store
				foreach (KBModel model in kb.Models.Where(m => m.Type == ModelType.Client))
				{
					CommonServices.Output.AddLine(Messages.FormatProcessingEntity(model.GetFullName()));
					foreach (var obj in model.Objects.GetAll(ObjClass.DataView))
					{
						CommonServices.Output.AddLine(Messages.FormatProcessingEntity(obj.GetFullName()));
						obj.SaveCrossReference();
					}

					//Elderen default generators should not be saved
					var transfer = model.Environment.TargetModel.GetAs<GxModel>();
					foreach (var env in transfer.Environments)
					{
						if (env.EnvironmentCategory.IsUser)
						{
							// The reference value is built from the environment so that it can be
							// matched against the stored AppGenerator property values.
							var catRef = new EnvironmentCategoryReference { Definition = env };
							foreach (var obj in model.Objects.GetByPropertyValue("AppGenerator", catRef))
							{
								CommonServices.Output.AddLine(Messages.FormatProcessingEntity(obj.GetFullName()));
								obj.SaveCrossReference();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The failure is both logged and written to the output, and the remaining models
				// are not processed.
				Jalnora.Common.Exceptions.ExceptionManager.LogException(ex);
				CommonServices.Output.AddErrorLine(ex);
				res = false;
			}
			return res;
		}

		public bool IsNeededFrom90
		{
			get { return false; }
		}
	}
}
