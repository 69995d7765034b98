/*
 * Governs the ColIndex property. It defaults to the string "1" and is shown only when AttNumDim is
 * "2", which the AttNumDim table names Matrix. In that case its value must not be null, and the
 * property applies only when the context's UserMode is 1.
 */
using System.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed class FORMSFCColIndexResolver : FORMSFCResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver
	{
		#region Resolver members

		// Implements IDefaultResolver.GetDefaultValue
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// default(1)
				value = "1";
			// The default is the string "1", not an int.
			return true;
		}

		// Implements IVisibleResolver.IsVisible
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// visible(AttNumDim=2(B2))
			if (this.TypedCompare(propertyBag, "AttNumDim", "2") != 0) // [0;2] != 2
			{
				// Example: AttNumDim "0" or "1" hides the property; only "2" shows it.
				return false;
			}
			return true;
		}

		// Implements IValidResolver.IsValid
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// valid((value=null)-![AttNumDim=2(B2):(ielo):true]|
			//		 (value=null)-![AttNumDim=2(B2):(ielo):true])
			if ((this.Compare(propertyBag, value, null) == 0) && (this.TypedCompare(propertyBag, "AttNumDim", "2") == 0)) // [0;2] == 2
			{
				// A null value is invalid only for a matrix; with AttNumDim "0" or "1" a null
				// value is accepted.
				return false;
			}
			if ((this.Compare(propertyBag, value, null) == 0) && (this.TypedCompare(propertyBag, "AttNumDim", "2") == 0)) // [0;2] == 2
			{
				return false;
			}
			return true;
		}

		// Implements IApplyResolver.IsApplicable
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// applicable((UserMode=develop(G1);null))
			if (this.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0) // [0;2] == 1
			{
				// Of UserMode's range 0 to 2, only 1 makes the property applicable.
				return true;
			}
			return false;
		}

		#endregion

		#region Resolver contract

		/// <summary>
		/// AttNumDim is the only dependency, and both IsVisible and IsValid read it.
		/// </summary>
		static string[] m_dependencies = new string[]
			{
				"AttNumDim",
			};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}
}
