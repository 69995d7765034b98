/*
 * Task resolver that defaults its property to a boxed integer 1. Its visibility is gated on
 * PWFTaskDimDiscriminant, checked against "0", which is the value listed as Fixed in
 * TaskPWFTaskDimDiscriminantResolver.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskCntResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;
			return true;
		}
		#endregion
		#region IVisibleResolver Members
		/// <summary>
		/// These are the two property names IsVisible reads, and GetDependencies returns them.
		/// </summary>
		private static string[] m_dependencies = new string[]{ "PWFTaskDimDiscriminant", "PWFTaskDim" };
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any nonzero TypedCompare result against "0" hides the property at once.
			if (
			TypedCompare(propertyBag, "PWFTaskDimDiscriminant", "0") != 0)
			{
				return false;
			}
			return TypedCompare(propertyBag, "PWFTaskDim", "1") != 0
			&& false;
		}
		#endregion
		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
