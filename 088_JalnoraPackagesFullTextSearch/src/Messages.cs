using System;
using System.Text;

namespace Jalnora.Packages.FullTextSearch
{
	/// <summary>
	/// Typed accessors for the localized strings of this package. Each property looks its string up
	/// by name at call time, so renaming a property without renaming the resource key returns null.
	/// </summary>
	public static class Messages
	{
		private static Jalnora.Common.Localization.CachingResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				// Lazily creates the caching resource manager on first use. There is no lock, so
				// two threads racing here may each build one; the last assignment wins and either
				// instance serves the same resources.
				if (object.ReferenceEquals(resourceMan, null)) {
					global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.Packages.FullTextSearch.Messages", typeof(Messages).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		/// Culture used for every lookup below. When it is null the resource manager falls back to
		/// the current UI culture of the calling thread.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Search Engine.
		/// </summary>
		public static string AddSearchEngine {
			get {
				return ResourceManager.GetString("AddSearchEngine", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Add a search engine following these steps:
		///1. Go to {0}.
		///2. In address bar click and select the URL.
		///See attached image to see how the address bar after the search done.
		///3. Copy and paste it in this dialog.
		///4. Put a short name to the search engine. Click Ok..
		/// </summary>
		public static string AddSearchEngineSteps {
			get {
				return ResourceManager.GetString("AddSearchEngineSteps", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Add a search engine following these steps:
		///1. Go to {0}.
		///2. In address bar click and select the URL.
		///See attached image to see how the address bar after the search done.
		///3. Copy and paste it in this dialog.
		///4. Put a short name to the search engine. Click Ok..
		/// </summary>
		public static string FormatAddSearchEngineSteps(object arg0) {
			// Formats with the Culture property as provider, so a null Culture means the current
			// culture formats the argument.
			return FormatAddSearchEngineSteps(Culture, arg0);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Add a search engine following these steps:
		///1. Go to {0}.
		///2. In address bar click and select the URL.
		///See attached image to see how the address bar after the search done.
		///3. Copy and paste it in this dialog.
		///4. Put a short name to the search engine. Click Ok..
		/// </summary>
		public static string FormatAddSearchEngineSteps(IFormatProvider provider, object arg0) {
			// The template holds one placeholder, {0}, for the address of the search site; passing
			// no argument leaves string.Format to throw on the missing index.
			return string.Format(provider, AddSearchEngineSteps, arg0);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Query in Current KB.
		/// </summary>
		public static string CurrentKBCommand {
			get {
				return ResourceManager.GetString("CurrentKBCommand", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The search engines configured in {0} could not be loaded.Please add them manually in the search options page..
		/// </summary>
		public static string DefaultSearchEnginesLoadingError {
			get {
				return ResourceManager.GetString("DefaultSearchEnginesLoadingError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Indexing is paused.
		/// </summary>
		public static string Indexingispaused {
			get {
				return ResourceManager.GetString("Indexingispaused", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Running..
		/// </summary>
		public static string Indexingisrunning {
			get {
				return ResourceManager.GetString("Indexingisrunning", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The search engine descriptor document is no valid.
		/// </summary>
		public static string InvalidSearchEngineDescriptionDocument {
			get {
				return ResourceManager.GetString("InvalidSearchEngineDescriptionDocument", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Invalid search engine name.
		/// </summary>
		public static string InvalidSearchEngineShortName {
			get {
				return ResourceManager.GetString("InvalidSearchEngineShortName", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Invalid search engine URL.
		/// </summary>
		public static string InvalidSearchEngineUrl {
			get {
				return ResourceManager.GetString("InvalidSearchEngineUrl", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to No items found.
		/// </summary>
		public static string Noitemsfound {
			get {
				return ResourceManager.GetString("Noitemsfound", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to No items found for &apos;{0}&apos;.
		/// </summary>
		public static string Noitemsfoundfor {
			get {
				return ResourceManager.GetString("Noitemsfoundfor", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to No items found for &apos;{0}&apos;.
		/// </summary>
		public static string FormatNoitemsfoundfor(object arg0) {
			// Formats with the Culture property, which may be null and then defers to the current
			// culture.
			return FormatNoitemsfoundfor(Culture, arg0);
		}
		
		/// <summary>
		///   Looks up a localized string similar to No items found for &apos;{0}&apos;.
		/// </summary>
		public static string FormatNoitemsfoundfor(IFormatProvider provider, object arg0) {
			// The template quotes the argument as {0}; a template lacking {0} simply ignores the
			// argument.
			return string.Format(provider, Noitemsfoundfor, arg0);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Show Search.
		/// </summary>
		public static string ShowSearch {
			get {
				return ResourceManager.GetString("ShowSearch", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Search.
		/// </summary>
		public static string SearchCommand {
			get {
				return ResourceManager.GetString("SearchCommand", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Search engine successfully added to FullTextSearch..
		/// </summary>
		public static string SearchEngineAddedMessage {
			get {
				return ResourceManager.GetString("SearchEngineAddedMessage", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The search engine already exists..
		/// </summary>
		public static string SearchEngineAlreadyExists {
			get {
				return ResourceManager.GetString("SearchEngineAlreadyExists", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The search engine was not removed.
		///{0}.
		/// </summary>
		public static string SearchEngineRemoveError {
			get {
				return ResourceManager.GetString("SearchEngineRemoveError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The search engine was not removed.
		///{0}.
		/// </summary>
		public static string FormatSearchEngineRemoveError(object arg0) {
			// Formats with the Culture property, which may be null and then defers to the current
			// culture.
			return FormatSearchEngineRemoveError(Culture, arg0);
		}
		
		/// <summary>
		///   Looks up a localized string similar to The search engine was not removed.
		///{0}.
		/// </summary>
		public static string FormatSearchEngineRemoveError(IFormatProvider provider, object arg0) {
			// {0} receives the reason the removal failed; the template puts it on its own line.
			return string.Format(provider, SearchEngineRemoveError, arg0);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Search in {0}.
		/// </summary>
		public static string SearchInEngine {
			get {
				return ResourceManager.GetString("SearchInEngine", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Select OpenSearch engine description document.
		/// </summary>
		public static string SelectOpenSearchDescriptionDocument {
			get {
				return ResourceManager.GetString("SelectOpenSearchDescriptionDocument", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Select target.
		/// </summary>
		public static string SelectSearchTargetCommand {
			get {
				return ResourceManager.GetString("SelectSearchTargetCommand", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Type here what you&apos;d like to search for.
		/// </summary>
		public static string SelectSearchTargetMessage {
			get {
				return ResourceManager.GetString("SelectSearchTargetMessage", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Search.
		/// </summary>
		public static string SearchResultsStartPageTitle {
			get {
				return ResourceManager.GetString("SearchResultsStartPageTitle", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Search.
		/// </summary>
		public static string MessageBoxTitle {
			get {
				return ResourceManager.GetString("MessageBoxTitle", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Target:.
		/// </summary>
		public static string SearchTarget {
			get {
				return ResourceManager.GetString("SearchTarget", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Search.
		/// </summary>
		public static string Search {
			get {
				return ResourceManager.GetString("Search", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Indexer monitor.
		/// </summary>
		public static string IndexerMonitor {
			get {
				return ResourceManager.GetString("IndexerMonitor", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to General.
		/// </summary>
		public static string General {
			get {
				return ResourceManager.GetString("General", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Search Engines.
		/// </summary>
		public static string SearchEngines {
			get {
				return ResourceManager.GetString("SearchEngines", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Default External Search Engine.
		/// </summary>
		public static string DefaultExternalSearchEngine {
			get {
				return ResourceManager.GetString("DefaultExternalSearchEngine", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Default Search Engine for execution from search locations..
		/// </summary>
		public static string DefaultExternalSearchEngineDescription {
			get {
				return ResourceManager.GetString("DefaultExternalSearchEngineDescription", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Open results in new window.
		/// </summary>
		public static string OpenResultsInNewWindow {
			get {
				return ResourceManager.GetString("OpenResultsInNewWindow", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to When configured, Search Results will be opened in new windows. If not, opens a new tab in the same window for the results list and a new tab per document visited..
		/// </summary>
		public static string OpenResultsInNewWindowDescription {
			get {
				return ResourceManager.GetString("OpenResultsInNewWindowDescription", resourceCulture);
			}
		}
	}
}
