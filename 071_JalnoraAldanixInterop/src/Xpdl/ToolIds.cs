/*
 * Three fixed tool identifier strings, kept as static readonly fields in an internal static class
 * of the Xpdl namespace.
 */
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Aldanix.Interop.Xpdl
{
    static class ToolIds
    {
        public static readonly string ALDANIX = "GeneXus_Business_Process_Modeler";
        public static readonly string ITP_COMMERCE = "www.itp-commerce.com";
        public static readonly string BIZAGI = "BizAgi_Process_Modeler";
    }
}
