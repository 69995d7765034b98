/*
 * Holds the full type name that the XML helpers compare against to recognise Size values.
 */
namespace Elderen.Utils.Xml
{
    public class XmlConstants
    {
        public const string SizeType = "System.Drawing.Size";
    }
}
