/*
 * Task resolver that hides its property whenever TypedCompare of PWFTaskDimDiscriminant against
 * "1" returns nonzero. It lists the two properties it reads as dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskCntDataResolver : TaskResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members
		/// <summary>
		/// These are the two properties IsVisible reads, exposed through GetDependencies.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskDimDiscriminant", "PWFTaskDim" };
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "PWFTaskDimDiscriminant", "1") != 0)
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
