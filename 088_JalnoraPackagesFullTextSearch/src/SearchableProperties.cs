using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Packages.FullTextSearch.Workers
{
	/// <summary>
	/// The object properties whose values are indexed and can be searched as "name:value": those of the
	/// searchable property sets the packages add (ISearchService.AddSearchableProperties), by their searchable
	/// (display) names.
	/// </summary>
	public class SearchableProperties
	{
		private static readonly SearchableProperties s_Instance = new SearchableProperties();
		private readonly List<ISearchableProperties> m_Sets = new List<ISearchableProperties>();

		public static SearchableProperties Instance
		{
			get { return s_Instance; }
		}

		public void AddSearchableProperties(ISearchableProperties properties)
		{
			lock (m_Sets)
				m_Sets.Add(properties);
		}

		public bool Contains(string searchableName)
		{
			return !string.IsNullOrEmpty(GetPropertyNameFromSearchableName(searchableName));
		}

		public string GetPropertyNameFromSearchableName(string searchableName)
		{
			lock (m_Sets)
			{
				foreach (ISearchableProperties set in m_Sets)
				{
					string name = set.GetPropertyNameFromSearchableName(searchableName);
					if (!string.IsNullOrEmpty(name))
						return name;
				}
			}
			return null;
		}
	}
}
