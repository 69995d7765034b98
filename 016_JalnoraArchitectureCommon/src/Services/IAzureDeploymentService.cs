/*
 * Adds to IDeploymentService a deployment to an Azure web role for one environment, reporting
 * success as a bool.
 */
using Jalnora.Architecture.Common.Deployment;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	public interface IAzureDeploymentService : IDeploymentService
	{
		bool DeployToAzureWebRole(KBEnvironment environment, AzureDeployData data);
	}
}
