/*
 * Decides whether the password flag is offered. Only text controls (ControlType 2) that are not
 * user controls and whose AttType is outside the listed codes see it. It applies unless
 * idATTISFORMULA is true.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTIsPasswordResolver : ATTResourceResolverBase,
												  IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "idATTISFORMULA", "ControlType", "AttType", "IsUserControl"};

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Restricted only to Text Control
			if (TypedCompare(propertyBag, "ControlType", 2) != 0)
				return false;

			if (TypedCompare(propertyBag, "AttType", 7) == 0 || //blob
				TypedCompare(propertyBag, "AttType", 93) == 0 || //Audio
				TypedCompare(propertyBag, "AttType", 92) == 0 || //image
				TypedCompare(propertyBag, "AttType", 14) == 0 || //Video
				TypedCompare(propertyBag, "AttType", 45) == 0) //File
				return false;

			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;

			return true;
		}
		#endregion

		#region IApplyResolver Members
		/// <summary>
		/// The test uses != against true, so false, or any value not equal to true, counts as
		/// applicable.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// IsPassword only apply for Attributes or SDT Member
			if (TypedCompare(propertyBag, "idATTISFORMULA", true) != 0)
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
