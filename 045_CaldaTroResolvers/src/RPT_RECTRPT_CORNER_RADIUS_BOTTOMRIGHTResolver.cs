/*
 * Resolver for the bottom-right corner radius part; GetDependencies returns null, so it declares
 * no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class RPT_RECTRPT_CORNER_RADIUS_BOTTOMRIGHTResolver : RPT_RECTResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}


		#endregion
	}
}
