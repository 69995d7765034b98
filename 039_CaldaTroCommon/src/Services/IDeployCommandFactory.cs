namespace CaldaTro.Common.Services
{
	/// <summary>
	/// Supplies the commands of a deployment to the deploy service's strategy. The IDE registers
	/// one with IDeployService.SetCommandFactory; the tree defines no members for it yet, since
	/// the strategy that calls it is not part of the source.
	/// </summary>
	public interface IDeployCommandFactory
	{
	}
}
