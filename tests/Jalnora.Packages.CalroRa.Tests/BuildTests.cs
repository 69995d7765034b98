using System;
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common;
using CaldaTro.Common.Build;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Templates.Definition;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parser;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.KBStore.Tests;
using Jalnora.Udm.Layers.Common;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Packages.CalroRa.Tests
{
	/// <summary>
	/// The build on a KB with an environment (its generator and data store categories and a .NET model, as a KB
	/// template's environment gives them) and two Transactions, Customer and Product, through the specifier and
	/// generators the host loads from Packages/ (stubs/Specifier).
	/// </summary>
	public class BuildTests : IClassFixture<StandInServer>, IClassFixture<BusinessLayer>
	{
		readonly StandInServer m_Server;

		public BuildTests(StandInServer server, BusinessLayer businessLayer)
		{
			m_Server = server;
		}

		void InKBWithTwoTransactions(string name, Action<KnowledgeBase> test)
		{
			KBConnectionInfo info = m_Server.NewKB(name);
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				ModelTemplate model = new ModelTemplate { Name = "NETModel", RelativePath = "CSharpModel", Environments = new Jalnora.Architecture.Common.Templates.Definition.Environment[0],
					Properties = new[] { new PropertiesProperty { Name = "ModelType", Value = "MainKBModel" }, new PropertiesProperty { Name = "Generator", Value = "15" } } };
				kb.AddModel(model, new KbTemplate { Models = new[] { model } });
				NewTransaction(kb.DesignModel, "Customer");
				NewTransaction(kb.DesignModel, "Product");
				test(kb);
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		static void NewTransaction(KBModel model, string name)
		{
			Transaction transaction = new Transaction(model) { Name = name, Description = name };
			transaction.Structure.Root.AddAttribute(NewAttribute(model, name + "Id")).IsKey = true;
			transaction.Structure.Root.AddAttribute(NewAttribute(model, name + "Name"));
			transaction.Save();
		}

		static Attribute NewAttribute(KBModel model, string name)
		{
			Attribute attribute = new Attribute(model) { Name = name, Description = name };
			attribute.Save();
			return attribute;
		}

		static QueryObject NewQuery(KBModel model, string name, params string[] attributes)
		{
			QueryObject query = new QueryObject(model) { Name = name, Description = name };
			foreach (string attribute in attributes)
				query.QueryStructurePart.Elements.Add(new QueryLanguageParser(query.QueryStructurePart, ParserType.QueryElement).ParseQueryElement(attribute, false));
			query.QueryStructurePart.Dirty = true;
			query.Save();
			return query;
		}

		/// <summary>
		/// The command the BuildAll task runs: it specifies and generates, and the specification's results name
		/// each Transaction.
		/// </summary>
		[Fact]
		public void BuildAllSpecifiesEachTransactionOfTheKB()
		{
			InKBWithTwoTransactions("buildall", kb =>
			{
				BuildArgs args = new BuildArgs(new DevelopmentWorkingSet(kb.DesignModel.Environment.TargetModel), BuildOptions.BuildAll | BuildOptions.SubmitChanges | BuildOptions.Navigation, Enumerable.Empty<Jalnora.Udm.Framework.EntityKey>());

				Assert.True(BuildCommandFactory.Factory.Create(args).Do());
				Assert.Equal(new[] { "Customer", "Product" }, SpecResultInterpreter.CreateEventArgs(kb.DesignModel).Items.Select(item => item.Name).OrderBy(n => n));
			});
		}

		/// <summary>
		/// A specification asked of the specifier daemon through its client: the client starts the daemon (in
		/// process, as its switch allows) and the daemon answers the task it sends.
		/// </summary>
		[Fact]
		public void TheSpecifierDaemonAnswersItsClient()
		{
			InKBWithTwoTransactions("daemon", kb =>
			{
				KBModel model = kb.DesignModel;
				BuildDaemonClient.UseInProcessDaemon = true;
				Assert.True(BuildDaemonClient.SpecDaemonClient.InitializeInProcessDaemon(model, (knowledgeBase, genId, segment, mutex, processId) => CalroRaServices.Specifier.StartDaemon(knowledgeBase, segment, mutex, processId)));

				Assert.True(BuildDaemonClient.SpecDaemonClient.SpecifyAll(model, BuildOptions.None, (section, m) => true, m => true));
				Assert.Equal(2, SpecResultInterpreter.CreateEventArgs(model).Items.Count);
			});
		}

		/// <summary>
		/// A query's SQL sentence names the tables the normalization gave its elements' attributes.
		/// </summary>
		[Fact]
		public void AQueryOnAttributesOfTwoTablesHasASentenceNamingBoth()
		{
			InKBWithTwoTransactions("query", kb =>
			{
				QueryObject query = NewQuery(kb.DesignModel, "CustomersAndProducts", "CustomerName", "ProductName");

				Assert.Equal("SELECT T1.CustomerName, T2.ProductName FROM Customer T1, Product T2", query.QuerySQLSentencePart.GetSQLSentence);
			});
		}

		/// <summary>
		/// A query on an attribute no table holds gets no sentence and its error.
		/// </summary>
		[Fact]
		public void AQueryOnAnAttributeNoTableHoldsHasNoSentenceAndAnError()
		{
			InKBWithTwoTransactions("loose", kb =>
			{
				NewAttribute(kb.DesignModel, "Loose");
				QueryObject query = NewQuery(kb.DesignModel, "LooseQuery", "Loose");
				List<string> sentences, errors;
				List<GxDataStore> dataStores;

				QuerySQLSentencePart.CalculateSQLSentences(new List<QueryObject> { query }, out sentences, out dataStores, out errors);
				Assert.Equal("", sentences.Single());
				Assert.Contains("Loose", errors.Single());
			});
		}
	}
}
