using System;
using System.Linq;
using System.Runtime.CompilerServices;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Templates.Definition;
using Jalnora.Common.Diagnostics;
using Jalnora.KBStore.Tests;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWith.Tests;
using Jalnora.Udm.Layers.Common;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;
using Environment = Jalnora.Architecture.Common.Templates.Definition.Environment;

namespace Jalnora.Patterns.WorkWithDevices.Tests
{
	/// <summary>
	/// WorkWith for devices instances in a KB on the KB store, beside the WorkWith ones; the transaction is a
	/// Customer (CustomerId, its key, and CustomerName).
	/// </summary>
	public class WorkWithDevicesTests : IClassFixture<StandInServer>, IClassFixture<BusinessLayer>
	{
		readonly StandInServer m_Server;

		public WorkWithDevicesTests(StandInServer server, BusinessLayer businessLayer)
		{
			m_Server = server;
		}

		static Transaction Customer(KBModel model)
		{
			Transaction transaction = WorkWithTests.Customer(model);
			transaction.Save();
			return transaction;
		}

		/// <summary>
		/// Applying the devices pattern to a transaction saves the instance its generator makes (a level with
		/// its List, whose layout holds the grid with its order, and its Detail with the General section's View
		/// and Edit layouts), read back from the KB, and the data providers its definition lists, named by the
		/// build process, each returning the structured type generated beside it with the attributes its panel
		/// or grid shows (its source a group of them), and taking its panel's parameters.
		/// </summary>
		[Fact]
		public void ApplyingThePatternToATransactionSavesItsInstanceAndTheObjectsItGenerates()
		{
			m_Server.InNewKB("s5_106def_apply", CheckApply);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckApply(KBModel model)
		{
			Transaction transaction = Customer(model);
			PatternInstance instance = PatternVirtualPartItem.ItemsOf(transaction).Single(item => item.Pattern == WorkWithDevicesPattern.Definition).PatternInstance;
			Assert.True(PatternEngine.ApplyPattern(instance, new ApplySettings()));

			PatternInstance saved = PatternInstance.Get(transaction, ObjClass.WorkWithDevices);
			Assert.Equal("WorkWithDevicesCustomer", saved.Name);
			WorkWithDevicesInstance devices = WorkWithDevicesInstance.Load(saved);
			LevelElement level = Assert.Single(devices.Levels);
			Assert.Equal("Customer", level.Name);
			Assert.Equal("Work With Customer", level.List.Caption);
			GridDataElement grid = Assert.Single(level.List.GridDatas);
			Assert.Equal("Grid1", grid.Name);
			Assert.Equal("CustomerName", Assert.Single(Assert.Single(grid.Orders).Attributes).Attribute.Name);
			SectionElement general = Assert.Single(level.Detail.Sections);
			Assert.Equal(new[] { "View", "Edit" }, general.Layouts.Select(layout => layout.Type));
			Assert.Equal("parm(CustomerId);", general.Rules);
			foreach (string name in new[] { "List", "Detail", "Section_General", "List_Grid1" })
				Assert.NotNull(DataProvider.Get(model, new QualifiedName("WorkWithDevicesCustomer_Customer_" + name)));
			// The data providers return what their panel or grid shows: the grid the collection of its rows'
			// attributes, the General section the record's, taking the key its panel takes.
			DataProvider rows = DataProvider.Get(model, new QualifiedName("WorkWithDevicesCustomer_Customer_List_Grid1"));
			Assert.True(rows.GetPropertyValue<bool>("OutputCollection"));
			SDT rowsType = (SDT)rows.GetPropertyValue<KBObjectReference>("OutputSDT").GetKBObject(model);
			Assert.Equal("WorkWithDevicesCustomer_Customer_List_Grid1Sdt", rowsType.Name);
			Assert.True(rowsType.SDTStructure.Root.IsCollection);
			Assert.Equal(new[] { "CustomerName" }, rowsType.SDTStructure.Root.Items.Select(item => item.Name));
			DataProvider record = DataProvider.Get(model, new QualifiedName("WorkWithDevicesCustomer_Customer_Section_General"));
			SDT recordType = (SDT)record.GetPropertyValue<KBObjectReference>("OutputSDT").GetKBObject(model);
			Assert.Equal(new[] { "CustomerId", "CustomerName" }, recordType.SDTStructure.Root.Items.Select(item => item.Name));
			Assert.Equal("parm(CustomerId);", record.Rules.Source);
			Assert.Equal("WorkWithDevicesCustomer_Customer_Section_GeneralSdt\n{\n\tCustomerId = CustomerId\n\tCustomerName = CustomerName\n}",
				record.DataProviderSource.Source);
			Assert.Equal("WorkWithDevicesCustomer_Customer_List_Grid1Sdt\n{\n\tItem\n\t{\n\t\tCustomerName = CustomerName\n\t}\n}",
				rows.DataProviderSource.Source);
			// The List and the Detail show no attribute of their own: no structure is made for them, and their data
			// providers' sources name none.
			foreach (string name in new[] { "List", "Detail" })
			{
				Assert.Null(SDT.Get(model, new QualifiedName("WorkWithDevicesCustomer_Customer_" + name + "Sdt")));
				Assert.Equal(string.Empty, DataProvider.Get(model, new QualifiedName("WorkWithDevicesCustomer_Customer_" + name)).DataProviderSource.Source);
			}
		}

		/// <summary>
		/// A level shown as a section shows its grid in the section's View and Edit layouts; the grid's data provider
		/// and structured type are generated for one of them (as for the list's grid), so an apply saves each once.
		/// </summary>
		[Fact]
		public void ALevelsGridShownInTwoLayoutsOfItsSectionIsGeneratedForOnce()
		{
			m_Server.InNewKB("i61_grids", CheckGrids);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckGrids(KBModel model)
		{
			Transaction customer = WorkWithTests.Customer(model);
			TransactionLevel phone = customer.Structure.Root.AddLevel();
			phone.Name = "Phone";
			Attribute number = new Attribute(model) { Name = "PhoneNumber", Description = "Phone Number" };
			number.Save();
			phone.AddAttribute(number).IsKey = true;
			customer.Save();
			PatternInstance instance = PatternVirtualPartItem.ItemsOf(customer).Single(item => item.Pattern == WorkWithDevicesPattern.Definition).PatternInstance;
			Assert.Equal(3, instance.PatternPart.SelectElements("//grid").Count);
			foreach (string grid in new[] { "GridSdt", "GridDataProvider" })
				Assert.Equal(new[] { "/instance/level[1]/list/layout[1]/table/row[1]/cell[1]/grid", "/instance/level[1]/detail/sections/section[2]/layout[1]/table/row[1]/cell[1]/grid" },
					instance.PatternPart.SelectElements(WorkWithDevicesPattern.Definition.Objects.Single(o => o.Id == grid).QueryExpression).Select(element => element.Path));
		}

		/// <summary>
		/// Saving a devices instance adds the devices generators (SmartDevices, Android, ObjectiveC) to the KB and
		/// their environments to its environment model; saved again after the KB is opened again, it finds them
		/// there and adds no other.
		/// </summary>
		[Fact]
		public void TheDevicesGeneratorsAnInstanceAddsAreFoundWhenTheKBIsOpenedAgain()
		{
			KBConnectionInfo info = m_Server.NewKB("i61_generators");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				// The environment model, as CreateEnvironment makes it from its template.
				ModelTemplate environment = new ModelTemplate { Name = "NETModel", RelativePath = "CSharpModel", Environments = new Environment[0],
					Properties = new[] { new PropertiesProperty { Name = "ModelType", Value = "MainKBModel" }, new PropertiesProperty { Name = "Generator", Value = "15" } } };
				kb.AddModel(environment, new KbTemplate { Models = new[] { environment } });
				PatternVirtualPartItem.ItemsOf(Customer(kb.DesignModel)).Single(item => item.Pattern == WorkWithDevicesPattern.Definition).PatternInstance.Save();
				kb.Close();
				kb = KnowledgeBase.Open(new KnowledgeBase.OpenOptions(info.Location));
				PatternInstance instance = PatternInstance.Get(Transaction.Get(kb.DesignModel, "Customer"), ObjClass.WorkWithDevices);
				instance.Description = "Customers";
				instance.Save();
				Assert.Equal(new[] { "Default", "SmartDevices", "Android", "ObjectiveC" }, GeneratorCategory.GetCategories(kb.DesignModel).Select(category => category.Name));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// A data provider written by hand, a group with an element named by an attribute and one given a
		/// name, saves its source as tokens and gives it back from them.
		/// </summary>
		[Fact]
		public void AHandMadeDataProviderSavesItsSourceAndReadsItBack()
		{
			m_Server.InNewKB("p41b_dpsource", CheckHandMadeSource);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckHandMadeSource(KBModel model)
		{
			Customer(model);
			DataProvider provider = new DataProvider(model) { Name = "CustomerData" };
			string source = "Customers\n{\n\tCustomerId = CustomerId\n\tTitle = CustomerName\n}";
			provider.DataProviderSource.Source = source;
			provider.Save();
			Assert.Equal(source, DataProvider.Get(model, new QualifiedName("CustomerData")).DataProviderSource.Source);
		}

		/// <summary>
		/// A list given a data selector keeps it when its instance is read and saved again.
		/// </summary>
		[Fact]
		public void AListsDataSelectorIsKeptWhenItsInstanceIsSavedAgain()
		{
			m_Server.InNewKB("m75_106_selector", CheckSelectorKept);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckSelectorKept(KBModel model)
		{
			PatternInstance instance = PatternVirtualPartItem.ItemsOf(Customer(model)).Single(item => item.Pattern == WorkWithDevicesPattern.Definition).PatternInstance;
			DataProvider selector = new DataProvider(model) { Name = "CustomerSelector" };
			selector.Save();
			instance.PatternPart.SelectSingleElement("/instance/level/list").Attributes.SetPropertyValue("dataSelectorReference", new KBObjectReference(selector));
			WorkWithDevicesInstance.Load(instance).SaveTo(instance);
			KBObjectReference saved = instance.PatternPart.SelectSingleElement("/instance/level/list").Attributes.GetPropertyValue<KBObjectReference>("dataSelectorReference");
			Assert.Equal("CustomerSelector", saved?.GetKBObject(model).Name);
		}

		/// <summary>
		/// An action whose click event the panel's events do not declare makes the instance invalid: the
		/// validation reports the event and the action's control.
		/// </summary>
		[Fact]
		public void AnActionWhoseEventThePanelDoesNotDeclareIsReported()
		{
			m_Server.InNewKB("s5_106def_invalid", CheckInvalid);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckInvalid(KBModel model)
		{
			// The engine's default instance of the transaction, made by the pattern's generator.
			PatternInstance instance = PatternVirtualPartItem.ItemsOf(Customer(model)).Single(item => item.Pattern == WorkWithDevicesPattern.Definition).PatternInstance;
			OutputMessages output = new OutputMessages();
			Assert.True(instance.PatternPart.ValidateData(output));

			WorkWithDevicesInstance devices = WorkWithDevicesInstance.Load(instance);
			devices.Levels[0].List.Events = string.Empty;
			devices.SaveTo(instance);
			Assert.False(instance.PatternPart.ValidateData(output));
			Assert.Equal("The event ''Insert'' of control 'ButtonInsert' is not found", Assert.Single(output).Text);
		}

		/// <summary>
		/// A section's image, saved in the instance, is still there after the instance is read and saved again.
		/// </summary>
		[Fact]
		public void ASectionsImageIsKeptWhenItsInstanceIsReadAndSavedAgain()
		{
			m_Server.InNewKB("f75_section_image", CheckSectionImage);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckSectionImage(KBModel model)
		{
			Image photo = new Image(model) { Name = "Photo" };
			photo.Save();
			PatternInstance instance = PatternVirtualPartItem.ItemsOf(Customer(model)).Single(item => item.Pattern == WorkWithDevicesPattern.Definition).PatternInstance;
			WorkWithDevicesInstance devices = new WorkWithDevicesInstance(instance);
			devices.Levels[0].Detail.Sections[0].Image = photo;
			devices.SaveTo(instance);
			new WorkWithDevicesInstance(instance).SaveTo(instance);
			Assert.Equal("Photo", new WorkWithDevicesInstance(instance).Levels[0].Detail.Sections[0].ImageName);
		}
	}
}
