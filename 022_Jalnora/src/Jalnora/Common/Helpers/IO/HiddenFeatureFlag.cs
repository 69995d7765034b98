/*
 * Reports optional features as on or off by whether a marker file exists in
 * PathHelper.StartupPath. Every lookup goes through GetFileFlag, which checks the disk once per
 * file name and caches the answer in a static dictionary for the rest of the process.
 */
using System.IO;
using System.Collections.Generic;

namespace Jalnora.Common.Helpers.IO
{
    public class HiddenFeatureFlag
    {
        /// <summary>
        /// Properties returning Developer are on exactly when developer.xml exists, so that one
        /// file turns on this whole group together.
        /// </summary>
        public static bool MultiTenant { get { return Developer; } }
        public static bool NewSDMetadata { get { return Developer; } }
        public static bool IsImageDependant { get { return Developer; } }
        public static bool CustomBuild { get { return Developer; } }
        /// <summary>
        /// Constant, so no marker file affects it.
        /// </summary>
        public static bool LayoutEditorForWeb { get { return true; } }
        public static bool ShowUnknownTypesInModuleInterface { get { return Developer; } }
        public static bool ShowAbsolutePositionDetails { get { return Developer; } }
        public static bool ShowTreeInLayoutEditor { get { return Developer; } }
        public static bool Win8FileGeneratorRecorder { get { return GetFileFlag("winrtrecorder.xml"); } }
        public static bool AddDefaultClassToActionBarControls { get { return Developer; } }
        public static bool ErrorListRefreshButton { get { return GetFileFlag("error.list"); } }
        public static bool LivePreview { get { return GetFileFlag("livepreview.xml"); } }
        public static bool SetModuleWhenImportingFrom90 { get { return Developer; } }
        private static bool Developer { get { return GetFileFlag("developer.xml"); } }
        public static bool Velrovan { get { return GetFileFlag("velrovan.dat"); } }
        public static bool Cardal { get { return GetFileFlag("cardal.dat"); } }

        /// <summary>
        /// Maps file name to its first existence result; a marker file added or removed later is
        /// not noticed.
        /// </summary>
        private static IDictionary<string, bool> m_FileFlag = new Dictionary<string, bool>();

        public static bool GetFileFlag(string fileName)
        {
            bool tryFlag;
            if (!m_FileFlag.TryGetValue(fileName, out tryFlag))
            {
                // The result reflects StartupPath at first lookup, so changing StartupPath
                // afterwards does not change a cached flag.
                tryFlag = File.Exists(Path.Combine(PathHelper.StartupPath, fileName));
                m_FileFlag[fileName] = tryFlag;
            }
            return tryFlag;
        }
    }
}
