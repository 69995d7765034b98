/*
 * Implements only GetDependencies, which returns null. Any other members come from
 * SubProcessResourceResolverBase.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskComTrnResolver : SubProcessResourceResolverBase
    {
		#region IResolver

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
