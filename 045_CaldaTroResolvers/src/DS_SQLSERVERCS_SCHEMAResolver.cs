/*
 * Hides this property whenever MAIN_DS compares equal to false and shows it otherwise. MAIN_DS is
 * therefore the only dependency reported, and there is no default, validation or value list.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERCS_SCHEMAResolver : DS_SQLSERVERResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[1]{"MAIN_DS"};
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "MAIN_DS", false) == 0)
				return false;
			return true;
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
