using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Core.UI.Services
{
	/// <summary>
	/// The IDE's help service (UIServices.Help): the help context (keywords added by the windows and
	/// dialogs that have the focus, the last one first, and filters), the help topics (the .htm/.html
	/// files of the help folder) searched by their text, and the help shown for the context.
	/// </summary>
	public sealed class HelpService : IHelpService, IGxService
	{
		private readonly string m_HelpDirectory;
		private readonly List<string> m_Keywords = new List<string>();
		private readonly Dictionary<string, string> m_Filters = new Dictionary<string, string>();

		public HelpService(string helpDirectory)
		{
			m_HelpDirectory = helpDirectory;
		}

		public Guid Id { get { return UIServicesGuid.SHelpService; } }
		public event EventHandler Unload;
		public void Initialize() { }
		public void UnloadService() { if (Unload != null) Unload(this, EventArgs.Empty); }

		/// <summary>
		/// The current context's keyword (the last one added), null when none.
		/// </summary>
		public string CurrentKeyword
		{
			get { return m_Keywords.Count > 0 ? m_Keywords[m_Keywords.Count - 1] : null; }
		}

		public void AddKeyword(string keyword)
		{
			m_Keywords.Add(keyword);
		}

		public bool ReplaceKeyword(string keyword, string newKeyword)
		{
			int index = m_Keywords.LastIndexOf(keyword);
			if (index < 0)
				return false;
			m_Keywords[index] = newKeyword;
			return true;
		}

		public bool RemoveKeyword(string keyword)
		{
			int index = m_Keywords.LastIndexOf(keyword);
			if (index < 0)
				return false;
			m_Keywords.RemoveAt(index);
			return true;
		}

		public void AddFilter(string name, string value)
		{
			m_Filters[name] = value;
		}

		public bool RemoveFilter(string name)
		{
			return m_Filters.Remove(name);
		}

		/// <summary>
		/// Shows the help topic of the current keyword (the help folder's index when there is none).
		/// </summary>
		public void Help()
		{
			string keyword = CurrentKeyword;
			if (keyword == null)
				System.Windows.Forms.Help.ShowHelp(MainWindow, m_HelpDirectory);
			else
				System.Windows.Forms.Help.ShowHelp(MainWindow, m_HelpDirectory, HelpNavigator.KeywordIndex, keyword);
		}

		public void ShowSearch(string requestText)
		{
			System.Windows.Forms.Help.ShowHelp(MainWindow, m_HelpDirectory, HelpNavigator.Find, requestText);
		}

		public void ShowSearch(IHelpSearchRequest request)
		{
			ShowSearch(request.Text);
		}

		/// <summary>
		/// The help topics whose text (or title only, when asked) holds the request's text, each with
		/// its title and a preview around the first hit, the hit wrapped in the request's tags.
		/// </summary>
		public IEnumerable<IHelpSearchResult> Search(IHelpSearchRequest request)
		{
			List<IHelpSearchResult> results = new List<IHelpSearchResult>();
			if (string.IsNullOrEmpty(request.Text) || !Directory.Exists(m_HelpDirectory))
				return results;

			foreach (string file in Directory.GetFiles(m_HelpDirectory, "*.htm*", SearchOption.AllDirectories))
			{
				string html = File.ReadAllText(file);
				Match title = Regex.Match(html, "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				string header = title.Success ? title.Groups[1].Value.Trim() : Path.GetFileNameWithoutExtension(file);
				string text = request.SearchInHeader ? header : Regex.Replace(html, "<[^>]*>", " ");
				int hit = text.IndexOf(request.Text, StringComparison.OrdinalIgnoreCase);
				if (hit < 0)
					continue;

				int start = Math.Max(0, hit - 40);
				int end = Math.Min(text.Length, hit + request.Text.Length + 40);
				string preview = text.Substring(start, hit - start) + request.HighlightPreTag + text.Substring(hit, request.Text.Length)
					+ request.HighlightPostTag + text.Substring(hit + request.Text.Length, end - hit - request.Text.Length);
				results.Add(new SearchResult(Path.GetFileNameWithoutExtension(file), header, file, Regex.Replace(preview, "\\s+", " ").Trim()));
			}
			return results;
		}

		private static Control MainWindow
		{
			get { return UIServices.IsEnvironmentAvailable ? UIServices.Environment.MainWindow as Control : null; }
		}

		private sealed class SearchResult : IHelpSearchResult
		{
			public SearchResult(string name, string header, string location, string preview)
			{
				Name = name;
				Header = header;
				Location = location;
				Preview = preview;
			}

			public string Name { get; private set; }
			public string Header { get; private set; }
			public string Location { get; private set; }
			public string Preview { get; private set; }
		}
	}
}
