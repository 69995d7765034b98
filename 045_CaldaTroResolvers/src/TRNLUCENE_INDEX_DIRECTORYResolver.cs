/*
 * Resolves the Lucene index directory property, defaulting to "LuceneIndex". It is hidden when the
 * context's idISBUSINESSCOMPONENT compares equal to "0". It applies only when SEARCHABLE is "1"
 * and SEARCH_ENGINE is SEARCH_ENGINE_LUCENE, and those two are its declared dependencies.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNLUCENE_INDEX_DIRECTORYResolver: TRNResourceResolverBase, IDefaultResolver, IApplyResolver, IVisibleResolver
	{
		#region Methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "LuceneIndex";
			return true;
		}
	
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// idISBUSINESSCOMPONENT is read from the context through CompareFromContext and is not
			// among m_dependencies.
			if (0 == CompareFromContext(propertyBag, "idISBUSINESSCOMPONENT", "0"))
				 return false;
			else
				return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Both compares must return 0; if either is nonzero the property is not applicable.
			if (0 == TypedCompare(propertyBag, "SEARCHABLE", "1") && 0 == TypedCompare(propertyBag, "SEARCH_ENGINE", "SEARCH_ENGINE_LUCENE"))
				return true;
			else
				return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

		#region Members

		/// <summary>
		/// Exactly the two properties IsApplicable reads.
		/// </summary>
		private static string[] m_dependencies = 
											   new string[] { 
															"SEARCHABLE",
															"SEARCH_ENGINE"
															};

		#endregion
	}
}
