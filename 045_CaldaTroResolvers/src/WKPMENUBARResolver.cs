using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Adds no choices, default or visibility rule, and GetDependencies returns null.
	/// </summary>
	internal sealed class WKPMENUBARResolver : WKPResourceResolverBase
	{
		#region IDependenciesResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
