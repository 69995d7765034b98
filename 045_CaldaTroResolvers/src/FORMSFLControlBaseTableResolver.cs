/*
 * Limits the ControlBaseTable property to the Language designer and to objects whose GxObjClass,
 * its only dependency, is not Table.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLControlBaseTableResolver : FORMSFLResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members
		/// <summary>
		/// Both tests must hold, so in Naming mode the result is false whatever the object class.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// ControlBaseTable not applyable when in the table 
			//and in the Naming designer
			return 0 == TypedCompareFromContext(propertyBag, "UserMode", UserMode.Language) &&
				   0 != TypedCompare(propertyBag, "GxObjClass", GxObjClass.Table);
		}
		#endregion

		#region IResolver Members
		static string[] m_dependencies = new string[] { "GxObjClass" };
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
}
