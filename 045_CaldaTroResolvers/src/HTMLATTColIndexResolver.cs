/*
 * Resolves ColIndex. Its default is "1", and it is applicable only when the context UserMode is
 * SELECT_EXIST. It is shown and required only for matrices, that is, when AttNumDim is "2".
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTColIndexResolver : HTMLATTResourceResolverBase,
		IDefaultResolver,
		IValidResolver,
		IVisibleResolver,
		IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((this.TypedCompare(propertyBag, "AttNumDim", "2") != 0))
				return false;
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// A value that compares equal to null is rejected only when AttNumDim is "2", so a
			// vector or scalar may leave ColIndex empty.
			if ((this.Compare(propertyBag, value, null) == 0)
						&& (this.TypedCompare(propertyBag, "AttNumDim", "2") == 0))
				return false;
			if ((this.Compare(propertyBag, value, null) == 0)
						&& (this.TypedCompare(propertyBag, "AttNumDim", "2") == 0))
				return false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((this.TypedCompareFromContext(propertyBag, "UserMode", GxUserMode.SELECT_EXIST) == 0))
				return true;
			return false;
		}
		/// <summary>
		/// AttNumDim drives both IsVisible and IsValid; the user mode comes from context and is not
		/// listed.
		/// </summary>
		private static string[] m_dependencies = new string[] {"AttNumDim"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}				
	}
}
