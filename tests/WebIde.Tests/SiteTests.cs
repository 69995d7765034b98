using System.Net;
using Xunit;

namespace WebIde.Tests
{
	/// <summary>The site answers NAME.aspx with the program GeneXus.Programs.NAME.</summary>
	public class SiteTests : IClassFixture<WebServer>
	{
		readonly WebServer server;

		public SiteTests(WebServer server) { this.server = server; }

		[Fact]
		public void TreeViewLoaderAnswersTheNodesChildren()
		{
			var root = server.Get("agxuitreeviewloadersample.aspx?Node=ROOT");
			Assert.Equal(HttpStatusCode.OK, root.Item1);
			Assert.StartsWith("[{ 'id': 'F1', 'text': 'Folder 1', 'leaf': false},{ 'id': 'F2'", root.Item2);
			Assert.Equal("[{ 'id': 'L211', 'text': 'Leaf 2.1.1', 'leaf': true},{ 'id': 'L212', 'text': 'Leaf 2.1.2', 'leaf': true},{ 'id': 'L213', 'text': 'Leaf 2.1.3', 'leaf': true}]",
				server.Get("agxuitreeviewloadersample.aspx?Node=L21").Item2);
		}

		/// <summary>
		/// A KB request starts the business layer through the protection helper, which asks the licence first; it
		/// refuses here (no protection library, no key), so the KB facade fails and the site answers an error.
		/// </summary>
		[Fact]
		public void AKBRequestFailsWhileTheLicenceRefusesTheBusinessLayer()
		{
			Assert.Equal(HttpStatusCode.InternalServerError, server.Get("amodeltreeloader.aspx?Node=ROOT").Item1);
		}

		[Fact]
		public void ANameWithNoProgramIsNotFound()
		{
			Assert.Equal(HttpStatusCode.NotFound, server.Get("nosuchprogram.aspx").Item1);
		}
	}
}
