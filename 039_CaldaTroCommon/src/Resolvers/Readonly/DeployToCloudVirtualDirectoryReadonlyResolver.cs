/*
 * The virtual directory is editable only when CloudHelper.UseGXtechnicalCloud returns true;
 * re-evaluated when EnableIntegratedSecurity changes.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
namespace CaldaTro.Common.Resolvers.Readonly
{
	public class DeployToCloudVirtualDirectoryReadonlyResolver : IReadOnlyResolver, IResolver
	{
		public bool IsReadOnly(IPropertyBag properties)
		{
			return !CloudHelper.UseGXtechnicalCloud();
		}
		public string[] GetDependencies()
		{
			return new string[]
			{
				"EnableIntegratedSecurity"
			};
		}
	}
}
