/*
 * Writes an icon file for every object descriptor and every object-part descriptor from the
 * package manager into an icons folder under DeployPath. Execute subscribes to output, opens a
 * logged section, creates the folders, then runs the object pass and the part pass in turn. The
 * result is false if either pass reports an IO failure or an exception reaches Execute. The
 * section is closed in finally. Each icon is named after its descriptor Id, so equal Ids share one
 * file.
 */
using System;
using Jalnora.MsBuild.Common;
using System.IO;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;

using Jalnora.Architecture.Common.Services;


namespace Elderen.MsBuild.Tasks.IdeWeb
{
    public class InstallTask : JalnoraTask
    {

        /// <summary>
        /// Relative to DeployPath, e.g. DeployPath "C:\out" gives icons in
        /// "C:\out\Resources\Icons".
        /// </summary>
        private string m_iconsRelativePath = @"Resources\Icons";

        public string IconsRelativePath
        {
            get { return m_iconsRelativePath; }
            set { m_iconsRelativePath = value; }
        }

        private string m_outputPath;
        public string DeployPath
        {
            get { return m_outputPath; }
            set { m_outputPath = value; }
        }

        public override bool Execute()
        {
            bool bRes = true;
            try
            {
                OutputSubscribe();
               (CommonServices.Output as IOutputTarget).StartSection("Ide Web Deploy");
                // Must run before the icon passes, because File.Create fails when the target
                // folder is missing.
                EnsureFolders();

                bRes = GenerateKBObjectIcons();

                // The part pass runs even when the object pass failed, and it can only clear bRes,
                // never restore it.
                if (!GenerateKBObjectPartIcons())
                    bRes = false;
            }
            catch (Exception ex)
            {
                (CommonServices.Output as IOutputTarget).AddErrorLine(ex.Message);
                bRes = false;
            }
            finally
            {
                 (CommonServices.Output as IOutputTarget).EndSection("Ide Web Deploy", bRes);
            }
            this.OutputUnsubscribe();
            return bRes;
        }

        private bool GenerateKBObjectIcons()
        {
            bool ok = true;
            // Recomputed here, and must match the folder that EnsureFolders created.
            string path = Path.Combine(DeployPath, IconsRelativePath);

            (CommonServices.Output as IOutputTarget).AddLine("");

            foreach (KBObjectDescriptor objDescriptor in PackageManager.Manager.GetKBObjectDescriptors())
            {
                // An IOException for one descriptor is logged and the loop moves on. Any other
                // exception type escapes to Execute and stops all remaining icons.
                try
                {
                    (CommonServices.Output as IOutputTarget).AddText(String.Format("Object: {0}...", objDescriptor.Name));
                    // File.Create overwrites an existing file, so a rerun replaces the earlier
                    // icons.
                    using (FileStream stream = File.Create(Path.Combine(path, objDescriptor.Id.ToString() + ".ico")))
                        objDescriptor.Icon.Save(stream);
                }
                catch (IOException ex)
                {
                    ok = false;
                    (CommonServices.Output as IOutputTarget).AddErrorLine(ex.Message);
                }

            }

            return ok;
        }

        private bool GenerateKBObjectPartIcons()
        {
            bool ok = true;
            string path = Path.Combine(DeployPath, IconsRelativePath);
            (CommonServices.Output as IOutputTarget).AddLine("");

            foreach (KBObjectPartDescriptor objDescriptor in PackageManager.Manager.GetKBObjectPartDescriptors())
            {
                try
                {
                    (CommonServices.Output as IOutputTarget).AddText(String.Format("Part: {0}...", objDescriptor.Name));
                    using (FileStream stream = File.Create(Path.Combine(path, objDescriptor.Id.ToString() + ".ico")))
                        objDescriptor.Icon.Save(stream);
                }
                catch (IOException ex)
                {
                    ok = false;
                    (CommonServices.Output as IOutputTarget).AddErrorLine(ex.Message);
                }

            }

            return ok;
        }

        private void EnsureFolders()
        {
            // CreateDirectory also creates any missing parent folders, so the icons folder could
            // be made without this first step.
            if (!Directory.Exists(DeployPath))
                Directory.CreateDirectory(DeployPath);

            if (!Directory.Exists(Path.Combine(DeployPath, m_iconsRelativePath)))
                Directory.CreateDirectory(Path.Combine(DeployPath, m_iconsRelativePath));
        }
    }
}
