/*
 * Keeps the process-wide table of loaded OpenSearch engines and tracks which one is current.
 * Engines enter through AddSearchEngine, which validates the engine, saves a copy under the user
 * app-data folder and then registers it. They also enter through LoadSearchEngine, which only
 * registers. RemoveSearchEngine deletes the engine's file and unloads it, and loading or unloading
 * raises events with the engine as sender. GetSearchURI delegates to the current engine, so a
 * current engine must be set first.
 */
using System;
using System.IO;
using System.Text;
using Jalnora.Common.Helpers.IO;
using System.Collections;


namespace Jalnora.Packages.FullTextSearch.OpenSearch
{
    public class SearchManager
    {
        private class SearchManagerCreator
        {
            internal const string SEARCH_ENGINE_TEMPLATE = "TEST";

            #region Constructors
            /// <summary>
            /// An explicit static constructor keeps the type from being marked beforefieldinit, so
            /// instance is created on first access to this nested class, which happens only through
            /// Instance.
            /// </summary>
            static SearchManagerCreator()
            {
            }

            public SearchManagerCreator()
            {
            }
            #endregion

            // Assure lazy initialization (thread safe)
            internal readonly static SearchManager instance = new SearchManager();
        }

        #region Private Members
        private SearchEngine currentSearchEngine;
        /// <summary>
        /// Maps each engine's Key (its ShortName) to its SearchEngine. Adding an existing key
        /// through LoadSearchEngine replaces the entry.
        /// </summary>
        private Hashtable searchEngines;
        #endregion

        #region Constructors
        private SearchManager()
        {
            searchEngines = new Hashtable();
        }
        #endregion

        public static SearchManager Instance
        {
            get
            {
                return SearchManagerCreator.instance;
            }
        }

        public string CurrentSearchEngine
        {
            get
            {
                if (currentSearchEngine != null)
                    return currentSearchEngine.Key;
                else
                    return null;
            }
            // Null, empty or keys containing '[' are ignored and leave the current engine
            // unchanged. A value not yet in the table is first passed to LoadSearchEngine(string),
            // which reads it as a description file path.
            set
            {
                if (ValidateEngineKey(value))
                {
                    if (searchEngines[value] == null)
                    {
                        LoadSearchEngine(value);
                    }

                    currentSearchEngine = (SearchEngine)searchEngines[value];
                }
            }
        }

        public Hashtable SearchEngines
        {
            get
            {
                return searchEngines;
            }
        }

       
        public void LoadSearchEngine(string openSearchFilePath)
        {
            SearchEngine se = new SearchEngine(openSearchFilePath);
            LoadSearchEngine(se);
        }

        /// <summary>
        /// Adds or replaces the entry under se.Key and raises SearchEngineLoaded, which
        /// SearchEnginesConfig turns into ConfigChanged.
        /// </summary>
        public void LoadSearchEngine(SearchEngine se)
        {
            SearchEngines[se.Key] = se;
            OnSearchEngineLoaded(se);
        }

        public void UnLoadSearchEngine(string engineKey)
        {
            if (ValidateEngineKey(engineKey))
            {
                SearchEngine se = (SearchEngine)searchEngines[engineKey];
                searchEngines.Remove(engineKey);

                OnSearchEngineUnLoaded(se);
            }

            // When the removed engine was current, the first key the Hashtable enumerates becomes
            // current. Hashtable does not define that order.
            if (CurrentSearchEngine == engineKey)
            {
                CurrentSearchEngine = null;

                foreach (DictionaryEntry de in searchEngines)
                {
                    CurrentSearchEngine = de.Key as string;
                    break;
                }
            }
        }

        /// <summary>
        /// The engine is saved before it is registered, so a failed save leaves the table
        /// unchanged. A duplicate ShortName throws without saving.
        /// </summary>
        public void AddSearchEngine(string openSearchFilePath)
        {
            SearchEngine se = new SearchEngine(openSearchFilePath);
            if (!SearchEngines.ContainsKey(se.Key))
            {
                SaveSearchEngine(se);
                LoadSearchEngine(se);
            }
            else
            {
                throw new Exception(Messages.SearchEngineAlreadyExists);
            }
        }

        /// <summary>
        /// Checks run in order: name not null or empty, then URL containing the placeholder, then
        /// no engine with the same name. Each failure throws with its own localized message.
        /// </summary>
        public void AddSearchEngine(string shortName, string description, OpenSearchUrl url)
        {
            if (shortName != null && shortName.CompareTo("") != 0)
            {
                if (url.Template.Contains(SearchManagerCreator.SEARCH_ENGINE_TEMPLATE))
                {
                    url.Template = url.Template.Replace(SearchManagerCreator.SEARCH_ENGINE_TEMPLATE, "{searchTerms}");
                    
                    SearchEngine se = new SearchEngine(shortName, description, url, System.IO.Path.Combine(PathHelper.UserAppDataPath, shortName + ".opensearch.xml"));
                    
                    if (!SearchEngines.ContainsKey(se.Key))		
                    {
                        SaveSearchEngine(se);
                        LoadSearchEngine(se);
                    }
                    else
                    {
                        throw new Exception(Messages.SearchEngineAlreadyExists);
                    }
                }
                else
                {
                    throw new Exception(Messages.InvalidSearchEngineUrl);
                }	
            }
            else
            {
                throw new Exception(Messages.InvalidSearchEngineShortName);
            }
        }

        /// <summary>
        /// Any failure, in the delete or in the unload, is rethrown with the localized message
        /// formatted with engineKey and the original as inner exception.
        /// </summary>
        public void RemoveSearchEngine(string engineKey)
        {
            try
            {
                if (searchEngines.Contains(engineKey))
                    File.Delete(((SearchEngine)searchEngines[engineKey]).DescriptionDocumentPath);

                UnLoadSearchEngine(engineKey);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Messages.SearchEngineRemoveError, engineKey), e);
            }
        }

        /// <summary>
        /// Strips the characters Windows forbids in file names before saving, so the short name
        /// "A/B: C" is saved as "AB C.opensearch.xml" in the user app-data folder.
        /// </summary>
        private void SaveSearchEngine(SearchEngine se)
        {
            StringBuilder sb = new StringBuilder(se.ShortName);
            foreach (string s in new string[] { "\\", "/", ":", "*", "?", "\"", "<", ">", "|" })
            {
                sb.Replace(s, "");
            }
            se.SaveToFile(System.IO.Path.Combine(PathHelper.UserAppDataPath, sb.ToString() + ".opensearch.xml"));
        }

        /// <summary>
        /// Rejects null, empty and any key containing '['.
        /// </summary>
        private bool ValidateEngineKey(string engineKey)
        {
            return (engineKey != null) && (engineKey.CompareTo("") != 0) && !engineKey.Contains("[");
        }

        /// <summary>
        /// With no current engine, this throws NullReferenceException.
        /// </summary>
        public string GetSearchURI(string terms)
        {
            return this.currentSearchEngine.GetSearchURI(terms);
        }


        public event EventHandler SearchEngineLoaded;
        public event EventHandler SearchEngineUnLoaded;

        private void OnSearchEngineLoaded(SearchEngine se)
        {
            if (SearchEngineLoaded != null)
                SearchEngineLoaded(se,new EventArgs());
        }
        private void OnSearchEngineUnLoaded(SearchEngine se)
        {
            if (SearchEngineUnLoaded != null)
                SearchEngineUnLoaded(se, new EventArgs());
        }
    }
}
