/*
 * Sets the Theme property of each design model to the theme object found by name. This happens
 * only where that theme exists and the model's Theme is still at its default value. Any exception
 * stops the remaining models and makes the step return false after a trace error.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.IO;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Common.Tracing;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Packages.CalroRa.Conversion
{
    internal class ChangeEv3DefaultTheme : IConversion
    {
        public string Id
        {
            get { return "ChangeEv3DefaultTheme"; }
        }

        public string Message
        {
            get { return Resources.Messages.ChangeEv3DefaultTheme; }
        }

        public bool Execute(KnowledgeBase kb)
        {
            bool result = true;
            try
            {
                // Loops over a copy of kb.Models taken up front, so model saves inside the loop do
                // not run against the live collection.
                List<KBModel> models = new List<KBModel>(kb.Models);
                foreach (KBModel model in models)
                {
                    if (model == model.GetDesignModel())
                    {
                        KBObject ev3Theme = Theme.Get(model, "EldeRenXEv2");
                        if (ev3Theme != null)
                        {
                            // A Theme value the user has already set is left alone. Only a default
                            // value is replaced.
                            if (model.IsPropertyDefault("Theme"))                            
                            {
                                model.SetPropertyValue("Theme", new ThemeWebReference(ev3Theme));
                                // Each changed model is saved at once, before the next model is
                                // examined.
                                model.Save();
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                result = false;
                TraceManager.Error("Could not run conversion: " + Id, e);
            }

            return result;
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
