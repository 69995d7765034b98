/*
 * Imports a CSS file into a named theme object of the knowledge base's design model. Missing
 * inputs end the task at once, before any output is subscribed. A missing file, an unknown object,
 * or an object that is not a theme is thrown as an exception, caught, and written as an error
 * line, so every failure goes through one path that also closes the section.
 */
using System;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

using System.IO;
using Jalnora.Common.Helpers.Errors ;
using Jalnora.Architecture.Common.Objects ;
using Jalnora.Architecture.Common.Services ;
using Jalnora.MsBuild.Common ;

namespace Elderen.MsBuild.Tasks
{
    public class ImportCSSOnTheme : JalnoraTask
    {
        [Required]
        public string ObjectName { get; set; }

        [Required]
        public string CSSFilePath { get; set; }

        #region Run the task
        public override bool Execute()
        {
            bool success = true;
            // With no KB, no check is made and the task returns true.
            if (KB != null)
            {
                // These early returns skip both the section and the subscription, so the failure
                // leaves no message.
                if (this.ObjectName == null)
                {
                    return false;
                }
                // Unlike ObjectName, an empty path is refused here as well as a null one.
                if (String.IsNullOrEmpty(this.CSSFilePath))
                {
                    return false;
                }
                OutputSubscribe();
                try
                {
                    CommonServices.Output.StartSection(
                        "Import CSS Task",
                        Resources.Messages.ImportCSS);
                    // The file is checked before the object lookup, so a bad path is reported even
                    // when the object name is also wrong.
                    if (!File.Exists(this.CSSFilePath))
                    {
                        throw new FileNotFoundException(Resources.Messages.FormatFileNotFound(this.CSSFilePath), CSSFilePath);
                    }
                    KBObject kbObject  = ObjectHelper.Get(KB.DesignModel, this.ObjectName);
                    if (kbObject == null)
                    {
                        throw new ArgumentOutOfRangeException("ObjectName", Resources.Messages.FormatSomethingNotFound(this.ObjectName));
                    }
                    else
                    {
                        // Any object that is not a Theme is refused with its own message.
                        CaldaTro.Common.Objects.Theme theme = kbObject as CaldaTro.Common.Objects.Theme;
                        if (theme == null)
                        {
                            throw new ArgumentOutOfRangeException("ObjectName", Resources.Messages.FormatNotATheme(this.ObjectName));
                        }
                        theme.ImportCss(CSSFilePath);
                    }
                }
                catch (Exception e)
                {
                    CommonServices.Output.AddErrorLine(e.Message);
                    success = false;
                }
                finally
                {
                    CommonServices.Output.EndSection(
                    "Import CSS Task",
                    Resources.Messages.ImportCSS,
                       success);
                    OutputUnsubscribe();
                }
            }
            return success;
        }
        #endregion
    }
}
