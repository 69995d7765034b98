/*
 * Declares the help search request and result shapes and a help service that manages keywords and
 * filters and runs searches. A request carries the text, a SearchInHeader flag and the tags placed
 * around highlighted matches; ShowSearch displays a search, while Search returns its results.
 */
using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IHelpSearchRequest
	{
		string Text { get; }
		bool SearchInHeader { get; }
		string HighlightPreTag { get; }
		string HighlightPostTag { get; }
	}

	public interface IHelpSearchResult
	{
		string Name { get; }
		string Header { get; }
		string Location { get; }
		string Preview { get; }
	}

	public interface IHelpService
	{
		void AddKeyword(string keyword);
		bool ReplaceKeyword(string keyword, string newKeyword);
		bool RemoveKeyword(string keyword);
		void AddFilter(string name, string value);
		bool RemoveFilter(string name);
		void ShowSearch(string requestText);
		void ShowSearch(IHelpSearchRequest request);
		IEnumerable<IHelpSearchResult> Search(IHelpSearchRequest request);
	}
}
