/*
 * Conversion step that, for every GX-type model in the knowledge base, sets IIS_VERSION to the
 * IIS6 value on each .NET-generator environment where that property is still at its default. A
 * model is saved only when at least one of its environments changed. Any exception is logged and
 * written to the output, and Execute then returns false.
 */
using System;
using System.Collections.Generic;

using Jalnora.Packages.CalroRa.Resources;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Entities;



namespace Jalnora.Packages.CalroRa.Conversion
{
	internal class VersionPropertyIISVersionDefaultUpdate : IConversion
	{
		#region IConversion Members
		public string Id
		{
			get { return "VERSION_PROPERTY_IISVERSION"; }
		}

		public string Message
		{
			get { return Messages.ProcessingVersionIISVersion; }
		}

		public bool Execute(KnowledgeBase kb)
		{
			bool result = true;
			try
			{
                List<KBModel> l_models = new List<KBModel>(kb.Models);
                foreach (KBModel model in l_models)
                {
                    if (model.Type == Jalnora.Udm.Framework.ModelType.GX)
                    {
                        // Tracks whether any environment of this model was updated, so a single
                        // Save covers all of them and untouched models are not saved.
                        bool changed = false;
                        GxModel gxModel = model.GetAs<GxModel>();
                        foreach (GxEnvironment env in gxModel.Environments)
                        {
                            if (env.GeneratorType == GeneratorType.NET &&
                                env.Properties.IsPropertyDefault("IIS_VERSION"))
                            {
                                // Environments that already hold an explicit IIS_VERSION value
                                // keep it.
                                env.Properties.SetPropertyValue("IIS_VERSION", "idIIS_VERSION_IIS6");
                                changed = true;
                            }
                        }
                        if (changed)
                        {
                            model.Save();
                        }
                    }
                }
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
				CommonServices.Output.AddErrorLine(ex);
				result = false;
			}
			return result;
		}

		public bool IsNeededFrom90
		{
			get { return true; }
		}

		#endregion
	}
}
