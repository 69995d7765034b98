/*
 * Declares no dependencies and adds no default, values or visibility rule of its own.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPSPC_WARNINGS_AS_ERRORSResolver : CSHARPResourceResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
