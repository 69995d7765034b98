namespace Jalnora.Gam.Packager.UI
{
    /// <summary>
    /// The packager's fixed values: the names the about box shows (its designer's texts) and the
    /// package file's extension (the zip PackageServices writes).
    /// </summary>
    internal static class Constants
    {
        public const string TOOL_PROD_NAME = "EldeRen Access Manager Deployer";
        public const string GAM_VERSION = "3.0.5";
        public const string GAM_DEPLOY_PACKAGE_FILE_EXTENSION = "zip";
    }
}
