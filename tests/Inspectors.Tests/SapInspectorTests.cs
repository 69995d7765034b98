/*
 * Writes a definitions file holding one business object, runs the SAP inspector's batch import
 * into a freshly created KB, and checks what was saved. A second test calls ImportExternalObject
 * twice into a user module. It checks that the second call finds the existing SAP module and
 * method and adds neither again. Each test creates its own database through the shared server and
 * drops it in a finally block, so tests in the collection do not see each other's objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.EldeRen.Inspectors;
using Jalnora.KBStore.Tests;
using Jalnora.Udm.Layers.Common;
using Xunit;

namespace Inspectors.Tests
{
	/// <summary>
	/// The SAP BAPI inspector's batch import (InspectBatch: a definitions file, no licence dialog) on a
	/// KB of the KB store: the session manager object and an external object per business object, in
	/// the module SAP.
	/// </summary>
	[Collection(BusinessLayer.Collection)]
	public class SapInspectorTests
	{
		/// <summary>
		/// Taken from the collection fixture, so every test class in the collection shares one
		/// server and each test asks it for a database of its own.
		/// </summary>
		readonly StandInServer m_Server;

		public SapInspectorTests(BusinessLayer businessLayer)
		{
			m_Server = businessLayer.Server;
		}

		[Fact]
		public void ABusinessObjectOfTheDefinitionsIsSavedAsAnExternalObjectBesideTheSessionManager()
		{
			// KeyFields is set to an empty list rather than left null, so the inspector always has
			// a list of key fields to read.
			BAPIObject customer = new BAPIObject { Name = "BUS0001", InternalId = "BUS0001", Shortname = "Customer", Description = "Customer", GxModule = "SAP", KeyFields = new List<BAPIField>() };
			BAPIFunction getDetail = new BAPIFunction { Name = "GETDETAIL", CamelName = "GetDetail", Description = "Customer detail", AbapName = "BAPI_CUSTOMER_GETDETAIL", ParentClass = customer };
			getDetail.Parameters = new List<BAPIParameter> { new BAPIParameter { Name = "CUSTOMERNO", ParameterName = "CUSTOMERNO", CamelName = "CustomerNo", ParameterIO = "I", InternalType = "C", InternalLength = "10", ReferenceType = "" } };
			customer.Methods = new List<BAPIFunction> { getDetail };
			// A GUID-based file name keeps parallel or repeated runs from writing to the same
			// file; the finally block deletes it.
			string file = Path.Combine(Path.GetTempPath(), "bapis_" + Guid.NewGuid().ToString("N") + ".xml");
			// preserveObjectReferences is true because the graph has a cycle: customer.Methods
			// holds getDetail, whose ParentClass is customer again. Written as a plain tree, the
			// serializer would meet customer a second time inside its own method.
			using (FileStream stream = File.Create(file))
				new DataContractSerializer(typeof(List<BAPIObject>), null, int.MaxValue, false, true, null).WriteObject(stream, new List<BAPIObject> { customer });

			// NewKB gives connection info for a new database under the "sap" name. The finally
			// block closes the KB and then drops that database.
			KBConnectionInfo info = m_Server.NewKB("sap");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.DesignModel;
				new Jalnora.EldeRen.Inspectors.EnterpriseInspector().InspectBatch(file, model, "Customers", "");

				// The external objects with their properties and their structure part's methods, as saved.
				ExternalObject[] saved = model.Objects.GetAll(typeof(ExternalObject).GUID).Cast<ExternalObject>().OrderBy(o => o.Name).ToArray();
				// Sorting by name fixes the order for the index checks below: "Customer", the
				// object's Shortname, comes before the session manager, so saved[0] is the
				// business object.
				Assert.Equal(new[] { "Customer", "GXEnterpriseSessionManager" }, saved.Select(o => o.Name));
				Assert.Equal("SAP", saved[0].Parent.Name);
				Assert.Equal(5, saved[0].GetPropertyValue<int>("ExoType"));
				// The object is named after its Shortname, but the C# name property keeps the BAPI
				// Name "BUS0001".
				Assert.Equal("BUS0001", saved[0].GetPropertyValue<string>("ExoNameCSHARP"));
				Assert.Equal("GxEnterpriseConnect.dll", saved[0].GetPropertyValue<string>("AssemblyName"));
				// The method keeps its Name "GETDETAIL" here, not its CamelName "GetDetail".
				Assert.Equal(new[] { "GETDETAIL" }, saved[0].EXOStructure.ExternalMethods.Select(m => m.Name));
			}
			finally
			{
				// The KB is closed before its database is dropped; the file is deleted last.
				kb.Close();
				m_Server.DropDatabase(info);
				File.Delete(file);
			}
		}

		/// <summary>A second import into a module finds its SAP module and the object's methods under their renamed names.</summary>
		[Fact]
		public void ImportingTwiceIntoAModuleAddsNoSecondSapModuleAndNoDuplicateMethods()
		{
			BAPIObject customer = new BAPIObject { Name = "BUS0001", InternalId = "BUS0001", Shortname = "Customer", Description = "Customer", GxModule = "SAP", KeyFields = new List<BAPIField>() };
			// The method's Name contains brackets: "Get[]Detail" is expected to be saved as
			// "GetDetail", the name that the second import must find again.
			customer.Methods = new List<BAPIFunction> { new BAPIFunction { Name = "Get[]Detail", CamelName = "GetDetail", AbapName = "BAPI_CUSTOMER_GETDETAIL", ParentClass = customer, Parameters = new List<BAPIParameter>() } };
			KBConnectionInfo info = m_Server.NewKB("sapagain");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.DesignModel;
				// The module is saved before the imports so that ImportExternalObject receives a
				// stored parent module.
				Module sales = new Module(model) { Name = "Sales", Parent = Module.GetRoot(model) };
				sales.Save();
				// The same object goes through the same import twice. Any lookup of an existing
				// SAP module or method that fails shows up below as a second module or a duplicate
				// method.
				for (int i = 0; i < 2; i++)
					new Jalnora.EldeRen.Inspectors.EnterpriseInspector().ImportExternalObject(model, "SAP", "", "Customers", "", sales, new List<BAPIObject> { customer });

				// Exactly one module named "SAP" must exist after both runs; Single also fails if
				// it is missing.
				Assert.Single(Module.GetAll(model).Where(m => m.Name == "SAP"));
				ExternalObject saved = model.Objects.GetAll(typeof(ExternalObject).GUID).Cast<ExternalObject>().Single(o => o.Name == "Customer");
				// One "GetDetail" after two imports means the second run matched the renamed
				// method instead of adding another.
				Assert.Equal(new[] { "GetDetail" }, saved.EXOStructure.ExternalMethods.Select(m => m.Name));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}
	}
}
