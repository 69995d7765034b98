/*
 * Runs a business process export as a sequence of commands, either writing metadata straight to
 * the given location or, for a full deploy file, assembling binaries, platform info and metadata
 * in a temporary folder that is zipped to the location and then deleted. Both Export overloads
 * lead into InternalExport. Cancel may be called from another thread and uses the shared lock to
 * set the cancel flag and pass it on to the current command list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Interop.Deploy.Resources;

namespace Jalnora.Aldanix.Interop.Deploy
{
    public class DeployExportManager : IExportManager<DeployExportOptions>
    {
        /// <summary>
        /// Guards m_Command and m_CancelPending between building the command list and Cancel.
        /// </summary>
        private readonly object m_Lock = new object();
        private CompositeCommand m_Command;
        private bool m_CancelPending;

        /// <summary>
        /// Returns true only if the command list succeeded and no cancel arrived; exceptions raised
        /// inside the try block are logged and written to output, and the result is then false.
        /// </summary>
        private bool InternalExport(string location, KBModel targetModel, IEnumerable<BusinessProcessDiagramObject> diagrams, DeployExportOptions options, IOutputTargetPlus output)
        {
            bool result;
            string sectionName;

            if (options.CreateFullDeployFile)
                sectionName = Messages.CreateBusinessProcessesDeployFile;
            else
                sectionName = Messages.ExportBusinessProcesses;
  
            if (output != null)
                output.StartSection(sectionName, sectionName);

            string targetLocation = location;

            try
            {
                // Resetting the flag and replacing the command list under the lock means a Cancel
                // issued before this point is discarded, while one issued after it reaches the new
                // list.
                lock (m_Lock)
                {
                    m_CancelPending = false;
                    m_Command = new CompositeCommand(false);

                    if (options.CreateFullDeployFile)
                    {
                        // A fresh GUID-named temporary folder per run keeps runs apart; the
                        // finally block removes it.
                        targetLocation = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "AldanixDeploy" + Guid.NewGuid());

                        m_Command.AddCommand(new CopyBinariesCommand(options.PlatformDirectory, targetLocation));
                        m_Command.AddCommand(new CreateFileInfoCommand(targetModel, targetLocation));
                    }
                    
                    m_Command.AddCommand(new ExportMetadataCommand(targetModel, targetLocation, options, diagrams, output));

                    // Runtime data is exported only into a full deploy file, and only when at
                    // least one runtime option is chosen.
                    if (options.IncludeRuntimeInfo && options.CreateFullDeployFile)
                    {
                        m_Command.AddCommand(new ExportRuntimeMetadataCommand(targetModel, targetLocation, options, output));
                    }
                }

                // CopyBinariesCommand returns true even when it stops early, so the cancel flag is
                // checked on its own.
                result = m_Command.Do() && !m_CancelPending;
                
                // I have to know if cancel. If not, the I have to create de Zip.
                if (!m_CancelPending)
                {
                    if (result && options.CreateFullDeployFile)
                    {
                        // Zips the whole temporary folder into the file at location.
                        Polar.Zip.ZipArchive.QuickZip(location, targetLocation, "*");

                        if (output != null)
                            CommonServices.Output.AddLine(string.Format(Messages.DeployFileCreateAt, location));
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                ExceptionManager.LogException(ex);

                CommonServices.Output.AddErrorLine(string.Format(Jalnora.Aldanix.Common.Resources.Messages.UnexpectedError));
                CommonServices.Output.AddErrorLine(ex);
            }
            finally
            {
                // In direct export mode targetLocation is the caller's own location, so deletion
                // must stay limited to full deploy runs.
                if (options.CreateFullDeployFile)
                {
                    if (Directory.Exists(targetLocation))
                    {
                        Directory.Delete(targetLocation, true);
                    }
                }
            }

            if (output != null)
                output.EndSection(sectionName, sectionName, result);

            return result;
        }

        public bool Export(string location, KBModel targetModel, DeployExportOptions options, IOutputTargetPlus output)
        {
            if (!targetModel.GetDesignModel().HasEntities(typeof(BusinessProcessDiagramObject).GUID))
            {
                output.AddWarningLine(Messages.NoBusinessProcessInKB);
            }

            return InternalExport(location, targetModel, BusinessProcessDiagramObject.GetAll(targetModel.GetDesignModel()), options, output);
        }

        public bool Export(string location, KBModel targetModel, IEnumerable<BusinessProcessDiagramObject> diagrams, DeployExportOptions options, IOutputTargetPlus output)
        {
            return InternalExport(location, targetModel, diagrams, options, output);
        }

        public void Cancel()
        {
            lock (m_Lock)
            {
                m_CancelPending = true;

                if (m_Command != null)
                    m_Command.Cancel();
            }
        }
    }
}
