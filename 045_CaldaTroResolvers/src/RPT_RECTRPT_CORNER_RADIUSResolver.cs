/*
 * Resolver for the composite corner radius; its only member declares the four per-corner
 * properties as its dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class RPT_RECTRPT_CORNER_RADIUSResolver : RPT_RECTResourceResolverBase
	{
		/// <summary>
		/// The same four keys the loader defines right after RPT_CORNER_RADIUS.
		/// </summary>
		private static string[] m_dependencies = { "RPT_CORNER_RADIUS_TOPLEFT", "RPT_CORNER_RADIUS_TOPRIGHT", "RPT_CORNER_RADIUS_BOTTOMLEFT", "RPT_CORNER_RADIUS_BOTTOMRIGHT" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}


		#endregion
	}
}
