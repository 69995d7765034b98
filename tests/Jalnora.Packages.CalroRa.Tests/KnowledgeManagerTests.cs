using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.KBStore.Tests;
using Jalnora.Udm.Layers.Common;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Packages.CalroRa.Tests
{
	/// <summary>
	/// The knowledge manager (097) over KBs of the KB store with the core objects' package (092) loaded (in the
	/// same class: the business layer starts once per process): export and import of Transactions and Attributes, the
	/// version operations, and normalization's index of a foreign key.
	/// </summary>
	public partial class CoreObjectsPackageTests
	{
		/// <summary>
		/// Customer and Order (which refers to the customer) with their attributes, exported from one KB and
		/// imported into a second, read back with their levels, keys and attribute properties.
		/// </summary>
		[Fact]
		public void TransactionsAndAttributesExportedAndImportedIntoASecondKBKeepTheirLevelsKeysAndProperties()
		{
			KBConnectionInfo info = m_Server.NewKB("p39_trn_export"), second = m_Server.NewKB("p39_trn_import");
			string file = Path.Combine(Path.GetTempPath(), "p39_trn_" + Guid.NewGuid().ToString("N") + ".xml");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.DesignModel;
				Transaction customer = NewTransaction(model, "Customer", "CustomerId", "CustomerName");
				Transaction order = NewTransaction(model, "Order", "OrderId", "OrderDate", "CustomerId");
				Assert.True(BLServices.KnowledgeManager.Export(model, new KBObject[] { customer, order }.Concat(Attribute.GetAll(model)).ToArray(), file, new ExportOptions()));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
			KnowledgeBase imported = KnowledgeBase.Create(second, null, second.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = imported.DesignModel;
				Output output = new Output();
				CommonServices.Output.AddListener(output);
				try
				{
					Assert.True(BLServices.KnowledgeManager.ImportFile(file, model, new ImportOptions()), string.Join("\n", output.Lines));
				}
				finally
				{
					CommonServices.Output.RemoveListener(output);
				}
				Transaction order = Transaction.Get(model, "Order");
				Assert.Equal(new[] { "OrderId:True", "OrderDate:False", "CustomerId:False" },
					order.Structure.Root.Attributes.Select(att => att.Name + ":" + att.IsKey));
				Attribute name = Attribute.Get(model, "CustomerName");
				Assert.Equal(new object[] { eDBType.VARCHAR, 40, "CustomerName description" }, new object[] { name.Type, name.Length, name.Description });
				Assert.Equal("CustomerId", Transaction.Get(model, "Customer").Structure.Root.PrimaryKey.Single().Name);
			}
			finally
			{
				imported.Close();
				m_Server.DropDatabase(second);
				File.Delete(file);
			}
		}

		/// <summary>
		/// Invoice (two levels, rules), Customer and a procedure with source in the module Billing, exported with the
		/// module and the references the Export task's ReferenceType All asks for, imported into an empty KB and exported
		/// again: both files hold the same objects in the same modules with their attributes, parts' source, levels,
		/// table indexes and the module's diagram.
		/// </summary>
		[Fact]
		public void ARoundTripWithAllReferencesKeepsTheObjectsSourceStructuresAndIndexes()
		{
			KBConnectionInfo info = m_Server.NewKB("p48_trip"), second = m_Server.NewKB("p48_trip_again");
			string first = Path.Combine(info.Directory, "trip.xml"), again = Path.Combine(info.Directory, "again.xml");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow), imported = null;
			try
			{
				KBModel model = kb.DesignModel;
				NewTransaction(model, "Customer", "CustomerId", "CustomerName");
				Transaction invoice = NewTransaction(model, "Invoice", "InvoiceId", "InvoiceDate", "CustomerId");
				TransactionLevel line = invoice.Structure.Root.AddLevel();
				line.Name = "Line";
				line.AddAttribute(NewAttribute(model, "InvoiceLineId")).IsKey = true;
				line.AddAttribute(NewAttribute(model, "InvoiceLineAmount"));
				invoice.Rules.Source = "noaccept(InvoiceDate);";
				invoice.Save();
				Module billing = new Module(model) { Name = "Billing", Parent = Module.GetRoot(model) };
				billing.Save();
				Procedure greet = new Procedure(model) { Name = "Greet", Description = "Greet", Parent = billing };
				greet.ProcedurePart.Source = GreetSource;
				greet.Save();
				Assert.Contains("InvoiceLineAmount", ExportedNames(ExportAll(model, first)));

				imported = KnowledgeBase.Create(second, null, second.Location, false, DateTime.UtcNow);
				Assert.True(BLServices.KnowledgeManager.ImportFile(first, imported.DesignModel, new ImportOptions()));
				Assert.Equal(new[] { "noaccept(InvoiceDate);", GreetSource }, new[] { Transaction.Get(imported.DesignModel, "Invoice").Rules.Source,
					Procedure.Get(imported.DesignModel, new QualifiedName("Billing.Greet")).ProcedurePart.Source });
				Assert.Contains("<Member Order=\"Ascending\">InvoiceLineId</Member>", File.ReadAllText(first));
				Assert.Equal(Content(first), Content(ExportAll(imported.DesignModel, again)));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
				if (imported != null)
				{
					imported.Close();
					m_Server.DropDatabase(second);
				}
			}
		}

		const string GreetSource = "// Greets";

		static string ExportAll(KBModel model, string file)
		{
			ExportOptions options = new ExportOptions { References = DependenciesTypes.RecursiveHard };
			var keys = new List<Jalnora.Udm.Framework.EntityKey> { Module.Get(model, new QualifiedName("Billing")).Key, Transaction.Get(model, "Customer").Key, Transaction.Get(model, "Invoice").Key, Procedure.Get(model, new QualifiedName("Billing.Greet")).Key };
			Assert.True(BLServices.KnowledgeManager.Export(model, BLServices.KnowledgeManager.GetExportObjectSet(model, keys, options), file, options));
			return file;
		}

		/// <summary>
		/// An export file's objects and attributes, without what the importing KB makes its own: the guids of the tables
		/// and indexes its normalization makes again (objects' and indexes' guids), the checksums its saves compute and its
		/// forms' class.
		/// </summary>
		static string Content(string file)
		{
			System.Xml.Linq.XElement root = System.Xml.Linq.XDocument.Load(file).Root;
			var elements = root.Element("Objects").Elements().Concat(root.Element("Attributes").Elements()).ToList();
			elements.SelectMany(element => element.DescendantsAndSelf()).Where(element => element.Name == "Object" || element.Name == "Index")
				.SelectMany(element => new[] { element.Attribute("guid"), element.Attribute("checksum") }).Where(att => att != null).ToList().ForEach(att => att.Remove());
			elements.SelectMany(element => element.Descendants("ClassGuid")).ToList().ForEach(classGuid => classGuid.Remove());
			return string.Join("\n", elements.Select(element => element.ToString()).OrderBy(text => text));
		}

		/// <summary>
		/// Order holds CustomerId outside its key: 092 normalizes its first save into the table Order under Customer,
		/// with the foreign key's index beside the primary key's.
		/// </summary>
		[Fact]
		public void AForeignKeyOutsideTheKeyHasItsIndexAfterTheTablesFirstSave()
		{
			KBConnectionInfo info = m_Server.NewKB("p39_fk_index");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.DesignModel;
				NewTransaction(model, "Customer", "CustomerId", "CustomerName");
				NewTransaction(model, "Order", "OrderId", "OrderDate", "CustomerId");
				Table order = Table.Get(model, "Order");
				Assert.Equal("Customer", order.SuperordinatedTables.Single().RelatedTable.Name);
				Assert.Equal(new[] { "Unique:OrderId", "Duplicate:CustomerId" }, order.TableIndexes.Indexes
					.Select(index => index.Index.IndexType + ":" + string.Join(",", index.Index.IndexStructure.Members.Select(member => member.Name))));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// The change defender's propagation: PropagateVersion freezes the trunk as V1 and exports its objects;
		/// after a change and an addition, PropagateChanges since V1 freezes V2 and exports only those two, and the
		/// file carries them into a second KB.
		/// </summary>
		[Fact]
		public void PropagateVersionAndPropagateChangesExportTheFrozenVersionAndWhatChangedSinceTheReference()
		{
			KBConnectionInfo info = m_Server.NewKB("p39_propagate"), second = m_Server.NewKB("p39_propagate_import");
			string all = Path.Combine(info.Directory, "version.xml"), changes = Path.Combine(info.Directory, "changes.xml");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			KnowledgeBase imported = null;
			try
			{
				KBModel model = kb.DesignModel;
				NewAttribute(model, "CustomerId");
				Attribute name = NewAttribute(model, "CustomerName");
				ChangeDefenderOptions first = new ChangeDefenderOptions("V1", "First delivery");
				Assert.True(BLServices.KnowledgeManager.PropagateVersion(model.KBVersion, all, first));
				Assert.Equal(new[] { "V1", "First delivery" }, new[] { first.FreezedVersion.Name, first.FreezedVersion.Description });
				Assert.Equal(new[] { "CustomerId", "CustomerName" }, ExportedNames(all));

				name.Description = "Name of the customer";
				name.Save();
				NewAttribute(model, "CustomerPhone");
				ChangeDefenderOptions next = new ChangeDefenderOptions("V2", null);
				Assert.True(BLServices.KnowledgeManager.PropagateChanges(model.KBVersion, first.FreezedVersion, changes, next));
				Assert.Equal("V2", next.FreezedVersion.Name);
				Assert.Equal(new[] { "CustomerName", "CustomerPhone" }, ExportedNames(changes));

				imported = KnowledgeBase.Create(second, null, second.Location, false, DateTime.UtcNow);
				Assert.True(BLServices.KnowledgeManager.ImportFile(changes, imported.DesignModel, new ImportOptions()));
				Assert.Equal("Name of the customer", Attribute.Get(imported.DesignModel, "CustomerName").Description);
				Assert.NotNull(Attribute.Get(imported.DesignModel, "CustomerPhone"));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
				if (imported != null)
				{
					imported.Close();
					m_Server.DropDatabase(second);
				}
			}
		}

		/// <summary>
		/// The names of the objects and attributes an export file holds (the KB's own objects of a new KB left out).
		/// </summary>
		static string[] ExportedNames(string file)
		{
			System.Xml.Linq.XElement root = System.Xml.Linq.XDocument.Load(file).Root;
			return root.Element("Objects").Elements().Concat(root.Element("Attributes").Elements())
				.Select(element => (string)element.Attribute("name")).Where(name => name != "ToBeDefined" && name != "Default").OrderBy(name => name).ToArray();
		}

		/// <summary>
		/// The bulk copy's model map: the design model's version with its environments' models; with fullKB every
		/// version of the KB (here the trunk and a frozen V1).
		/// </summary>
		[Fact]
		public void GetBulkModelsMapsEachVersionsModelToItsEnvironmentsModels()
		{
			KBConnectionInfo info = m_Server.NewKB("p39_bulk");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.DesignModel;
				KBModel frozen = Jalnora.Architecture.Common.Helpers.KBVersionHelper.FreezeModel("V1", "V1", model.KBVersion).ModelVersion;
				Dictionary<int, List<int>> design = BLServices.KnowledgeManager.GetBulkModels(model, false, new List<int>());
				Assert.Equal(new[] { model.Id }, design.Keys);
				Assert.Equal(model.Environment.Models.Select(environment => environment.Id), design[model.Id]);
				Assert.Equal(new[] { model.Id, frozen.Id }, BLServices.KnowledgeManager.GetBulkModels(model, true, new List<int>()).Keys.OrderBy(id => id));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// A revision set as active (as the comparer's HistoryManager asks) is the object's current one, saved as a new
		/// revision; a frozen version's model refuses it.
		/// </summary>
		[Fact]
		public void ARevisionSetAsActiveIsTheObjectsCurrentOneAsANewRevision()
		{
			KBConnectionInfo info = m_Server.NewKB("p39_active");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.DesignModel;
				Attribute name = NewAttribute(model, "CustomerName");
				name.Description = "Name of the customer";
				name.Save();
				KBObject first = model.Objects.GetVersions(name.Key).OrderBy(revision => revision.VersionId).First();
				Assert.True(BLServices.KnowledgeManager.SetAsActive(model, first));
				Assert.Equal("CustomerName", Attribute.Get(model, "CustomerName").Description);
				Assert.Equal(3, model.Objects.GetVersions(name.Key).Count());

				KBModel frozen = Jalnora.Architecture.Common.Helpers.KBVersionHelper.FreezeModel("V1", "V1", model.KBVersion).ModelVersion;
				Assert.False(BLServices.KnowledgeManager.SetAsActive(frozen, first));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// A module whose description an export file gives only as its element's attribute (as an Import task's
		/// file may) is imported with that description.
		/// </summary>
		[Fact]
		public void AModuleImportedFromAFileKeepsTheDescriptionOfItsElement()
		{
			KBConnectionInfo info = m_Server.NewKB("p39_module");
			string file = Path.Combine(Path.GetTempPath(), "p39_module_" + Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(file, "<ExportFile><KMW><MajorVersion>3</MajorVersion><MinorVersion>3</MinorVersion></KMW><Objects><Object " +
				"guid=\"2300b8f4-922e-40ff-9b72-7229da1f671e\" name=\"Billing\" type=\"c88fffcd-b6f8-0000-8fec-00b5497e2117\" " +
				"description=\"Billing module\"><Properties /></Object></Objects></ExportFile>");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				Assert.True(BLServices.KnowledgeManager.ImportFile(file, kb.DesignModel, new ImportOptions()));
				Assert.Equal("Billing module", Module.Get(kb.DesignModel, new QualifiedName("Billing")).Description);
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
				File.Delete(file);
			}
		}

		/// <summary>
		/// A procedure's variable of an SDT: the export with all references (as the Export task's ReferenceType All)
		/// takes the SDT along.
		/// </summary>
		[Fact]
		public void AVariableOfAStructuredTypeTakesItAlongInAnExportWithAllReferences()
		{
			KBConnectionInfo info = m_Server.NewKB("p48_var_sdt");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.DesignModel;
				SDT point = new SDT(model) { Name = "Point", Description = "Point" };
				point.SDTStructure.Root.AddItem("X", eDBType.NUMERIC, 4);
				point.Save();
				Procedure draw = new Procedure(model) { Name = "Draw", Description = "Draw" };
				Variable at = new Variable(draw.Variables) { Name = "At" };
				Assert.True(CaldaTro.Common.Types.DataType.ParseInto(model, "Point", at));
				draw.Variables.Variables.Add(at);
				draw.Save();
				ExportOptions options = new ExportOptions { References = DependenciesTypes.RecursiveHard };
				Assert.Contains(point.Key, BLServices.KnowledgeManager.GetExportObjectSet(model, new List<Jalnora.Udm.Framework.EntityKey> { draw.Key }, options));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// One import of a file whose web panel First calls Second, later in the file: First is saved (the import's
		/// resolver answers Second with its header) and keeps its call; Third, which calls an object neither the KB nor
		/// the file has, still fails.
		/// </summary>
		[Fact]
		public void AnObjectCallingOneLaterInTheFileIsImportedInOnePass()
		{
			KBConnectionInfo info = m_Server.NewKB("p48_order");
			string file = Path.Combine(info.Directory, "order.xml");
			Func<string, string, string> webPanel = (name, source) => "<Object guid=\"" + Guid.NewGuid() + "\" name=\"" + name +
				"\" type=\"c9584656-94b6-4ccd-890f-332d11fc2c25\" description=\"" + name + "\"><Part type=\"c44bd5ff-f918-415b-98e6-aca44fed84fa\">" +
				"<Source><![CDATA[" + source + "]]></Source><Properties /></Part><Properties /></Object>";
			File.WriteAllText(file, "<ExportFile><KMW><MajorVersion>3</MajorVersion><MinorVersion>3</MinorVersion></KMW><Objects>" +
				webPanel("First", "Event 'Go'\n\tSecond.Call()\nEndEvent") + webPanel("Second", "") + webPanel("Third", "Event 'Go'\n\tMissing.Call()\nEndEvent") + "</Objects></ExportFile>");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			Output output = new Output();
			CommonServices.Output.AddListener(output);
			try
			{
				Assert.False(BLServices.KnowledgeManager.ImportFile(file, kb.DesignModel, new ImportOptions()));
				Func<string, string> outcome = name => output.Lines[output.Lines.IndexOf("Importing Web Panel '" + name + "'...") + 1].Trim();
				Assert.Equal(new[] { "successful", "successful", "failed" }, new[] { outcome("First"), outcome("Second"), outcome("Third") });
				Assert.Equal("Event 'Go'\n\tSecond.Call()\nEndEvent", WebPanel.Get(kb.DesignModel, new QualifiedName("First")).Events.Source);
			}
			finally
			{
				CommonServices.Output.RemoveListener(output);
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// Desk's Checkout calls Stock's Restock by the name the module Desk writes it with, Restock, before Restock in the
		/// file: one import into an empty KB saves both.
		/// </summary>
		[Fact]
		public void AnObjectCallingOneOfAnotherModuleLaterInTheFileIsImportedInOnePass()
		{
			KBConnectionInfo info = m_Server.NewKB("p58_modules");
			string file = Path.Combine(info.Directory, "modules.xml");
			Func<string, string, string> procedure = (name, source) => "<Object name=\"" + name.Split('.')[1] + "\" fullyQualifiedName=\"" + name + "\" type=\"" + ObjClass.Procedure +
				"\" description=\"" + name + "\"><Part type=\"" + PartType.Procedure + "\"><Source><![CDATA[" + source + "]]></Source><Properties /></Part><Properties /></Object>";
			File.WriteAllText(file, "<ExportFile><KMW><MajorVersion>3</MajorVersion><MinorVersion>3</MinorVersion></KMW><Objects>" + string.Concat(new[] { "Stock", "Desk" }.Select(module =>
				"<Object name=\"" + module + "\" type=\"" + typeof(Module).GUID + "\" description=\"" + module + "\"><Properties /></Object>")) +
				procedure("Desk.Checkout", "Restock.Call()") + procedure("Stock.Restock", "msg('Restocked')") + "</Objects></ExportFile>");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				Assert.True(BLServices.KnowledgeManager.ImportFile(file, kb.DesignModel, new ImportOptions()));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// A Transaction whose level has no attribute is refused with its own reason alone (its retry with its
		/// normalization data only is a clone of its item, which reads the file's information).
		/// </summary>
		[Fact]
		public void ATransactionWithAnEmptyLevelIsRefusedWithItsOwnReasonAlone()
		{
			KBConnectionInfo info = m_Server.NewKB("p58_empty_level");
			string file = Path.Combine(info.Directory, "product.xml");
			File.WriteAllText(file, "<ExportFile><KMW><MajorVersion>3</MajorVersion><MinorVersion>3</MinorVersion></KMW><Objects><Object name=\"Product\" type=\"" + ObjClass.Transaction +
				"\" description=\"Products\"><Part type=\"" + PartType.Structure + "\"><Level /></Part></Object></Objects></ExportFile>");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			Output output = new Output();
			CommonServices.Output.AddListener(output);
			try
			{
				Assert.False(BLServices.KnowledgeManager.ImportFile(file, kb.DesignModel, new ImportOptions()));
				Assert.Contains(output.Lines, line => line.Contains("Level <Product> is empty"));
				Assert.DoesNotContain(output.Lines, line => line.Contains("Object reference"));
			}
			finally
			{
				CommonServices.Output.RemoveListener(output);
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// A file's deletion of an object the KB does not hold (deleted already, or never imported) is skipped.
		/// </summary>
		[Fact]
		public void ADeletionOfAnObjectTheKBDoesNotHoldIsSkipped()
		{
			KBConnectionInfo info = m_Server.NewKB("p75_delete_missing");
			string file = Path.Combine(info.Directory, "delete.xml");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				ExportAction delete = BLServices.KnowledgeManager.GetDeleteAction(ObjClass.Attribute, Guid.NewGuid());
				Assert.True(BLServices.KnowledgeManager.Export(kb.DesignModel, new List<Jalnora.Udm.Framework.EntityKey>(), new[] { delete }, file, new ExportOptions()));
				Assert.True(BLServices.KnowledgeManager.ImportFile(file, kb.DesignModel, new ImportOptions()));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// An export file of an earlier format (2.1) declared in iso-8859-1 is read through a converted copy; the
		/// file itself is left as it was.
		/// </summary>
		[Fact]
		public void AnEarlierFormatFileInAnotherEncodingIsLeftAsItWasByItsImport()
		{
			KBConnectionInfo info = m_Server.NewKB("p75_v2_file");
			string file = Path.Combine(info.Directory, "v2.xml");
			string text = "<?xml version=\"1.0\" encoding=\"iso-8859-1\"?>\n<ExportFile><KMW><MajorVersion>2</MajorVersion><MinorVersion>1</MinorVersion>" +
				"<Path>Shop</Path><Build>100</Build></KMW><Objects /></ExportFile>\n";
			File.WriteAllText(file, text);
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				Assert.True(BLServices.KnowledgeManager.ImportFile(file, kb.DesignModel, new ImportOptions()));
				Assert.Equal(text, File.ReadAllText(file));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// The lines of the output (the import's messages), kept for an assertion's message.
		/// </summary>
		sealed class Output : IOutputTarget
		{
			public readonly List<string> Lines = new List<string>();

			public void Add(OutputError value) { Lines.Add(value.Text); }
			public void StartSection(string sectionName) { }
			public void StartSection(string sectionId, string sectionName) { }
			public void StartSection(string sectionName, bool reuseSection) { }
			public void StartSection(string sectionId, string sectionName, bool reuseSection) { }
			public void EndSection(string sectionName, bool success) { }
			public void EndSection(string sectionId, string sectionName, bool success) { }
			public void Clear() { }
			public void AddText(string value) { Lines.Add(value); }
			public void AddLine(string value) { Lines.Add(value); }
			public void AddWarningLine(string value) { Lines.Add(value); }
			public void AddErrorLine(string value) { Lines.Add(value); }
			public void AddAll(IOutputMessages output, bool textOnly) { Lines.AddRange(output.Select(message => message.Text)); }
			public void Show() { }
		}

		/// <summary>
		/// A transaction of one level: the first attribute its key; attributes the model has not are made
		/// (numeric ids, the rest VarChar(40)).
		/// </summary>
		static Transaction NewTransaction(KBModel model, string name, params string[] attributes)
		{
			Transaction transaction = new Transaction(model) { Name = name, Description = name + " transaction" };
			foreach (string attName in attributes)
			{
				Attribute attribute = Attribute.Get(model, attName);
				if (attribute == null)
				{
					attribute = new Attribute(model) { Name = attName, Description = attName + " description" };
					if (!attName.EndsWith("Id"))
					{
						attribute.Type = eDBType.VARCHAR;
						attribute.Length = 40;
					}
					attribute.Save();
				}
				transaction.Structure.Root.AddAttribute(attribute).IsKey = attName == attributes[0];
			}
			transaction.Save();
			return transaction;
		}
	}
}
