using System;
using System.IO;
using System.Linq;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Layers.Framework;
using CaldaTro.Common.Services;
using CaldaTro.Common.Wiki;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Udm.Layers.Common;
using Jalnora.KBStore.Tests;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Packages.CalroRa.Tests
{
	/// <summary>
	/// Starts the business layer as the build tasks do (Jalnora.Core.Connector) over the Packages folder beside the
	/// tests, which holds 092; once for the test classes that use it.
	/// </summary>
	public sealed class BusinessLayer
	{
		static bool s_Started;

		public BusinessLayer()
		{
			if (s_Started)
				return;
			s_Started = true;
			string directory = AppDomain.CurrentDomain.BaseDirectory;
			Jalnora.Core.Connector.CustomStartBL(directory, Path.Combine(directory, "Packages"), false);
		}
	}

	public partial class CoreObjectsPackageTests : IClassFixture<StandInServer>, IClassFixture<BusinessLayer>
	{
		readonly StandInServer m_Server;

		public CoreObjectsPackageTests(StandInServer server, BusinessLayer businessLayer)
		{
			m_Server = server;
		}

		/// <summary>
		/// The host finds the package in Packages/ and registers the services its declaration names (those the
		/// core's CalroRaServices and the KB's conversion ask for), and the object types it declares.
		/// </summary>
		[Fact]
		public void TheHostLoadsTheCoreObjectsPackageWithItsServicesAndObjectTypes()
		{
			Assert.Contains(GeneralPackageManager.Manager.Packages, package => package.GetType().FullName == "Jalnora.Packages.CalroRa.Package");
			Assert.NotNull(CalroRaServices.Normalization);
			Assert.NotNull(CalroRaServices.Tables);
			Assert.NotNull(GxServiceManager.Services.GetService(CalroRaServicesGuid.SKBConversionService));
			Assert.NotNull(KBObjectDescriptor.Get<Transaction>());
			Assert.NotNull(KBObjectDescriptor.Get<Table>());
		}

		/// <summary>
		/// At its start the package loads the inspectors of Inspectors/ beside the program (the external-object
		/// importer's): the WSDL and JSON inspectors are found by their assembly attribute.
		/// </summary>
		[Fact]
		public void ThePackageLoadsTheExternalObjectInspectorsBesideTheProgram()
		{
			string[] inspectors = CalroRaServices.ExternalObjectInspector.Inspectors.Select(inspector => inspector.GetType().FullName).ToArray();
			Assert.Contains("Jalnora.EldeRen.Inspectors.WSDL.WsdlInspector", inspectors);
			Assert.Contains("Json2SDT.JsonInspector", inspectors);
		}

		/// <summary>
		/// A Transaction with two levels saved in a new KB: 092 normalizes it on save (a table per level key, the
		/// line's table under the invoice's), and the reopened KB reads the transaction and its tables back.
		/// </summary>
		[Fact]
		public void ATransactionSavedInANewKBIsReadBackWithItsTablesAfterItIsReopened()
		{
			KBConnectionInfo info = m_Server.NewKB("transaction");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.DesignModel;
				Attribute invoiceId = NewAttribute(model, "InvoiceId"), date = NewAttribute(model, "InvoiceDate");
				Attribute lineId = NewAttribute(model, "InvoiceLineId"), amount = NewAttribute(model, "InvoiceLineAmount");
				Transaction invoice = new Transaction(model) { Name = "Invoice", Description = "Invoice" };
				TransactionLevel root = invoice.Structure.Root;
				root.AddAttribute(invoiceId).IsKey = true;
				root.AddAttribute(date);
				TransactionLevel line = root.AddLevel();
				line.Name = "Line";
				line.AddAttribute(lineId).IsKey = true;
				line.AddAttribute(amount);
				invoice.Save();
			}
			finally
			{
				kb.Close();
			}

			kb = KnowledgeBase.Open(new KnowledgeBase.OpenOptions(info.Location));
			try
			{
				KBModel model = kb.DesignModel;
				Transaction invoice = Transaction.Get(model, "Invoice");
				Assert.Equal(new[] { "InvoiceId", "InvoiceDate", "InvoiceLineId", "InvoiceLineAmount" },
					invoice.Structure.Root.GetAllItems<TransactionAttribute>().Select(att => att.Name));
				Table header = Table.Get(model, "Invoice"), lines = Table.Get(model, "InvoiceLine");
				Assert.Equal(new[] { "InvoiceId", "InvoiceDate" }, header.TableStructure.Attributes.Select(att => att.Name));
				Assert.Equal(new[] { "InvoiceId", "InvoiceLineId" }, lines.TableStructure.PrimaryKey.Select(att => att.Name));
				Assert.Equal("Invoice", lines.SuperordinatedTables.Single().RelatedTable.Name);
				// Its indexes: the primary key (unique) and the foreign key to the invoice's table.
				Assert.Equal(new[] { "Unique:InvoiceId,InvoiceLineId", "Duplicate:InvoiceId" }, lines.TableIndexes.Indexes
					.Select(index => index.Index.IndexType + ":" + string.Join(",", index.Index.IndexStructure.Members.Select(member => member.Name))));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// The conversion that links a talk page to the page it talks about runs on a KB's design model when the KB
		/// is opened: "Talk:Notes" (no underscore, so it names no object) is passed over, and "Talk:Document_Intro"
		/// still adds its link to the documentation of the wiki page Intro, and the conversion is recorded as done.
		/// </summary>
		[Fact]
		public void OpeningAKBLinksEachTalkPageToItsPageWhenATalkPageNameHasNoUnderscore()
		{
			const string conversion = "LINK_TALK_DOCUMENT_FROM_PARENT";
			KBConnectionInfo info = m_Server.NewKB("talk");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				foreach (string name in new[] { "Intro", "Talk:Notes", "Talk:Document_Intro" })
				{
					WikiPageKBObject page = new WikiPageKBObject(kb.DesignModel) { Name = name };
					page.Part.Page = new WikiPage(page.Module, name, "About " + name);
					page.Save();
				}
				kb.Properties.SetPropertyValue("ConversionNumber", string.Join(";", kb.Properties.GetPropertyValue<string>("ConversionNumber").Split(';').Where(id => id != conversion)));
				kb.Properties.Save();
			}
			finally
			{
				kb.Close();
			}

			kb = KnowledgeBase.Open(new KnowledgeBase.OpenOptions(info.Location));
			try
			{
				Assert.Contains(conversion, kb.Properties.GetPropertyValue<string>("ConversionNumber").Split(';'));
				WikiPageKBObject intro = (WikiPageKBObject)kb.DesignModel.Objects.Get(typeof(WikiPageKBObject).GUID, new QualifiedName("Intro"));
				Assert.EndsWith("About Intro<hr><p>See [[Document.Talk:Document_Intro]]</p>", intro.Part.Page.EditableContent);
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		static Attribute NewAttribute(KBModel model, string name)
		{
			Attribute attribute = new Attribute(model) { Name = name, Description = name };
			attribute.Save();
			return attribute;
		}
	}
}
