/*
 * Log4net pattern converter that writes PathHelper.UserAppDataPath into whatever text the pattern
 * renders.
 */
using System.IO;
using log4net.Util;

namespace Jalnora.Common.Helpers.IO
{
    public class GXLog4NetFolderConverter : PatternConverter
    {
        protected override void Convert(System.IO.TextWriter writer, object state)
        {
            writer.Write(PathHelper.UserAppDataPath);
        }
    }
}
