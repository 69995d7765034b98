// Stand-in for the external wiki server's client (the server can't be had): the pages sent to a server are kept in a
// folder under the user's application data (one folder per server URL) and every answer is read from them. A server
// answers only when its URL names this machine (localhost, 127.0.0.1 or the machine's name); any other server is not
// reachable (status -1).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Jalnora.Wiki.Services
{
	/// <summary>The wiki server's client: pages inserted, their ids, current versions and names.</summary>
	public class GxWikiServices
	{
		const int ServerNotReachable = -1;
		const int PageAlreadyExists = 3;
		const int PageNotFound = 4;

		static readonly GxWikiServices m_instance = new GxWikiServices();

		public static GxWikiServices Instance { get { return m_instance; } }

		/// <summary>The folder the stand-in keeps the servers' pages in.</summary>
		public static string StoreDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Jalnora", "WikiServerStandIn");

		/// <summary>Inserts the page (or a new version of it when Override is set); answers its id, -1 when refused.</summary>
		public int InsertPage(Server server, GxWikiPage page, out IStatus[] status)
		{
			string folder;
			if (!Reach(server, out folder, out status))
				return -1;
			StoredPage stored = ReadPages(folder).FirstOrDefault(p => string.Equals(p.Name, page.PageName, StringComparison.OrdinalIgnoreCase));
			if (stored != null && !page.Override)
			{
				status = Answer(PageAlreadyExists);
				return -1;
			}
			if (stored == null)
			{
				stored = new StoredPage { Id = ReadPages(folder).Select(p => p.Id).DefaultIfEmpty(0).Max() + 1, Name = page.PageName };
			}
			stored.Versions.Add(new StoredVersion { Id = stored.Versions.Count + 1, Date = DateTime.Now, User = Environment.UserName, Content = page.PageContent });
			using (StreamWriter writer = new StreamWriter(Path.Combine(folder, stored.Id + ".page"), false, Encoding.UTF8))
				Serializer.Serialize(writer, stored);
			status = Answer((int)ErrorCode.NONE);
			return stored.Id;
		}

		/// <summary>The page's current version id, its date and user; -1 when the page is not there.</summary>
		public int GetCurrentVersion(Server server, int pageId, out DateTime date, out string user, out IStatus[] status)
		{
			date = DateTime.MinValue;
			user = null;
			string folder;
			if (!Reach(server, out folder, out status))
				return -1;
			StoredPage stored = ReadPages(folder).FirstOrDefault(p => p.Id == pageId);
			if (stored == null || stored.Versions.Count == 0)
			{
				status = Answer(PageNotFound);
				return -1;
			}
			StoredVersion current = stored.Versions[stored.Versions.Count - 1];
			date = current.Date;
			user = current.User;
			status = Answer((int)ErrorCode.NONE);
			return current.Id;
		}

		/// <summary>The names of the pages holding partialName, in name order, count of them from start.</summary>
		public GxWiki.GetByPartialName.PageNamesPageNamesItem[] GetByPartialName(Server server, string partialName, int start, int count, out IStatus[] status)
		{
			string folder;
			if (!Reach(server, out folder, out status))
				return new GxWiki.GetByPartialName.PageNamesPageNamesItem[0];
			status = Answer((int)ErrorCode.NONE);
			return ReadPages(folder)
				.Where(p => p.Name.IndexOf(partialName ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0)
				.OrderBy(p => p.Name, StringComparer.OrdinalIgnoreCase)
				.Skip(start).Take(count)
				.Select(p => new GxWiki.GetByPartialName.PageNamesPageNamesItem { PageName = p.Name })
				.ToArray();
		}

		/// <summary>The id of the page of that name; -1 with status 4 when there is none.</summary>
		public int GetPageId(Server server, string pageName, out IStatus[] status)
		{
			string folder;
			if (!Reach(server, out folder, out status))
				return -1;
			StoredPage stored = ReadPages(folder).FirstOrDefault(p => string.Equals(p.Name, pageName, StringComparison.OrdinalIgnoreCase));
			if (stored == null)
			{
				status = Answer(PageNotFound);
				return -1;
			}
			status = Answer((int)ErrorCode.NONE);
			return stored.Id;
		}

		static readonly XmlSerializer Serializer = new XmlSerializer(typeof(StoredPage));

		static bool Reach(Server server, out string folder, out IStatus[] status)
		{
			folder = null;
			Uri url;
			if (server == null || !Uri.TryCreate(server.Url ?? string.Empty, UriKind.Absolute, out url) ||
				!(url.IsLoopback || string.Equals(url.Host, Environment.MachineName, StringComparison.OrdinalIgnoreCase)))
			{
				status = Answer(ServerNotReachable);
				return false;
			}
			string name = new string((url.Host + "_" + url.Port + url.AbsolutePath).Select(c => char.IsLetterOrDigit(c) ? c : '_').ToArray());
			folder = Path.Combine(StoreDirectory, name);
			Directory.CreateDirectory(folder);
			status = Answer((int)ErrorCode.NONE);
			return true;
		}

		static List<StoredPage> ReadPages(string folder)
		{
			List<StoredPage> pages = new List<StoredPage>();
			foreach (string file in Directory.GetFiles(folder, "*.page"))
				using (StreamReader reader = new StreamReader(file, Encoding.UTF8))
					pages.Add((StoredPage)Serializer.Deserialize(reader));
			return pages;
		}

		static IStatus[] Answer(int code)
		{
			return new IStatus[] { new Status { ErrCode = code } };
		}

		class Status : IStatus
		{
			public int ErrCode { get; set; }
		}
	}

	/// <summary>A page kept by the stand-in: its id, name and versions.</summary>
	public class StoredPage
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public List<StoredVersion> Versions { get; set; } = new List<StoredVersion>();
	}

	public class StoredVersion
	{
		public int Id { get; set; }
		public DateTime Date { get; set; }
		public string User { get; set; }
		public string Content { get; set; }
	}
}
