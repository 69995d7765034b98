/*
 * Whole-KB round trips: each test makes a KB in a folder of its own with m_Server.NewKB and
 * KnowledgeBase.Create, and writes attributes, a documentation part or a model property. It closes
 * the KB and reopens it through Open, so that what it reads comes from the store. Each finally
 * closes the KB before its database is dropped and its folder deleted. Two tests run on an open KB
 * alone, one with two threads racing for a model's root module and one checking that saves keep
 * versions and history. The last test removes the database behind a KB and expects the open to
 * fail with DatabaseMissing.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Wiki;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Layers.Common;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.KBStore.Tests
{
	/// <summary>
	/// Whole knowledge bases on the SQL Server stand-in, created and opened as the program does
	/// (KnowledgeBase.Create / Open after the business layer's start, Jalnora.Core.Connector).
	/// </summary>
	public class KnowledgeBaseTests : IClassFixture<StandInServer>, IClassFixture<BusinessLayer>
	{
		readonly StandInServer m_Server;

		/// <summary>
		/// Taking businessLayer makes xunit build that fixture, which registers the Transaction and
		/// Attribute types before any test here creates a KB.
		/// </summary>
		public KnowledgeBaseTests(StandInServer server, BusinessLayer businessLayer)
		{
			m_Server = server;
		}

		static KnowledgeBase Open(KBConnectionInfo info)
		{
			// A KB is reopened from its folder alone; the connection details come from what Create
			// left there.
			return KnowledgeBase.Open(new KnowledgeBase.OpenOptions(info.Location));
		}

		[Fact]
		public void AttributesSavedInANewKBAreReadBackWithTheirPropertiesAfterItIsReopened()
		{
			KBConnectionInfo info = m_Server.NewKB("objects");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				Attribute id = new Attribute(kb.DesignModel) { Name = "CustomerId", Description = "Customer Id" };
				// A property outside the named members, kept by the same Save and read back below
				// through GetPropertyValue.
				id.SetPropertyValue("ContextualTitle", "Id");
				id.Save();
				new Attribute(kb.DesignModel) { Name = "CustomerName", Description = "Customer Name" }.Save();
			}
			finally
			{
				// Closing before reopening means the reads below come from a fresh open, not from
				// objects still held in memory.
				kb.Close();
			}

			kb = Open(info);
			try
			{
				KBModel model = kb.DesignModel;
				Attribute id = Attribute.Get(model, "CustomerId");
				Assert.Equal("Customer Id", id.Description);
				Assert.Equal("Id", id.GetPropertyValue<string>("ContextualTitle"));
				Assert.Equal("Customer Name", Attribute.Get(model, "CustomerName").Description);
				// The names are sorted because the listing order is not part of the check; the
				// list must hold exactly the two saved attributes.
				Assert.Equal(new[] { "CustomerId", "CustomerName" }, model.Objects.GetAll(typeof(Attribute).GUID).Select(a => a.Name).OrderBy(n => n));
			}
			finally
			{
				// The KB is closed before its database is dropped, so the drop does not meet the
				// KB's open connections.
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		[Fact]
		public void APartSavedWithItsObjectIsReadBackWithItsContentAfterTheKBIsReopened()
		{
			KBConnectionInfo info = m_Server.NewKB("parts");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				Attribute id = new Attribute(kb.DesignModel) { Name = "CustomerId", Description = "Customer Id" };
				// The documentation page is part of the attribute and is written by the
				// attribute's own Save on the next line.
				id.Documentation.Page = new WikiPage(id.Module, id.Name, "The customer's number in the sales ledger.");
				id.Save();
			}
			finally
			{
				kb.Close();
			}

			kb = Open(info);
			try
			{
				Attribute id = Attribute.Get(kb.DesignModel, "CustomerId");
				Assert.Equal("The customer's number in the sales ledger.", id.Documentation.Page.StorableContent);
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// A model's property (the design model's DefaultEnvironment, as the editors' tests set it) is kept by the
		/// model's save (KBModel.Save, through the model manager to the store) and read back on open.
		/// </summary>
		[Fact]
		public void AModelPropertySavedWithTheModelIsReadBackAfterTheKBIsReopened()
		{
			KBConnectionInfo info = m_Server.NewKB("modelprops");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				// The property belongs to the model, not to an object, so the model itself is
				// saved; environment id 0 is what the read below expects back.
				kb.DesignModel.SetPropertyValue("DefaultEnvironment", new GxEnvironmentReference(0));
				kb.DesignModel.Save();
			}
			finally
			{
				kb.Close();
			}

			kb = Open(info);
			try
			{
				GxEnvironmentReference environment = kb.DesignModel.GetPropertyValue<GxEnvironmentReference>("DefaultEnvironment");
				Assert.NotNull(environment);
				Assert.Equal(0, environment.Id);
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		[Fact]
		public void TwoThreadsAskingForTheRootModuleOfANewModelGetTheSameOne()
		{
			KBConnectionInfo info = m_Server.NewKB("root");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.AddModel("Second");
				Barrier start = new Barrier(2);
				// Barrier(2) holds each task at SignalAndWait until the other arrives, so both
				// call GetRoot on the new model at about the same moment.
				Func<Module> getRoot = () => { start.SignalAndWait(); return Module.GetRoot(model); };
				// LongRunning gives each task its own thread; on one shared thread the first task
				// would wait at the barrier for a second that could never start.
				Task<Module> first = Task.Factory.StartNew(getRoot, TaskCreationOptions.LongRunning);
				Task<Module> second = Task.Factory.StartNew(getRoot, TaskCreationOptions.LongRunning);
				// Result blocks until each task ends; Assert.Same requires the very same Module
				// instance, not two equal ones.
				Assert.Same(first.Result, second.Result);
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		[Fact]
		public void EachSaveOfAnObjectKeepsAVersionAndAHistoryEntryThatAreListedAfterwards()
		{
			KBConnectionInfo info = m_Server.NewKB("history");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				// Taken a minute before the first save, so both saves' history entries fall after
				// it.
				DateTime start = DateTime.UtcNow.AddMinutes(-1);
				Attribute id = new Attribute(kb.DesignModel) { Name = "CustomerId", Description = "Customer Id" };
				id.Save();
				id.Description = "Customer identifier";
				id.Save();

				Assert.Equal(new[] { "Customer Id", "Customer identifier" }, id.GetVersions().Select(version => version.Description));
				// Filtered to this attribute's key, the history must read (1, Inserted) for the
				// first save and (2, Modified) for the second.
				Assert.Equal(new[] { (1, Mode.Inserted), (2, Mode.Modified) },
					kb.DesignModel.GetChangesStartingAt(start, EntityHistoryOptions.Verbose).Where(entry => entry.Key == id.Key).Select(entry => (entry.Version, entry.Operation)));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		[Fact]
		public void OpeningAKBWhoseDatabaseIsMissingFailsWithDatabaseMissing()
		{
			KBConnectionInfo info = m_Server.NewKB("missing");
			// Created and closed at once, so that the KB folder with its connection file exists.
			KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow).Close();
			// The database goes, the KB folder with its connection file stays.
			using (SqlConnection connection = new SqlConnection(info.ConnectionStringIncludeLogin))
			{
				connection.Open();
				using (SqlCommand command = new SqlCommand("DROP DATABASE [" + info.DBName + "]", connection))
					command.ExecuteNonQuery();
			}
			try
			{
				// Open must throw OpenKnowledgeBaseException itself, not a derived type, and its
				// Error must be DatabaseMissing.
				OpenKnowledgeBaseException ex = Assert.Throws<OpenKnowledgeBaseException>(() => Open(info));
				Assert.Equal(OpenKnowledgeBaseException.ErrorCode.DatabaseMissing, ex.Error);
			}
			finally
			{
				// Only the folder is deleted here; DropDatabase would try to drop the database a
				// second time.
				Directory.Delete(info.Directory, true);
			}
		}
	}
}
