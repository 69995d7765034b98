/*
 * A build command factory whose only change is to make reorganization use WebReorganizeCommand, so
 * the user confirms by console input.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Commands;
using Jalnora.Common.Framework.Commands;

namespace Elderen.MsBuild.Tasks
{
    internal class WebBuildCommandFactory : BuildCommandFactory
    {
        protected override IGxCommand GetReorganizeCommand(DevelopmentWorkingSet modelSet, BuildOptions options)
        {
            return new WebReorganizeCommand(modelSet, options);
        }
    }
}
