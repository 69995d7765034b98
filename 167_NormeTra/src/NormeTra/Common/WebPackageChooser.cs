using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.Common.Packages;

namespace NormeTra.Common
{
    /// <summary>
    /// The packages the team server (a web server, no windows) loads: business-layer packages and definitions only.
    /// </summary>
    public class WebPackageChooser : IPackageChooser
    {
        bool IPackageChooser.IsValidPackage(IGxPackage package)
        {
            return package is IGxPackageBL;
        }

        public bool IsValidDefinition(InstalledPackage package)
        {
            return !package.IsUIPackage;
        }
    }

    /// <summary>
    /// The packages the IDE's business layer loads when the server starts it for the IDE (StartIDEBL): every one.
    /// </summary>
    public class IdeWWWPackageChooser : IPackageChooser
    {
        bool IPackageChooser.IsValidPackage(IGxPackage package)
        {
            return true;
        }

        public bool IsValidDefinition(InstalledPackage package)
        {
            return true;
        }
    }
}
