/*
 * In environment and version models, sets USE_ANNOTATIONS to "No" for environments whose generator
 * equals DotNetGenerator. This applies only when DEPLOY_CLOUD is "Yes" and USE_ANNOTATIONS is
 * still at its default. Each changed model is saved once.
 */
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;

namespace Jalnora.Packages.CalroRa.Conversion
{
    internal class EnvironmentPropertyUseAnnotation : IConversion
    {
        public const string ID = "ENVIRONMENT_PROPERTY_USEANNOTATION_WITH_DEPLOY2CLOUD";

        private const int DotNetGenerator = 12;
        
        public string Id
        {
            get { return ID; }
        }

        public string Message
        {
            get { return null; }
        }

        public bool Execute(KnowledgeBase kb)
        {
            // Both environment and version models are visited, unlike the steps limited to design
            // or default models.
            foreach (var model in kb.Models.Where(mdl => mdl.Type == Jalnora.Udm.Framework.ModelType.Environment || mdl.Type == Jalnora.Udm.Framework.ModelType.Version))
            {
                bool updated = false;
                foreach (var netEnvironment in model.GetAs<GxModel>().Environments.Where(e => e.Generator == DotNetGenerator))
                {
                    // A USE_ANNOTATIONS value that was set explicitly is left unchanged.
                    if (netEnvironment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes" && netEnvironment.Properties.IsPropertyDefault("USE_ANNOTATIONS"))
                    {
                        netEnvironment.Properties.SetPropertyValue("USE_ANNOTATIONS", "No");
                        updated = true;
                    }
                }
                if (updated)
                {
                    model.Save();
                }
            }
            // Returns true without catching anything, so an exception reaches the caller.
            return true;
        }

        public bool IsNeededFrom90
        {
            get
            {
                return false;
            }
        }
    }
}
