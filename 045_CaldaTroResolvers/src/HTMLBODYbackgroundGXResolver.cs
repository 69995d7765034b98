/*
 * Resolver for backgroundGX that decides applicability from the editing mode and from the
 * element's own IsAbstractLayoutControl value, its one declared dependency.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This property have this dependences:
	/// 
	/// 1) applicable property => UserMode == 0 || IsAbstractLayoutControl == false;
	/// 
	/// </summary>
	internal sealed class HTMLBODYbackgroundGXResolver : HTMLBODYResourceResolverBase, 
		IApplyResolver
	{
		private static string[] m_dependencies = { "IsAbstractLayoutControl" };

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// True in UserModes.Design for any element, else only when IsAbstractLayoutControl
			// compares equal to false; the bag is read only outside design mode.
			if (TypedCompareFromContext(propertyBag, "UserMode", UserModes.Design) == 0 ||
				TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
			{
				return true;
			}
			return false;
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
