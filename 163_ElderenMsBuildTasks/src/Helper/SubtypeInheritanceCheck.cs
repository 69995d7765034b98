/*
 * A knowledge-base check that looks at the subtype properties of every attribute in each design
 * model and can optionally repair them. Run picks the design models and derives the fix flag from
 * the options. VerifyModel opens read-only saving only when fixing, logs each reported error,
 * counts issues on the supplied output, and saves repaired attributes.
 */
using System;
using Jalnora.Architecture.Common.Helpers.Check;
using Jalnora.Architecture.Common.Package;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers.Errors;
using Jalnora.Architecture.Common.Services;

namespace Elderen.MsBuild.Tasks.Helper
{
    class SubtypeInheritanceCheck : IKnowledgeBaseCheck
    {
        #region IKnowledgeBaseCheck Members

        public string Name
        {
            get { return Resources.Messages.CheckSubtypeInheritance ; }
        }

        public void Run(KnowledgeBase kb, KBCheckOptions options, IOutput output)
        {
            foreach (KBModel model in kb.Models)
            {
                // A model that is its own design model is a design model; other models are
                // skipped.
                if (model == model.GetDesignModel())
                {
                    // Fix mode is on when the Fix bit is set in the options flags.
                    VerifyModel(model, (options & KBCheckOptions.Fix) != 0, output);
                }
            }
        }
 
        #endregion

        private static void VerifyModel(KBModel model, bool fix, IOutput output)
        {
            // Saving in a read-only model is allowed only while fixing. The finally block always
            // resets it to false, whatever the value was before.
            model.AllowSaveInReadOnly = fix;
            try
            {
                foreach (CaldaTro.Common.Objects.Attribute attribute in CaldaTro.Common.Objects.Attribute.GetAll(model))
                {
                    int count = 0;
                    // In fix mode the same call does the repair; each string it yields is one
                    // error, echoed to the common output rather than to the output parameter.
                    foreach (string error in attribute.CheckSubtypeProperties(fix))
                    {
                        count++;
                        CommonServices.Output.AddLine(error);
                    }
                    // An attribute with any number of errors counts as a single issue, and as a
                    // single fix when saved.
                    if (count > 0)
                    {
                        if (output != null)
                        {
                            output.FoundIssue();
                        }
                        if (fix)
                        {
                            attribute.Save(new KBObjectSavePreferences() { AllowSaveInNoDesign = true });
                            if (output != null)
                            {
                                output.FixedIssue();
                            }
                        }
                    }
                }
            }
            finally
            {
                model.AllowSaveInReadOnly = false;
            }
        }
    }
}
