/*
 * Builds a small KB on a TdsServer started for each test instance: Customer and Order transactions
 * share CustomerId, and Order's primary key index is renamed. The schema is then written sorted by
 * name, and the test checks that each index keeps its type. Run gives every task a fresh
 * BuildDaemon BuildEngine. Dispose, called by xUnit after each test, drops the KB's database,
 * stops the server and deletes the KB folder.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Microsoft.Build.Framework;
using SqlServerStandIn;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Elderen.MsBuild.Tasks.Tests
{
	/// <summary>
	/// The schema tasks through BuildDaemon's BuildEngine on the SQL Server stand-in.
	/// </summary>
	public class SchemaAndMessagesTests : IDisposable
	{
		/// <summary>
		/// Field initializers run for each test instance, so every test gets its own server port
		/// and its own KB name of eight hex digits.
		/// </summary>
		private readonly int m_Port = TdsServer.Start(0, TdsServer.DefaultMySql).Port;
		private readonly string m_Name = "msbuild_" + Guid.NewGuid().ToString("N").Substring(0, 8);

		private string Directory
		{
			get { return Path.Combine(Path.GetTempPath(), m_Name); }
		}

		private static bool Run(ITask task)
		{
			task.BuildEngine = (IBuildEngine)Activator.CreateInstance(Assembly.Load("BuildDaemon").GetType("Elderen.MsBuild.Daemon.BuildEngine"), true);
			return task.Execute();
		}

		private static Attribute NewAttribute(KBModel model, string name)
		{
			Attribute attribute = new Attribute(model) { Name = name, Description = name };
			attribute.Save();
			return attribute;
		}

		/// <summary>
		/// Order's primary key index, renamed OrderKey, comes after its foreign key's index _IOrder2 by name.
		/// </summary>
		[Fact]
		public void TheSchemaSortedByNameKeepsThePrimaryKeyIndexsType()
		{
			Assert.True(Run(new CreateKnowledgeBase { Directory = Directory, DBName = "GX_KB_" + m_Name, ServerInstance = "127.0.0.1," + m_Port,
				IntegratedSecurity = false, UserId = "sqlserver", Password = "sqlserver", Template = "Empty.kbtemplate", Overwrite = true }));
			// This CloseKnowledgeBase is never executed. It is used only to reach the KB that the
			// create task left open.
			KBModel model = new CloseKnowledgeBase().KB.DesignModel;
			Attribute customerId = NewAttribute(model, "CustomerId");
			Transaction customer = new Transaction(model) { Name = "Customer", Description = "Customer" };
			// AddAttribute returns the structure's entry for the attribute, and setting its IsKey
			// makes CustomerId Customer's key.
			customer.Structure.Root.AddAttribute(customerId).IsKey = true;
			customer.Save();
			Transaction order = new Transaction(model) { Name = "Order", Description = "Order" };
			order.Structure.Root.AddAttribute(NewAttribute(model, "OrderId")).IsKey = true;
			// Here CustomerId is added without IsKey, so it is not part of Order's key.
			order.Structure.Root.AddAttribute(customerId);
			order.Save();
			// The first index of Order's table is taken as the primary key index to rename.
			Index key = Table.Get(model, "Order").TableIndexes.Indexes[0].Index;
			key.Name = "OrderKey";
			key.Save();
			string file = Path.Combine(Directory, "kb.xml");

			Assert.True(Run(new WriteKnowledgeBaseSchema { File = file, DesignModel = true, SortByName = true }));
			// The KB is closed before the written file is read.
			Assert.True(Run(new CloseKnowledgeBase()));
			// Each index becomes Name:Type in document order, so one comparison checks both the
			// sorted order and that OrderKey still reads PrimaryKey after its rename.
			Assert.Equal(new[] { "_IOrder2:Physical", "OrderKey:PrimaryKey" }, XDocument.Load(file).Descendants("Table").Single(t => (string)t.Element("Name") == "Order")
				.Descendants("Index").Select(index => (string)index.Element("Name") + ":" + (string)index.Element("Type")));
		}

		public void Dispose()
		{
			using (SqlConnection connection = new SqlConnection("Data Source=127.0.0.1," + m_Port + ";User ID=sqlserver;Password=sqlserver"))
			{
				connection.Open();
				using (SqlCommand command = new SqlCommand("DROP DATABASE IF EXISTS [GX_KB_" + m_Name + "]", connection))
					command.ExecuteNonQuery();
			}
			TdsServer.StopCurrent();
			SqlConnection.ClearAllPools();
			// The full System.IO name is needed because the Directory property hides the type.
			if (System.IO.Directory.Exists(Directory))
				System.IO.Directory.Delete(Directory, true);
		}
	}
}
