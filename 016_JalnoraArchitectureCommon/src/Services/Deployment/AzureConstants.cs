/*
 * Groups deployment enumerations: upgrade mode, deployment slot, virtual machine size and
 * deployment status.
 */
namespace Jalnora.Architecture.Common.Services.Deployment
{

	public class AzureConstants
	{
		public enum UpgradeMode { auto, manual }
		public enum DeploymentSlot { production, staging }
		public enum VMSize { ExtraSmall, Small, Medium, Large, ExtraLarge };

		public enum DeploymentStatus { Running, Suspended }
	}
}
