/*
 * Defaults the enabled property to true and makes it apply when the control is flagged
 * idIsSDControl or the context UserMode is Take.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common;

	internal sealed class HTMLSPANenabledResolver : HTMLSPANResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		static string[] m_dependencies = { "idIsSDControl" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// idIsSDControl is read from the bag rather than the context, which is why it is the
			// declared dependency; either condition alone is enough.
			if ((this.TypedCompare(propertyBag, "idIsSDControl", true) == 0) || (this.TypedCompareFromContext(propertyBag, "UserMode", GxUserModes.Take) == 0))
				return true;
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
