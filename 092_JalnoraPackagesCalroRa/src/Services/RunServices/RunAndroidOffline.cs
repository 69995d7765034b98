/*
 * Inherits all RunJavaWin behaviour; the constructor only passes the environment through.
 */
using CaldaTro.Common.Entities;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    public class RunAndroidOffline : RunJavaWin
    {
        public RunAndroidOffline(GxEnvironment environment)
            : base(environment)
        {
        }
    }
}
