/*
 * Builds a deployment manifest for a C# web application from the files in its web target
 * directory. GetDeployFiles reads rundotnet.config from the packages path, merges an optional copy
 * from the KB folder over it, and walks the web directory applying each folder's extensions,
 * exclusions and inclusions. GetCSharpManifest turns those paths into items relative to the input
 * directory and lists each DLL in its bin folder as a reference by name. The environment overload
 * supplies the target model's web path and startup object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using Jalnora.Architecture.Common.Deployment;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;
using CaldaTro.Common.ModelParts;

namespace CaldaTro.Common.Deployment
{
    public class CSharpManifest
    {
        /// <summary>
        /// Same file name is read from the packages path and, as an override, from the KB location.
        /// </summary>
        private const string CONFIG_FILE = "rundotnet.config";
        internal static string[] DotNetStandard = new string[]{ "VeltaZa.dll", "log4net.dll", "Jayrock-JSON.dll"};
        public static Manifest GetCSharpManifest(KBEnvironment environment)
        {
            GxModel dp = new GxModel(environment.TargetModel);
            string startUp = string.Empty;

            // Without a StartupObject reference the startup name stays empty and the manifest's
            // StartupObject is left untouched.
            KBObjectReference start = environment.TargetModel.GetPropertyValue("StartupObject") as KBObjectReference;
            if (start != null)
                startUp = start.GetFullQualifiedName(environment.DesignModel);

            return GetCSharpManifest(environment.TargetModel, dp.WebTargetFullPath, startUp);
        }

        public static Manifest GetCSharpManifest(KBModel model, string inputDir, string startUp)
        {
            // The input directory must exist; a missing bin subfolder would also fail in
            // Directory.GetFiles.
            if (!Directory.Exists(inputDir))
            {
                throw new DirectoryNotFoundException(inputDir);
            }
            Manifest manifest = new Manifest();
            if (!string.IsNullOrEmpty(startUp))
            {
                manifest.StartupObject = startUp;
            }

            //files
            foreach (string fileName in GetDeployFiles(model))
            {
                // Items are paths relative to inputDir; duplicates, as DeploymentFile judges them,
                // are added once.
                DeploymentFile file = new DeploymentFile(PathHelper.RelativePathTo(inputDir, fileName));
                if(!manifest.Items.Contains(file))
                    manifest.Items.Add(file);
            }
            //references
            string bin = Path.Combine(inputDir, "bin");
            foreach (string reference in Directory.GetFiles(bin, "*.dll"))
            {
                FileInfo info = new FileInfo(reference);
                // The extension is removed by text replacement, e.g. "log4net.dll" becomes
                // "log4net".
                DeploymentFile refer = new DeploymentFile(info.Name.Replace(info.Extension, ""));
                if(!manifest.References.Contains(refer))
                    manifest.References.Add(refer);
            }

            return manifest;
        }

        /// <summary>
        /// Obtener los archivos para hacer el deploy de las aplicaciones web en C#
        /// </summary>
        public static IEnumerable<string> GetDeployFiles(KBModel model)
        {
            // The base config is required and its absence raises FileNotFoundException, while the
            // KB copy below is optional.
            string configPath = Path.Combine(PathHelper.PackagesPath, CONFIG_FILE);
            if (!File.Exists(configPath))
            {
                throw new FileNotFoundException("Config file missing", configPath);
            }
            string webPath = model.GetAs<GxModel>().WebTargetFullPath;

            RunDotNetSerializer rundotnet;
            XmlSerializer serializer = new XmlSerializer(typeof(RunDotNetSerializer));
            using (StreamReader reader = new StreamReader(configPath))
            {
                rundotnet = (RunDotNetSerializer)serializer.Deserialize(reader);
            }
            AddKBExtended(Path.Combine(model.KB.Location, CONFIG_FILE), rundotnet);
            // Root rules come first; First requires a folder named "root" in the merged config and
            // throws if none exists.
            List<string> files = new List<string>();

            //############### Files and Folders relative to root ####################
            GetFolderFiles(webPath, rundotnet.Folders.First(f => f.Name == "root"), files);

            //############### Files and Folders not relative to root ###################
            foreach (string dir in Directory.GetDirectories(webPath, "*.*", SearchOption.AllDirectories))
            {
                // Subfolders are matched by path relative to the web root, e.g. "C:\web\static\js"
                // under "C:\web" becomes "static\js". Every nested level is visited on its own, so
                // excluding a folder does not exclude its subfolders.
                RunDotNetSerializer.SerializerFolder folder = rundotnet.Folders.FirstOrDefault(f => f.Name == dir.Replace(webPath + "\\", ""));
                if (folder != null)
                {
                    if (!folder.ExcludeFolder)
                        GetFolderFiles(dir, folder, files);
                }
                else
                {
                    // A folder with no config entry contributes all of its own files, unfiltered.
                    files.AddRange(Directory.GetFiles(dir, "*.*", SearchOption.TopDirectoryOnly));
                }
            }

            return files;
        }

        #region Auxiliares

        /// <summary>
        /// Obtiene un xml y le aplica cambios en base a otro xml
        /// </summary>
        /// <param name="kbConfigPath">Xml base</param>
        private static void AddKBExtended(string kbConfigPath, RunDotNetSerializer gxSerializedData)
        {
            // Without a KB copy the base configuration is used unchanged.
            if (File.Exists(kbConfigPath))
            {
                RunDotNetSerializer rundotnet;
                XmlSerializer serializer = new XmlSerializer(typeof(RunDotNetSerializer));

                using (StreamReader reader = new StreamReader(kbConfigPath))
                {
                    rundotnet = (RunDotNetSerializer)serializer.Deserialize(reader);
                }
                foreach (var folder in rundotnet.Folders)
                {
                    // Folder names match ignoring case; SingleOrDefault throws if the base config
                    // has two names differing only by case.
                    var gxFolder = gxSerializedData.Folders.SingleOrDefault(f => f.Name.ToLower() == folder.Name.ToLower());
                    if (gxFolder != null)
                    {
                        // The exclude flag is taken from the KB entry, and its new exclusions,
                        // extensions and inclusions are added to the base lists.
                        gxFolder.ExcludeFolder = folder.ExcludeFolder;
                        // Except also drops duplicates within the KB list, so each value is
                        // appended at most once.
                        gxFolder.Exclusions.AddRange(folder.Exclusions.Except(gxFolder.Exclusions).ToList());
                        gxFolder.Extensions.AddRange(folder.Extensions.Except(gxFolder.Extensions).ToList());
                        gxFolder.Inclusions.AddRange(folder.Inclusions.Except(gxFolder.Inclusions).ToList());
                    }
                    else
                    {
                        // KB-only folders are added with their own settings intact.
                        gxSerializedData.Folders.Add(folder);
                    }
                }
            }
        }

        private static void GetFolderFiles(string path, RunDotNetSerializer.SerializerFolder folder, List<string> files)
        {
            foreach (string ext in folder.Extensions)
            {
                // Each extension is a search pattern over this folder only, not its subfolders,
                // and a file matching two patterns is added twice. Exclusions are compared against
                // names relative to path, and inclusions are appended as combined paths without
                // checking that they exist.
                files.AddRange(
                    Directory.GetFiles(path, ext)
                            .Where(file => !folder.Exclusions.Contains(file.Replace(path + "\\", ""))));
            }
            //deberia cargar los archivos incluidos,
            files.AddRange(folder.Inclusions.Select(inc => Path.Combine(path, inc)));
        }

        #endregion
    }
}
