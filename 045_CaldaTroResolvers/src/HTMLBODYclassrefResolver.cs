/*
 * Basic resolver for classref; it adds only a GetDependencies method returning null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLBODYclassrefResolver : HTMLBODYResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
