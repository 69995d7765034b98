/*
 * Chooses a boolean default from PWFTaskType, which is its one dependency. A type that compares
 * equal to "N" yields false with a return of true. Every other type sets true but returns false.
 */
using CaldaTro.Common;
using Jalnora.Common.Locators;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskVisibleResolver : TaskResourceResolverBase, IDefaultResolver 
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "PWFTaskType", "N") == 0)
			{
				value = false;
				return true;
			}
			
			// The value is still set to true here, because an out parameter must be assigned on
			// every path. The method returns false on this branch, unlike the "N" branch.
			value = true;
			return false;
		}
		#endregion

		static private string[] m_dependencies = new string[] { "PWFTaskType" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
