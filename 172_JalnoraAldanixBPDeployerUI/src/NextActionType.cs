/*
 * Lists three kinds of next step: next page, deploy, or finish.
 */
namespace Jalnora.Aldanix.BPDeployer.UI
{
	internal enum NextActionType
	{
		NextPage,
		Deploy, 
		Finish
	}
}
