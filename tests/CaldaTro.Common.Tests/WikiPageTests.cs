/*
 * Checks WikiPage content storage and its link references. Content read back must equal the text
 * that was set, including non-ASCII letters and a newline. GetReferences yields an EntityKey for
 * each link of the form [[guid.id]] or [[guid.id|label]].
 */
using System;
using System.Linq;
using CaldaTro.Common.Wiki;
using Jalnora.Udm.Framework;
using Xunit;

namespace CaldaTro.Common.Tests
{
	public class WikiPageTests
	{
		[Fact]
		public void APageKeepsItsTextCompressedAndFindsTheKeysItLinks()
		{
			Guid type = Guid.NewGuid();
			string text = "Größe [[" + type + ".12|label]]\nzweite Zeile";
			WikiPage page = new WikiPage(null, "Page", text);

			Assert.Equal(text, page.StorableContent);
			EntityKey key = page.GetReferences().Single();
			Assert.Equal(type, key.Type);
			Assert.Equal(12, key.Id);

			// Null content reads back as null and yields no references.
			page.StorableContent = null;
			Assert.Null(page.StorableContent);
			Assert.Empty(page.GetReferences());
		}

		[Fact]
		public void APlainLinkWithoutATypeDoesNotStopTheReferences()
		{
			Guid type = Guid.NewGuid();
			// [[Overview]] has no type GUID, so it is skipped, and the typed link after it is
			// still found.
			WikiPage page = new WikiPage(null, "Page", "See [[Overview]] and [[" + type + ".7]]");

			EntityKey key = page.GetReferences().Single();
			Assert.Equal(type, key.Type);
			Assert.Equal(7, key.Id);
		}
	}
}
