/*
 * Basic resolver for CaptionExpression; it adds only a GetDependencies method returning null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLBODYCaptionExpressionResolver : HTMLBODYResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
