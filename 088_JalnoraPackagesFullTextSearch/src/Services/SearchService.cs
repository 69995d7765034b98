/*
 * Answers full-text queries from the shared Indexer's Searcher, either from a category's "Query"
 * and "Properties" values or from text and tags passed directly. The overloads without onlyTitles
 * or allBranches fill those in as false before calling the searcher. Each search runs only when
 * text or tags is non-empty; otherwise the shared empty list is returned.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using System.Runtime.InteropServices;

namespace Jalnora.Packages.FullTextSearch.Services
{
    [Guid("C2B20376-3FF1-4026-A344-357067898B62")]
    public class SearchService : AbstractService, ISearchService, IGxService
    {
        /// <summary>
        /// The same list instance is returned for every empty result, so all such callers receive
        /// one shared object.
        /// </summary>
        static IList<IResultItem> m_empty = new List<IResultItem>();

        #region IProgrammingModelService Members

        public IList<IResultItem> Search(KBCategory category)
        {
            Object value, tagsObject;

            // A missing property becomes an empty string, so a category with only one of the two
            // values still searches.
            value = category.GetPropertyValue("Query");
            tagsObject = category.GetPropertyValue("Properties");
            
            // A category whose two values are both empty strings passes this check, but the
            // three-argument overload then returns the empty list.
            if(value != null || tagsObject != null)
                return Search(category.Model, value != null ? value.ToString() : "", tagsObject != null ? tagsObject.ToString() : "");

            return m_empty;
        }


        public IList<IResultItem> Search(KBModel model, string text, string tags, int count)
        {
            return Search(model, text, tags, count, false);
        }

        public IList<IResultItem> Search(KBModel model, string text, string tags, int count, bool onlyTitles)
        {
            return Search(model, text, tags, count, onlyTitles, false);
        }

        public IList<IResultItem> Search(KBModel model, string text, string tags, int count, bool onlyTitles, bool allBranches)
        {
            if ((text != null && text.Length > 0) || (tags != null && tags.Length > 0))
            {
                // The offset is fixed at 0 and the two unnamed string arguments are empty; count
                // is forwarded unchanged.
                SearchResultSet resultSet=
                 Indexer.Instance.Searcher.Search(model, text, count, 0, tags, "","", onlyTitles, allBranches);
                
                return resultSet.Results;
            }

            return m_empty;
        }

        public IList<IResultItem> Search(KBModel model, string text, string tags)
        {
            return Search(model, text, tags, false);
        }

        public IList<IResultItem> Search(KBModel model, string text, string tags, bool allBranches)
        {
            if ((text != null && text.Length > 0) || (tags != null && tags.Length > 0))
            {
                // This path takes no count and uses the Searcher's shorter overload.
                SearchResultSet resultSet =
                 Indexer.Instance.Searcher.Search(model, text, tags, allBranches);

                return resultSet.Results;
            }

            return m_empty;
        }


        public void AddSearchableProperties(ISearchableProperties properties)
        {
            Workers.SearchableProperties.Instance.AddSearchableProperties(properties);
        }

        #endregion

        #region ISearchService Members

        public bool IsCategoryAffected(KBCategory category)
        {
            string propName, propValue;
            // A category counts as affected only when it is dynamic and its query cannot be
            // optimised as a property query; the out values are discarded.
            return category.IsDynamic && !DynamicMemberProvider.IsOptimizablePropQuery(category, out propName, out propValue);
        }

        #endregion
    }
}
