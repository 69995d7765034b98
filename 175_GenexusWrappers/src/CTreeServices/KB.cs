/*
 * Exposes a static entry point that hands table export to CSV over to Module1.
 */
using Jalnora.Common.Helpers.Reflection;

namespace CTreeServices 
{
    public class KB
    {
        public static void ExportTablesToCsv()
        {
            Module1.ExportTablesToCsv();
        }
    }
}
