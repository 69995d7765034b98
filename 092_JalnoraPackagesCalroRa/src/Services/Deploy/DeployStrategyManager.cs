using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Deployment;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Packages.CalroRa.Services.Deploy
{
	/// <summary>
	/// Makes the command that deploys an application from its manifest.
	/// </summary>
	public interface IDeployStrategy
	{
		IGxCommand Create(object context, IDeployCommandFactory commandFactory, Manifest manifest);
	}

	/// <summary>
	/// The deploy strategy in use; the package that brings the deploy commands sets it.
	/// </summary>
	public static class DeployStrategyManager
	{
		public static IDeployStrategy Strategy { get; set; }
	}
}
