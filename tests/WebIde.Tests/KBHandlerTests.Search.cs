using System.IO;
using System.Linq;
using CaldaTro.WebIdeProxy.Services.Search;
using Jalnora.Architecture.Common.Objects;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Store;
using Lucene.Net.Util;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace WebIde.Tests
{
	public partial class KBHandlerTests
	{
		/// <summary>
		/// The KB's full-text index (its FTIndex folder, with records as 088's indexer writes them) searched by the
		/// KB facade: the attribute CustomerName found by the start of its name; the record of an object the KB no
		/// longer holds left out.
		/// </summary>
		[Fact]
		public void TheSearchFindsAnObjectOfTheKBByTheStartOfItsName()
		{
			HostedKB.OnOwnThread(() =>
			{
				KnowledgeBase sales = KnowledgeBase.Open(new KnowledgeBase.OpenOptions(kb.Location));
				try
				{
					KBModel model = sales.DesignModel;
					KBObject customerName = Attribute.Get(model, "CustomerName");
					using (FSDirectory index = FSDirectory.Open(new DirectoryInfo(Path.Combine(sales.Location, "FTIndex"))))
					using (IndexWriter writer = new IndexWriter(index, new IndexWriterConfig(LuceneVersion.LUCENE_48, new StandardAnalyzer(LuceneVersion.LUCENE_48))))
					{
						writer.AddDocument(Record(model, customerName.Type + "," + customerName.Id, "CustomerName - Customer Name"));
						writer.AddDocument(Record(model, customerName.Type + ",9999", "CustomerNumber - Customer Number"));
					}

					SearchResultItemEx found = Assert.Single(new SearchService().Search(model, "customern").Results);
					Assert.Equal("CustomerName", found.ObjectName);
				}
				finally
				{
					sales.Close();
				}
			});
		}

		static Document Record(KBModel model, string typeAndId, string name)
		{
			string uri = model.Id + "," + typeAndId;
			Document doc = new Document();
			doc.Add(new TextField("model", model.Id.ToString(), Field.Store.YES));
			doc.Add(new StringField("uri", uri, Field.Store.YES));
			doc.Add(new StringField("objuri", uri, Field.Store.YES));
			doc.Add(new TextField("tag", "", Field.Store.YES));
			doc.Add(new TextField("typeName", "Attribute", Field.Store.YES));
			doc.Add(new TextField("partname", "", Field.Store.YES));
			doc.Add(new TextField("name", name, Field.Store.YES));
			doc.Add(new TextField("content", name, Field.Store.YES));
			return doc;
		}
	}
}
