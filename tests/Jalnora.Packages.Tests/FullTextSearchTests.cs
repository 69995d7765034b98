using System.Linq;
using Jalnora.Architecture.Common.Services;
using Jalnora.Packages.Definition;
using Xunit;

namespace Jalnora.Packages.Tests
{
	/// <summary>
	/// The full-text search package's declaration, which the IDE's start reads for its services and menus.
	/// </summary>
	public class FullTextSearchTests
	{
		/// <summary>
		/// A web engine's address carries the terms escaped as one value, and drops an unfilled {count}.
		/// </summary>
		[Fact]
		public void AWebSearchAddressEscapesTheTermsAndDropsUnfilledParameters()
		{
			Jalnora.Packages.FullTextSearch.OpenSearch.SearchEngine engine = new Jalnora.Packages.FullTextSearch.OpenSearch.SearchEngine("Web", "Web",
				new Jalnora.Packages.FullTextSearch.OpenSearch.OpenSearchUrl("text/html", "http://search.example/find?q={searchTerms}&n={count}", "GET"), "web.xml");

			Assert.Equal("http://search.example/find?q=salt%20%26%20pepper&n=", engine.GetSearchURI("salt & pepper"));
		}

		[Fact]
		public void ThePackageDeclaresItsServicesTheViewMenuAndTheSearchToolbar()
		{
			Package declarations = new Jalnora.Packages.FullTextSearch.Package().GetPackageDeclarations();

			Assert.Equal(new[] { "Search", "Index" }, declarations.Services.Service.Select(s => s.name).ToArray());
			Menu main = declarations.Menus.Single(m => m.type == MenuType.Mainmenu);
			Popup view = (Popup)main.Items.Single();
			Assert.Equal("View", view.name);
			Assert.Equal("Indexer Monitor", ((Command)view.Items.Single()).refid);
			Menu toolbar = declarations.Menus.Single(m => m.type == MenuType.Toolbar);
			Assert.Equal(new[] { "SearchTarget", "Search" }, toolbar.Items.Cast<Command>().Select(c => c.refid).ToArray());
			Assert.Equal(CommandDefinitionType.List, declarations.Commands.Single(c => c.id == "SearchTarget").type);
		}

		/// <summary>
		/// A plain ampersand in HTML content is kept with the words after it; only entities are removed.
		/// </summary>
		[Fact]
		public void TheHTMLAnalyzerKeepsTheTextAfterAPlainAmpersand()
		{
			IndexableContent content = new IndexableContent("<p>Salt &amp; pepper & oil</p>", ContentType.HTML);
			new Jalnora.Packages.FullTextSearch.HTMLAnalyzer().ProcessContent(content);

			Assert.Equal("Salt  pepper & oil", content.Content.Trim());
		}
	}
}

namespace Jalnora.Packages.Tests
{
	using System;
	using System.IO;
	using Jalnora.Packages.FullTextSearch;
	using Lucene.Net.Analysis.Standard;
	using Lucene.Net.Documents;
	using Lucene.Net.Index;
	using Lucene.Net.Store;
	using Lucene.Net.Util;

	/// <summary>
	/// The search over a KB's index (FTIndex beside the KB), with the records the indexer writes: one for an object
	/// and one for each of its parts.
	/// </summary>
	public class FullTextSearcherTests : IDisposable
	{
		readonly string m_KBPath = Path.Combine(Path.GetTempPath(), "fts_" + Guid.NewGuid().ToString("N"));
		readonly Searcher m_Searcher = new Searcher();

		public FullTextSearcherTests()
		{
			string index = Path.Combine(m_KBPath, "FTIndex");
			string locks = Path.Combine(m_KBPath, "IndexLocks");
			System.IO.Directory.CreateDirectory(index);
			System.IO.Directory.CreateDirectory(locks);
			using (FSDirectory directory = FSDirectory.Open(new DirectoryInfo(index), new SimpleFSLockFactory(new DirectoryInfo(locks))))
			using (IndexWriter writer = new IndexWriter(directory, new IndexWriterConfig(LuceneVersion.LUCENE_48, new StandardAnalyzer(LuceneVersion.LUCENE_48))))
			{
				writer.AddDocument(Record("1,b3a1,7", "1,b3a1,7", "CustomerList - Lists the customers", "", "CustomerList customers"));
				writer.AddDocument(Record("1,b3a1,7,c1", "1,b3a1,7", "CustomerList - Lists the customers", "Source", "for each customer print line"));
				writer.AddDocument(Record("1,b3a1,8", "1,b3a1,8", "InvoiceTotal - Sums an invoice", "", "InvoiceTotal invoice", "billing"));
			}
			m_Searcher.RegisterIndex(m_KBPath, locks);
		}

		static Document Record(string uri, string objUri, string name, string part, string content, string tag = "")
		{
			Document doc = new Document();
			doc.Add(new TextField("model", "1", Field.Store.YES));
			doc.Add(new StringField("uri", uri, Field.Store.YES));
			doc.Add(new StringField("objuri", objUri, Field.Store.YES));
			doc.Add(new TextField("tag", tag, Field.Store.YES));
			doc.Add(new TextField("typeName", "Procedure", Field.Store.YES));
			doc.Add(new TextField("partname", part, Field.Store.YES));
			doc.Add(new TextField("name", name, Field.Store.YES));
			doc.Add(new TextField("content", content, Field.Store.YES));
			return doc;
		}

		[Fact]
		public void AnObjectIsFoundByItsNameWithThePartsThatMatch()
		{
			SearchResultSet found = m_Searcher.Search(null, "customerlist", 100, 0, "", "", "", false, true);

			IResultItem item = Assert.Single(found.Results);
			Assert.Equal("CustomerList - Lists the customers", item.ObjectName);
			Assert.Equal(2, item.Parts.Count);
			Assert.Contains(item.Parts, p => p.PartName == "Source");
		}

		[Fact]
		public void ASearchWithNoMatchFindsNothing()
		{
			Assert.Equal(0, m_Searcher.Search(null, "warehouse", 100, 0, "", "", "", false, true).Count);
		}

		/// <summary>
		/// The search service with a result count, asked for a tag and no text, finds the object that has the tag.
		/// </summary>
		[Fact]
		public void TheSearchServiceWithACountFindsAnObjectByItsTag()
		{
			Indexer.Instance.Searcher.RegisterIndex(m_KBPath, Path.Combine(m_KBPath, "IndexLocks"));

			IResultItem item = Assert.Single(new Jalnora.Packages.FullTextSearch.Services.SearchService().Search(null, "", "billing", 10, false, true));
			Assert.Equal("InvoiceTotal - Sums an invoice", item.ObjectName);
		}

		public void Dispose()
		{
			System.IO.Directory.Delete(m_KBPath, true);
		}
	}
}
