/*
 * Turns MSBuild task parameters into named properties on one ApplicationHelpGeneratorOptions
 * object, then passes that object to the help generator service when Execute runs. Every setter
 * writes straight into the shared Options instance, which is created on first use from KB, so
 * MSBuild must assign the parameters before Execute. Execute wraps generation in an output
 * section, reports exceptions as error lines with a false result, and clears Options in its
 * finally block. Clearing it means any later setter call starts from a freshly built options
 * object, not from the previous run's values.
 */
using System;

using Microsoft.Build.Utilities;
using Microsoft.Build.Framework;

using Jalnora.MsBuild.Common;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Services;

using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
    public class HelpGenerator : JalnoraTask
    {
        /// <summary>
        /// Backing field for Options; it stays null until the first setter or Execute reads
        /// Options, and Execute sets it back to null.
        /// </summary>
        ApplicationHelpGeneratorOptions m_Options;
        /// <summary>
        /// The getter builds the options from KB only when the field is null, so all setters in one
        /// run share the same instance.
        /// </summary>
        private ApplicationHelpGeneratorOptions Options
        {
            get
            {
                if (m_Options == null)
                {
                    m_Options = new ApplicationHelpGeneratorOptions(KB);
                }
                return m_Options;
            }
            set
            {
                m_Options = value;
            }
        }

        public string OutputType
        {
            set
            {
                // Only "chm" in any letter case selects CHM; null, empty or any other text such as
                // "pdf" selects HTML.
                if (!string.IsNullOrEmpty(value) && value.ToLower() == "chm")
                {
                    Options.SetPropertyValue("HelpGeneratorType", "HelpGeneratorTypeCHM");
                }
                else
                {
                    Options.SetPropertyValue("HelpGeneratorType", "HelpGeneratorTypeHtml");
                }
            }
        }

        public string Language
        {
            set
            {
                Options.SetPropertyValue("BatchLanguageReference", value);
            }
        }

        public string ObjectGeneration
        {
            set
            {
                // Values other than "All" or "Modified" (case-insensitive), and null or empty,
                // leave the property as it was.
                if (!string.IsNullOrEmpty(value))
                {
                    if (string.Compare(value, "All", true) == 0)
                    {
                        Options.SetPropertyValue("HelpGeneratorObjectsOptions", "idHGObjOpt_AllObjects");
                    }
                    else if (string.Compare(value, "Modified", true) == 0)
                    {
                        Options.SetPropertyValue("HelpGeneratorObjectsOptions", "idHGObjOpt_UpdObjects");
                    }
                }
            }
        }

        public bool IncludeTitle
        {
            set
            {
                Options.SetPropertyValue("HelpHtmlPageIncludeTitle", value);
            }
        }

        public string CSS
        {
            set
            {
                // An empty value is ignored, so the existing stylesheet setting is kept.
                if (!string.IsNullOrEmpty(value))
                {
                    Options.SetPropertyValue("HelpHtmlPageCss", value);
                }
            }
        }

        public string SeeAlsoTitle
        {
            set
            {
                // An empty value keeps the current see-also text.
                if (!string.IsNullOrEmpty(value))
                {
                    Options.SetPropertyValue("HelpHtmlPageSeeAlsoText", value);
                }
            }
        }

        public string SeeAlsoFormat
        {
            set
            {
                // Only "Table" or "List" (case-insensitive) change the format; other text is
                // ignored.
                if (!string.IsNullOrEmpty(value))
                {
                    if (string.Compare(value, "Table", true) == 0)
                    {
                        Options.SetPropertyValue("HelpHtmlPageSeeAlsoFormat", "idHLPSeeAlsoFormatTable");
                    }
                    else if (string.Compare(value, "List", true) == 0)
                    {
                        Options.SetPropertyValue("HelpHtmlPageSeeAlsoFormat", "idHLPSeeAlsoFormatList");
                    }
                }
            }
        }

        public int SeeAlsoColumns
        {
            set
            {
                // Only 1 to 6 are accepted; 0, negatives or 7 are silently ignored and the
                // previous column count stays.
                if (value > 0 && value <= 6)
                {
                    Options.SetPropertyValue("HelpHtmlPageSeeAlsoTableColumns", value);
                }
            }
        }

        public bool VarRef
        {
            set
            {
                Options.SetPropertyValue("HelpHtmlPageIncludeVarRef", value);
            }
        }

        public bool AttRef
        {
            set
            {
                Options.SetPropertyValue("HelpHtmlPageIncludeAttRef", value);
            }
        }

        public bool ObjRef
        {
            set
            {
                Options.SetPropertyValue("HelpHtmlPageIncludeObjRef", value);
            }
        }

        public string CHMCompilerPath
        {
            set
            {
                // A non-empty path is wrapped in ExeFileType, while null or empty clears the
                // compiler setting to null.
                if (!string.IsNullOrEmpty(value))
                {
                    Options.SetPropertyValue("HelpGeneratorCHMCompiler",new ExeFileType(value));
                }
                else
                {
                    Options.SetPropertyValue("HelpGeneratorCHMCompiler",null);
                }
            }
        }

        public string CHMFullTextSearch
        {
            set
            {
                // Passed through as the raw string, including null or empty, with no conversion.
                Options.SetPropertyValue("ChmIncludeFullTextSearch", value);
            }
        }

        public string CHMMainPagePath
        {
            set
            {
                Options.SetPropertyValue("ChmCustomMainPage", value);
            }
        }

        public string CHMCustomContentPath
        {
            set
            {
                Options.SetPropertyValue("ChmCustomContent", value);
            }
        }   
        
        public string CHMCustomIndexPath
        {
            set
            {
                Options.SetPropertyValue("ChmCustomIndex", value);
            }
        }

        public override bool Execute()
        {
            bool result = true;
            // With KB null nothing runs and the task reports success, since result starts as true.
            if (KB != null)
            {
                OutputSubscribe();
                try
                {
                    // The same section name and message are passed to EndSection in the finally
                    // block, so the section is closed even when generation throws.
                    CommonServices.Output.StartSection("Application Help Generation", Messages.HelpGeneration);

                    IHelpGeneratorService generator = Jalnora.Architecture.BL.Framework.Services.BLServices.HelpGenerator;
                    // A missing service is reported as an error and makes the task fail rather
                    // than throw.
                    if (generator == null)
                    {
                        result = false;
                        CommonServices.Output.AddErrorLine(Messages.HelpGenerationNoService );
                    }
                    else
                    {
                        result = generator.Generate(Options);
                    }
                }
                catch (Exception ex)
                {
                    CommonServices.Output.AddErrorLine(ex.Message);
                    result = false;
                }
                finally
                {
                    // Dropping the options here makes later property sets build a new options
                    // object from KB.
                    Options = null;
                    CommonServices.Output.EndSection("Application Help Generation", Messages.HelpGeneration,result );
                    OutputUnsubscribe();
                }
            }
            return result;
        }
    }
}
