/*
 * Locates the template folder (the folder of the assembly holding this class) and the EditorSkins
 * folder beneath it.
 */
using System.IO;
using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
    public class PathHelper
    {
        public string TemplatePath
        {
            get
            {
                return Path.GetDirectoryName(this.GetType().Assembly.Location);
            }
        }

        public string SkinsPath
        {
            get
            {
                return Path.Combine(TemplatePath, "EditorSkins");
            }
        }
    }
}
