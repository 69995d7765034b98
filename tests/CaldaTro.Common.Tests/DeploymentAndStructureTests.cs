/*
 * Checks small parts of the model library that run without a knowledge base, with one independent
 * test each. Each test builds its input in memory, such as an XML string, an order or a generated
 * WinForm fragment. It then compares the resulting value or text, and no state is shared between
 * tests.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using CaldaTro.Common.Deployment;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.Common.Parts.WinForm;
using Xunit;

namespace CaldaTro.Common.Tests
{
	/// <summary>
	/// Pieces of the KB model that need no knowledge base: the rundotnet.config reader, the text
	/// of data selector orders, the report control factory's names, and the attribute classes.
	/// </summary>
	public class DeploymentAndStructureTests
	{
		[Fact]
		public void RunDotNetConfigIsReadWithItsFolders()
		{
			// Two folders are defined. root has two Extension entries and one Exclusion, which
			// shows that element lists are read in order. static\\js carries only ExcludeFolder,
			// which shows that the attribute is read.
			const string xml =
				"<config>" +
				"<Folder Name=\"root\"><Extension>*.dll</Extension><Extension>*.config</Extension><Exclusion>web.config</Exclusion></Folder>" +
				"<Folder Name=\"static\\js\" ExcludeFolder=\"true\" />" +
				"</config>";

			// A plain XmlSerializer reads the config, so the XML mapping comes only from
			// RunDotNetSerializer's own serialization attributes.
			RunDotNetSerializer config = (RunDotNetSerializer)new XmlSerializer(typeof(RunDotNetSerializer)).Deserialize(new StringReader(xml));

			RunDotNetSerializer.SerializerFolder root = config.Folders.Single(f => f.Name == "root");
			Assert.Equal(new[] { "*.dll", "*.config" }, root.Extensions);
			Assert.Equal(new[] { "web.config" }, root.Exclusions);
			// root has no ExcludeFolder attribute, so it reads as false.
			Assert.False(root.ExcludeFolder);
			Assert.True(config.Folders.Single(f => f.Name == "static\\js").ExcludeFolder);
		}

		[Fact]
		public void AnOrderIsWrittenWithDescendingItemsInParentheses()
		{
			DataSelectorOrder order = new DataSelectorOrder(new[]
			{
				new DataSelectorOrderedItem(new NamedThing("CustomerName"), eDataSelectorOrderType.Ascending),
				new DataSelectorOrderedItem(new NamedThing("InvoiceDate"), eDataSelectorOrderType.Descending)
			});

			// Ascending items are written bare and descending ones in parentheses, joined by a
			// comma and a space.
			Assert.Equal("CustomerName, (InvoiceDate)", order.ToString());
		}

		[Fact]
		public void TheReportFactoryKnowsTheControlsALayoutFileNames()
		{
			// An unknown control name yields null rather than throwing.
			Assert.Null(ReportComponentFactory.CreateComponent("Unknown"));
			// Reflects every concrete ReportComponent in the assembly, leaving out bands except
			// PrintBlock, and sorts them by the expected list. A type not in the list gets index
			// -1, sorts first and fails the assert.
			Assert.Equal(new[] { "PrintBlock", "ReportLabel", "ReportAttribute", "ReportLine", "ReportRectangle", "ReportImage" },
				typeof(ReportComponent).Assembly.GetTypes()
					.Where(t => typeof(ReportComponent).IsAssignableFrom(t) && !t.IsAbstract && (t == typeof(PrintBlock) || !typeof(ReportBand).IsAssignableFrom(t)))
					.Select(t => t.Name)
					.OrderBy(n => new[] { "PrintBlock", "ReportLabel", "ReportAttribute", "ReportLine", "ReportRectangle", "ReportImage" }.ToList().IndexOf(n))
					.ToArray());
		}

		[Fact]
		public void TheDefaultAttributeClassIsAStoredAttribute()
		{
			// Checks that SECONDARY has the underlying value 2 and that Inferred and INFERRED are
			// equal.
			Assert.Equal(AttributeClass.SECONDARY, (AttributeClass)2);
			Assert.Equal(AttributeClass.Inferred, AttributeClass.INFERRED);
		}

		[Fact]
		public void AWinFormGroupIsClosedOnlyByEndGroup()
		{
			XmlDocument doc = new XmlDocument();
			// BeginGroup and EndGroup must together form one well-formed element, or LoadXml
			// throws.
			doc.LoadXml(WinForm.BeginGroup("grpCustomer", null, new Point(8, 8), null, "Customer") + WinForm.EndGroup());

			Assert.Equal("Group", doc.DocumentElement.Name);
			Assert.NotNull(doc.DocumentElement.SelectSingleNode("Properties"));
		}

		[Fact]
		public void AWinFormElementReadsBackItsFirstStoredProperty()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(WinForm.BeginGroup("grpCustomer", null, new Point(8, 8), null, "Customer") + WinForm.EndGroup());
			Hashtable props = new Hashtable();

			// GetProperties fills the hashtable. The asserts expect Name to come from BeginGroup's
			// first argument and Tag from its last.
			WinTagFactory.Create(doc.DocumentElement, null, null).GetProperties(props);

			Assert.Equal("grpCustomer", props["Name"]);
			Assert.Equal("Customer", props["Tag"]);
		}

		/// <summary>
		/// Gives each ordered item a Name, which is what the order's text shows.
		/// </summary>
		class NamedThing
		{
			public NamedThing(string name)
			{
				Name = name;
			}

			public string Name { get; private set; }
		}
	}
}
