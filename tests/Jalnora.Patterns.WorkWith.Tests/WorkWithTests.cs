using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.KBStore.Tests;
using Jalnora.Layers.Framework;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Udm.Layers.Common;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.WorkWith.Tests
{
	/// <summary>
	/// Starts the business layer as the build tasks do (their first use starts it through Jalnora.Core.Connector
	/// from the folder beside them), which loads the packages of the packages folder beside the tests: the core
	/// objects (092), the language (158), the knowledge manager (097) and the patterns package, which loads the
	/// WorkWith pattern.
	/// </summary>
	public sealed class BusinessLayer
	{
		public BusinessLayer()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Jalnora.MsBuild.Common.JalnoraTask).TypeHandle);
		}
	}

	static class KnowledgeBases
	{
		/// <summary>
		/// A new KB on the KB store for a check of its design model, closed and dropped after.
		/// </summary>
		public static void InNewKB(this StandInServer server, string name, Action<KBModel> check)
		{
			KBConnectionInfo info = server.NewKB(name);
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				check(kb.DesignModel);
			}
			finally
			{
				kb.Close();
				server.DropDatabase(info);
			}
		}
	}

	/// <summary>
	/// WorkWith instances in a KB on the KB store; the transaction is a Customer (CustomerId, its key, and
	/// CustomerName).
	/// </summary>
	public class WorkWithTests : IClassFixture<StandInServer>, IClassFixture<BusinessLayer>
	{
		readonly StandInServer m_Server;

		public WorkWithTests(StandInServer server, BusinessLayer businessLayer)
		{
			m_Server = server;
		}

		internal static Transaction Customer(KBModel model)
		{
			Attribute id = new Attribute(model) { Name = "CustomerId", Description = "Customer Id" };
			id.Save();
			Attribute name = new Attribute(model) { Name = "CustomerName", Description = "Customer Name", Type = eDBType.VARCHAR, Length = 40 };
			name.Save();
			Transaction transaction = new Transaction(model) { Name = "Customer", Description = "Customer" };
			transaction.Structure.Root.AddAttribute(id).IsKey = true;
			transaction.Structure.Root.AddAttribute(name);
			return transaction;
		}

		/// <summary>
		/// The pattern's generator makes an instance's default from the transaction's structure: a
		/// level with its description attribute, the selection (its attributes, the description
		/// attribute's order and filter) and the view (key parameters, caption, the general tab with
		/// its actions), named as the settings give.
		/// </summary>
		[Fact]
		public void TheInstanceMadeFromATransactionHasItsLevelWithSelectionAndViewFromItsStructure()
		{
			m_Server.InNewKB("workwith_default", CheckDefaultInstance);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckDefaultInstance(KBModel model)
		{
			Transaction transaction = Customer(model);
			transaction.Save();
			PatternInstance instance = new PatternInstance(model, WorkWithPattern.Id);
			// As the engine makes an instance's default: the pattern's own generator on the parent.
			DefaultInstanceGenerator generator = (DefaultInstanceGenerator)new WorkWithPattern().GetInstanceGenerator();
			generator.Generate(transaction, instance);

			WorkWithInstance workWith = WorkWithInstance.Load(instance);
			LevelElement level = Assert.Single(workWith.Levels);
			Assert.Equal("Customer", level.Name);
			Assert.Equal("CustomerName", level.DescriptionAttribute.Attribute.Name);

			SelectionElement selection = level.Selection;
			Assert.Equal("Work With Customers", selection.Description);
			Assert.Equal("WorkWithCustomer", selection.ObjectName);
			Assert.Equal(new[] { "CustomerId", "CustomerName" }, selection.Attributes.Select(a => a.Attribute.Name));
			Assert.Equal("CustomerName like &CustomerName when not &CustomerName.IsEmpty()", Assert.Single(selection.Filter.Conditions));

			ViewElement view = level.View;
			Assert.Equal("ViewCustomer", view.ObjectName);
			Assert.Equal("CustomerName.ToString()", view.Caption);
			Assert.Equal("CustomerId", view.Parameters.List());
			TabElement general = Assert.Single(view.Tabs);
			Assert.Equal("CustomerGeneral", general.Wcname);
			Assert.Equal(new[] { "Update", "Delete" }, general.Actions.Select(a => a.Name));
		}

		/// <summary>
		/// Applying the instance with its default ("Apply WW Style") imports the pattern's resource
		/// (the structured type TransactionContext) and saves the instance, the objects its
		/// definition lists for its elements, named as the settings give, and the transaction with
		/// the rules and events the pattern writes into it (validated by the language); applied
		/// again after the settings name the selection otherwise, the selection is renamed and so is
		/// its call in the transaction's events, the generated blocks being found again by their
		/// markers in the source read back. An event calling a mode the language does not have is
		/// still refused.
		/// </summary>
		[Fact]
		public void ApplyingTheInstanceSavesTheObjectsItGeneratesAndAgainAfterTheSettingsChangeRenamesThem()
		{
			m_Server.InNewKB("workwith_apply", CheckApply);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckApply(KBModel model)
		{
			Transaction transaction = Customer(model);
			transaction.Save();
			PatternInstance instance = PatternVirtualPartItem.ItemsOf(transaction).Single(item => item.Pattern == WorkWithPattern.Definition).PatternInstance;

			Assert.True(PatternEngine.ApplyPattern(instance, new ApplySettings()));
			Assert.NotNull(WebPanel.Get(model, "WorkWithCustomer"));
			Assert.NotNull(WebPanel.Get(model, "ViewCustomer"));
			// The pattern's resource, imported as it was applied: the type of the transaction's &TrnContext.
			SDT context = SDT.Get(model, "TransactionContext");
			Assert.Equal(new[] { "TransactionName", "CallerOnDelete", "Attributes" }, context.SDTStructure.Root.Items.Select(item => item.Name));
			Assert.Equal(eDBType.BOOLEAN, ((SDTItem)context.SDTStructure.Root.GetItem("CallerOnDelete")).Type);
			Assert.Equal("Attribute", ((SDTLevel)context.SDTStructure.Root.GetItem("Attributes")).CollectionItemName);
			transaction = Transaction.Get(model, "Customer");
			Assert.Contains("parm(in:&Mode, in:&CustomerId);", transaction.Rules.Source);
			Assert.Contains("If (&Mode = TrnMode.Insert)", transaction.Events.Source);
			Assert.Contains("ViewCustomer.Call(CustomerId, \"\")", transaction.Events.Source);
			Assert.Contains("WorkWithCustomer.Call()", transaction.Events.Source);

			PatternSettings settings = PatternSettings.Get(model, WorkWithPattern.Definition);
			settings.PatternPart.RootElement.Children["Objects"].Attributes.SetPropertyValue("Selection", "List<Object>");
			settings.Save();
			Assert.True(PatternEngine.ApplyPattern(instance, new ApplySettings()));
			Assert.NotNull(WebPanel.Get(model, "ListCustomer"));
			Assert.Null(WebPanel.Get(model, "WorkWithCustomer"));
			transaction = Transaction.Get(model, "Customer");
			Assert.Contains("ListCustomer.Call()", transaction.Events.Source);
			Assert.DoesNotContain("WorkWithCustomer", transaction.Events.Source);
			Assert.Equal(1, CountOf("parm(", transaction.Rules.Source));

			transaction.Events.Source = transaction.Events.Source.Replace("TrnMode.Insert", "TrnMode.Nothing");
			OutputMessages output = new OutputMessages();
			Assert.False(transaction.Events.ValidateData(output));
			Assert.Contains(output, message => message.Text.Contains("SRC0216") && message.Text.Contains("Nothing"));
		}

		/// <summary>
		/// Applied to two transactions, the pattern's templates fill each selection and view web panel's
		/// parts from its element: the selection's web form lists the level's attributes in its grid with the
		/// row actions, the Insert button and the filter's field, its events call the transaction in each
		/// action's mode; the view's web form shows the record's attributes in its tab with the tab's
		/// buttons, its rules take the key. The parts validate. The pattern is refused on a web panel.
		/// </summary>
		[Fact]
		public void AppliedToTwoTransactionsTheSelectionAndViewPanelsHoldTheirAttributesAndActions()
		{
			m_Server.InNewKB("workwith_parts", CheckParts);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckParts(KBModel model)
		{
			Customer(model).Save();
			Attribute id = new Attribute(model) { Name = "ProductId", Description = "Product Id" };
			id.Save();
			Attribute name = new Attribute(model) { Name = "ProductName", Description = "Product Name", Type = eDBType.VARCHAR, Length = 40 };
			name.Save();
			Transaction product = new Transaction(model) { Name = "Product", Description = "Product" };
			product.Structure.Root.AddAttribute(id).IsKey = true;
			product.Structure.Root.AddAttribute(name);
			product.Save();
			foreach (string transaction in new[] { "Customer", "Product" })
				Assert.NotNull(PatternEngine.ApplyPattern(Transaction.Get(model, transaction), WorkWithPattern.Definition));
			// A web panel is no object the pattern takes.
			Assert.Throws<PatternApplicationException>(() => PatternEngine.ApplyPattern(WebPanel.Get(model, "WorkWithCustomer"), WorkWithPattern.Definition));

			foreach (string transaction in new[] { "Customer", "Product" })
			{
				WebPanel selection = WebPanel.Get(model, "WorkWith" + transaction);
				string form = selection.WebForm.Document.OuterXml;
				Assert.Contains("attribute=\"" + transaction + "Id\"", form);
				Assert.Contains("attribute=\"" + transaction + "Name\"", form);
				Assert.Contains("attribute=\"&amp;" + transaction + "Name\"", form);
				Assert.Contains("onClickEvent=\"'DoInsert'\"", form);
				// The sources come through the part's XML import, with their lines ended as XML reads them.
				Assert.Contains("Event 'DoUpdate'\n\t&" + transaction + "Id = " + transaction + "Id\n\t" + transaction + ".Call(TrnMode.Update, &" + transaction + "Id)", selection.Events.Source);

				WebPanel view = WebPanel.Get(model, "View" + transaction);
				form = view.WebForm.Document.OuterXml;
				Assert.Contains("attribute=\"" + transaction + "Name\"", form);
				Assert.Contains("onClickEvent=\"'DoDelete'\"", form);
				Assert.Contains("parm(" + transaction + "Id, in:&TabCode);", view.Rules.Source);
				Assert.Contains(transaction + ".Call(TrnMode.Delete, &" + transaction + "Id)", view.Events.Source);
				foreach (KBObjectPart part in new KBObjectPart[] { selection.WebForm, selection.Rules, selection.Events, view.WebForm, view.Rules, view.Events })
				{
					OutputMessages output = new OutputMessages();
					Assert.True(part.ValidateData(output), part.Name + ": " + string.Join(" ", output.Select(message => message.Text)));
				}
			}
		}

		/// <summary>
		/// The transaction of an applied instance gains an attribute, so the instance's default is due
		/// for an update: the check before a team action, a quick one, skips the defaults and does not
		/// apply the instance again (the stamp the WorkWith build process writes at the end of each
		/// apply stays); a forced refresh applies it.
		/// </summary>
		[Fact]
		public void TheQuickCheckBeforeATeamActionDoesNotApplyAgainAnInstanceWhoseTransactionChanged()
		{
			m_Server.InNewKB("workwith_quick_check", CheckQuickCheck);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckQuickCheck(KBModel model)
		{
			Customer(model).Save();
			Assert.NotNull(PatternEngine.ApplyPattern(Transaction.Get(model, "Customer"), WorkWithPattern.Definition));
			DateTime applied = AppliedAt(model);
			// The model's change history keeps whole seconds.
			System.Threading.Thread.Sleep(2000);
			Attribute email = new Attribute(model) { Name = "CustomerEmail", Description = "Customer Email", Type = eDBType.VARCHAR, Length = 40 };
			email.Save();
			Transaction transaction = Transaction.Get(model, "Customer");
			transaction.Structure.Root.AddAttribute(email);
			transaction.Save();

			GeneralPackageManager.Manager.Packages.OfType<Jalnora.Packages.Patterns.Package>().Single().OnBeforeTeamDevAction(null, new TeamDevEventArgs(model, null));
			Assert.Equal(applied, AppliedAt(model));

			Assert.True(PatternEngine.RefreshApplyInstances(PatternInstance.GetAll(model), new ApplySettings { ForceApply = true }, null));
			Assert.True(AppliedAt(model) > applied);
		}

		/// <summary>
		/// When the model's one instance was last applied: WorkWithBuildProcess.AfterEndBuild stamps
		/// its output 1530 (OUTPUT_ID_RWD).
		/// </summary>
		static DateTime AppliedAt(KBModel model)
		{
			DateTime at;
			byte[] data;
			Assert.True(PatternInstance.GetAll(model).Single().LoadVersionIndependentOutput(1530, 0, out at, out data));
			return at;
		}

		/// <summary>
		/// The view's main table lays out its title row (the title and the error viewer) in two cells
		/// on every scale: half the row each on Fluid, the full row each on xs, as each attribute's.
		/// </summary>
		[Fact]
		public void TheViewsTitleRowHasItsTwoCellsOnSmallScreensToo()
		{
			m_Server.InNewKB("workwith_view_xs", CheckViewTitleRow);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckViewTitleRow(KBModel model)
		{
			Customer(model).Save();
			Assert.NotNull(PatternEngine.ApplyPattern(Transaction.Get(model, "Customer"), WorkWithPattern.Definition));
			System.Xml.XmlElement table = (System.Xml.XmlElement)WebPanel.Get(model, "ViewCustomer").WebForm.Document.SelectSingleNode("//table[@controlName='MainTable']");
			Assert.Contains("{\"scale\":\"xs\",\"rows\":[[{\"width\":100},{\"width\":100}],[{\"width\":100}],", table.GetAttribute("responsiveSizes"));
		}

		static int CountOf(string text, string source)
		{
			return (source.Length - source.Replace(text, string.Empty).Length) / text.Length;
		}

		/// <summary>
		/// The build process names each object the definition generates from the element the
		/// definition selects for it (Objects/Object/@Element), through the instance read back from
		/// those elements and the settings' name formats.
		/// </summary>
		[Fact]
		public void EachObjectIsNamedFromTheInstanceElementTheDefinitionSelectsAndTheSettings()
		{
			m_Server.InNewKB("workwith_names", CheckNames);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckNames(KBModel model)
		{
			WorkWithInstance workWith = new WorkWithInstance(model);
			LevelElement level = workWith.AddLevel("customer");
			level.Name = "Customer";
			level.Selection = new SelectionElement { Description = "Work With Customers" };
			level.View = new ViewElement();
			level.View.Parameters.Add(new ParameterElement("CustomerId"));
			level.View.AddTab("General").Wcname = "CustomerGeneral";
			PatternInstance instance = new PatternInstance(model, WorkWithPattern.Id);
			workWith.SaveTo(instance);

			WorkWithInstance loaded = WorkWithInstance.Load(instance);
			Func<PatternObject, PatternInstanceElement> Selected = patternObject => Assert.Single(instance.PatternPart.SelectElements(patternObject.QueryExpression));
			SelectionElement selection = loaded.GetElement<SelectionElement>(Selected(WorkWithObject.Selection));
			Assert.Equal("Work With Customers", selection.Description);
			Assert.Equal("WorkWithCustomer", loaded.Settings.Objects.SelectionName(selection));
			ViewElement view = loaded.GetElement<ViewElement>(Selected(WorkWithObject.View));
			Assert.Equal("ViewCustomer", loaded.Settings.Objects.ViewName(view));
			Assert.Equal("CustomerId", view.Parameters.List());
			Assert.Equal("CustomerGeneral", Assert.Single(view.Tabs).ObjectName);
			// The export procedure's element is the selection's; it has no Export action, so the
			// build process generates none.
			Assert.Null(loaded.GetElement<IGridObject>(Selected(WorkWithObject.ExportSelection)).Actions.Export);
			Assert.Empty(instance.PatternPart.SelectElements(WorkWithObject.SelectionSD.QueryExpression));
		}

		/// <summary>
		/// A structured type exported by the knowledge manager from one KB and imported into a second
		/// keeps its items' types and lengths and its collection level.
		/// </summary>
		[Fact]
		public void AStructuredTypeExportedAndImportedIntoASecondKBKeepsItsItemsTypesAndLengths()
		{
			KBConnectionInfo info = m_Server.NewKB("workwith_sdt_export");
			KBConnectionInfo second = m_Server.NewKB("workwith_sdt_import");
			string file = Path.Combine(Path.GetTempPath(), "workwith_sdt_" + Guid.NewGuid().ToString("N") + ".xpz");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				SDT customer = new SDT(kb.DesignModel) { Name = "Customer", Description = "Customer" };
				customer.SDTStructure.Root.AddItem("CustomerName", eDBType.VARCHAR, 40);
				customer.SDTStructure.Root.AddLevel("Phones", "Phone").AddItem("PhoneNumber", eDBType.VARCHAR, 20);
				customer.Save();
				Assert.True(Jalnora.Architecture.BL.Framework.Services.BLServices.KnowledgeManager.Export(kb.DesignModel, new KBObject[] { customer }, file,
					new Jalnora.Architecture.Common.Services.ExportOptions()));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
			KnowledgeBase imported = KnowledgeBase.Create(second, null, second.Location, false, DateTime.UtcNow);
			try
			{
				Assert.True(Jalnora.Architecture.BL.Framework.Services.BLServices.KnowledgeManager.ImportFile(file, imported.DesignModel,
					new Jalnora.Architecture.Common.Services.ImportOptions()));
				SDTLevel root = SDT.Get(imported.DesignModel, new QualifiedName("Customer")).SDTStructure.Root;
				SDTItem name = (SDTItem)root.GetItem("CustomerName");
				SDTLevel phones = (SDTLevel)root.GetItem("Phones");
				SDTItem number = (SDTItem)phones.GetItem("PhoneNumber");
				Assert.Equal(new object[] { eDBType.VARCHAR, 40, true, "Phone", eDBType.VARCHAR, 20 },
					new object[] { name.Type, name.Length, phones.IsCollection, phones.CollectionItemName, number.Type, number.Length });
			}
			finally
			{
				imported.Close();
				m_Server.DropDatabase(second);
				File.Delete(file);
			}
		}

		/// <summary>
		/// An export to an .xml file in the temp folder, where the intermediate file is written
		/// under the same name, leaves the file once the export's temporary files are collected.
		/// </summary>
		[Fact]
		public void AnExportToAnXmlFileInTheTempFolderLeavesTheFile()
		{
			KBConnectionInfo info = m_Server.NewKB("workwith_sdt_export_xml");
			string file = Path.Combine(Path.GetTempPath(), "workwith_sdt_" + Guid.NewGuid().ToString("N") + ".xml");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				SDT customer = new SDT(kb.DesignModel) { Name = "Customer", Description = "Customer" };
				customer.SDTStructure.Root.AddItem("CustomerName", eDBType.VARCHAR, 40);
				customer.Save();
				Assert.True(Jalnora.Architecture.BL.Framework.Services.BLServices.KnowledgeManager.Export(kb.DesignModel, new KBObject[] { customer }, file,
					new Jalnora.Architecture.Common.Services.ExportOptions()));
				GC.Collect();
				GC.WaitForPendingFinalizers();
				Assert.True(File.Exists(file));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
				File.Delete(file);
			}
		}

		/// <summary>
		/// An instance missing a name the pattern calls things by (here a view's parameter) is not
		/// valid: the engine reports the attribute and the element before it applies anything.
		/// </summary>
		[Fact]
		public void AParameterWithoutItsNameIsReportedWithItsAttribute()
		{
			m_Server.InNewKB("workwith_invalid", CheckInvalid);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckInvalid(KBModel model)
		{
			WorkWithInstance workWith = new WorkWithInstance(model);
			LevelElement level = workWith.AddLevel("customer");
			level.Name = "Customer";
			level.View = new ViewElement();
			level.View.Parameters.Add(new ParameterElement("CustomerId"));
			PatternInstance instance = new PatternInstance(model, WorkWithPattern.Id);
			workWith.SaveTo(instance);
			OutputMessages output = new OutputMessages();
			Assert.True(instance.PatternPart.ValidateData(output));

			level.View.Parameters.Add(new ParameterElement());
			workWith.SaveTo(instance);
			Assert.False(instance.PatternPart.ValidateData(output));
			Assert.Equal("Invalid attribute value: Empty, Name, <parameter>", Assert.Single(output).Text);
		}
	}
}
