/*
 * Shows the setting on Web Forms only. It applies when idIsSDControl is false and idATTISFORMULA
 * is not true. It has no default and no value list.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTNotifyContextChangeResolver : ATTResourceResolverBase,
														   IVisibleResolver,
														   IApplyResolver
	{
		private static string[] m_dependencies = new string[] {"idIsSDControl", "idATTISFORMULA" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Restricted only to Web Forms
			if (CompareFromContext(propertyBag, "UserMode", "1") != 0 ||
				CompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;

			return true;
		}
		#endregion

		#region IApplyResolver Members
		/// <summary>
		/// The two tests are not symmetric: idIsSDControl must equal false, while idATTISFORMULA
		/// only needs to differ from true.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Apply to idIsSDControl == false and idATTISFORMULA==false
			if (TypedCompare(propertyBag, "idIsSDControl", false) == 0 &&
				TypedCompare(propertyBag, "idATTISFORMULA", true) != 0)
				return true;

			return false;
		}
		#endregion

		#region IDependencies Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
