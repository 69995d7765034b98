/*
 * Gives the CaptionExpression property the fixed default text Text Block, whatever the bag holds,
 * and declares no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	internal sealed class HTMLSPANCaptionExpressionResolver : HTMLSPANResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Text Block";
			return true;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
