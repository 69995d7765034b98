/*
 * Shows the Java interpreter path only while JAVASCRIPT_DEBUG_MODE is "Yes", the model's
 * environment generator is not 12, and JAVA_EXE_PATH is unset or has an empty location. Any other
 * debug-mode value hides it.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class JavaInterpreterPathVisibleResolver : IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (properties.GetPropertyValue<string>("JAVASCRIPT_DEBUG_MODE") == "Yes")
            {
                // Without a KBModel in the bag the generator test is skipped, and only the exe
                // path decides.
                KBModel model = properties.GetPropertyValue("Model") as KBModel;
                if (model != null)
                {
                    GxModel gxModel = model.GetAs<GxModel>();
                    if (gxModel != null && gxModel.Environment.Generator == 12)
                        return false;
                }

                ExeFileType exe = properties.GetPropertyValue<ExeFileType>("JAVA_EXE_PATH");
                return exe == null || exe.Location == string.Empty;
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return new string[] { "JAVASCRIPT_DEBUG_MODE" };
        }
    }
}
