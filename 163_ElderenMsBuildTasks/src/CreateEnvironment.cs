/*
 * Adds a new environment model, named by Name, to the task's knowledge base from a template file
 * in the templates folder. The template must describe exactly one model. After the model is added,
 * it is parented to the design model and set to view mode. Each MsBuild-type environment of the
 * design model copies its generator and serialized properties into the environment of the same
 * category in the new model. The result stays false unless the model is saved without an
 * exception.
 */
using System;
using Microsoft.Build.Utilities;
using Microsoft.Build.Framework;
using System.IO;
using Jalnora.Architecture.Common.Services;
using Elderen.MsBuild.Tasks.Resources;
using Jalnora.Architecture.Common.Templates.Definition;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Common.Templates.Session;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.ModelParts;
using Jalnora.Architecture.BL.Management;
using Jalnora.Architecture.BL.Packaging.Merging;
using Jalnora.MsBuild.Common;

namespace Elderen.MsBuild.Tasks
{
	public class CreateEnvironment : JalnoraTask
	{
		#region Public Properties

		[Required]
		public string Name { get; set; }
		[Required]
		public string Template { get; set; }

		#endregion

		#region Public Methods

		public override bool Execute()
		{
			bool result = false;
			OutputSubscribe();
			try
			{
				CommonServices.Output.StartSection("Create Environment", Messages.CreateEnvironment);
				// Template is marked required, but a null value is still reported here as a
				// missing parameter rather than an exception.
				if (Template != null)
				{
					string templateFile = Path.Combine(PathHelper.TemplatesPath, Template);
					KbTemplate template = XmlSerializer<KbTemplate>.Deserialize(templateFile);
                    // The template is pointed at the open knowledge base's location before the
                    // model is added from it.
                    template.Path = this.KB.Location;
                    if (template.Models.Length != 1)
                    {
                        CommonServices.Output.AddErrorLine("More than one Environment found in template");
                    }
                    else
                    {
                        // The count check above allows exactly one model, and the break below ends
                        // the loop after it.
                        foreach (ModelTemplate modeltemplate in template.Models)
                        {
                            modeltemplate.Name = this.Name;
                            KB.AddModel(modeltemplate, template);

                            // The model is fetched again by name so the settings below apply to
                            // the instance the knowledge base now holds.
                            KBModel envmodel = KB.GetModel(this.Name);
                            envmodel.ParentModel = KB.DesignModel;

                            envmodel.Mode = Jalnora.Common.Mode.View;
                            CaldaTro.Common.ModelParts.EnvironmentsPart parts = KB.DesignModel.Environment.TargetModel.Parts[typeof(CaldaTro.Common.ModelParts.EnvironmentsPart).GUID] as EnvironmentsPart;
                            CaldaTro.Common.ModelParts.EnvironmentsPart envparts = envmodel.Parts[typeof(CaldaTro.Common.ModelParts.EnvironmentsPart).GUID] as EnvironmentsPart;

                            foreach (CaldaTro.Common.Entities.GxEnvironment env in parts.Environments)
                            {
                                if (env.UIType == CaldaTro.Common.Entities.UIType.MsBuild)
                                {
                                    // Design environments with no matching category in the new
                                    // model are skipped silently.
                                    CaldaTro.Common.Entities.GxEnvironment envEvg = envparts.GetEnvironment(env.EnvironmentCategory.Id);
                                    if (envEvg != null)
                                    {
                                        envEvg.Generator = env.Generator;
                                        // Properties are copied through XML serialization, not by
                                        // sharing the design environment's property object.
                                        string envXml = env.Properties.SerializeToXml();
                                        envEvg.Properties.DeserializeFromXml(envXml);
                                    }
                                }

                            }

                            envmodel.Save();
                            break;
                        }
                        // A template with more than one model logs an error and still leaves the
                        // result false.
                        result = true;
                    }
                }
				else
				{
					CommonServices.Output.AddErrorLine(Messages.MissingRequiredParameterTemplate);
				}
			}
			catch (Exception ex)
			{
				CommonServices.Output.AddErrorLine(ex.Message);
			}
			finally
			{
				CommonServices.Output.EndSection("Create Environment", Messages.CreateEnvironment, result);
				OutputUnsubscribe();
			}
			return result;
		}
		#endregion

	}
}
