/*
 * Reads a WSDL file from the test's Data folder and builds its objects with WsdlInspector. It
 * checks the structure type and the external object in memory, saves them, closes the KB, reopens
 * it from its location and checks the same values again. Checking a second time proves that the
 * methods, parameters and structure items survive the store rather than only existing in the built
 * objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.ExternalObject;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Architecture.Common.Objects;
using Jalnora.EldeRen.Inspectors.WSDL;
using Jalnora.KBStore.Tests;
using Jalnora.Udm.Layers.Common;
using Xunit;

namespace Inspectors.Tests
{
	/// <summary>
	/// The WSDL inspector's objects in a KB of the KB store (on the SQL Server stand-in): the external
	/// object with one method per operation and the SDT of the structure they use, saved in the KB and
	/// read back from it reopened.
	/// </summary>
	[Collection(BusinessLayer.Collection)]
	public class WsdlImportTests
	{
		/// <summary>
		/// Shared by the whole collection; each test creates and drops its own KB database through
		/// it.
		/// </summary>
		readonly StandInServer m_Server;

		public WsdlImportTests(BusinessLayer businessLayer)
		{
			m_Server = businessLayer.Server;
		}

		[Fact]
		public void TheServiceBecomesAnExternalObjectWithItsMethodsParametersAndTheStructureTheyUseSavedInTheKB()
		{
			// The WSDL is read from the output folder, so Data/Orders.wsdl must be copied next to
			// the test assembly.
			string wsdl = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Orders.wsdl");
			KBConnectionInfo info = m_Server.NewKB("wsdl");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.DesignModel;
				// Read parses the WSDL and Build turns it into KB objects under the root module.
				// The "Ws" prefix is put in front of structure names: the service's "Line"
				// structure becomes the SDT "WsLine".
				List<KBObject> objects = WsdlInspector.Build(model, "Orders", "Orders service", "Ws", Module.GetRoot(model), wsdl, WsdlInspector.Read(wsdl, null));

				// The SDT comes before the external object in the returned list, and index 0 and 1
				// rely on that order.
				SDT line = Assert.IsType<SDT>(objects[0]);
				Assert.Equal("WsLine", line.Name);
				Assert.Equal(new[] { "Product", "Quantity" }, line.SDTStructure.Root.Items.Select(i => i.Name));

				ExternalObject exo = Assert.IsType<ExternalObject>(objects[1]);
				Assert.Equal("Orders", exo.Name);
				// The type value and the source URI are checked again after reopening, so both
				// must be stored as properties.
				Assert.Equal(2, exo.GetPropertyValue<int>("ExoType"));
				Assert.Equal(wsdl, exo.GetPropertyValue<string>("ExoSourceURI"));
				Assert.Equal(new[] { "GetPrice", "PlaceOrder" }, exo.EXOStructure.ExternalMethods.Select(m => m.Name));
				ExternalObjectMethod order = exo.EXOStructure.ExternalMethods[1];
				Assert.Equal(CaldaTro.Common.eDBType.NUMERIC, order.Type);
				// Each parameter is formatted as name, direction and type. The structure-typed
				// parameter shows the type GX_SDT, and the next line checks that it is a
				// collection.
				Assert.Equal(new[] { "Customer In VARCHAR", "Line In GX_SDT" }, order.Parameters.Select(p => p.Name + " " + p.InOut + " " + p.Type));
				Assert.True(order.Parameters.Last().IsCollection);
				// The objects are saved in list order, the SDT before the external object whose
				// parameter refers to it, and only after all the in-memory checks pass.
				foreach (KBObject obj in objects)
					obj.Save();
			}
			finally
			{
				// Closing here and opening again below makes the second block read everything from
				// the database.
				kb.Close();
			}

			// Opened by location only; the reopened model must resolve the SDT and the external
			// object by name.
			kb = KnowledgeBase.Open(new KnowledgeBase.OpenOptions(info.Location));
			try
			{
				KBModel model = kb.DesignModel;
				SDT line = SDT.Get(model, "WsLine");
				Assert.Equal(new[] { "Product", "Quantity" }, line.SDTStructure.Root.Items.Select(i => i.Name));
				ExternalObject exo = ExternalObject.Get(model, "Orders");
				Assert.Equal(2, exo.GetPropertyValue<int>("ExoType"));
				Assert.Equal(new[] { "GetPrice", "PlaceOrder" }, exo.EXOStructure.ExternalMethods.Select(m => m.Name));
				ExternalObjectMethod order = exo.EXOStructure.ExternalMethods[1];
				Assert.Equal(CaldaTro.Common.eDBType.NUMERIC, order.Type);
				Assert.Equal(new[] { "Customer In VARCHAR", "Line In GX_SDT" }, order.Parameters.Select(p => p.Name + " " + p.InOut + " " + p.Type));
				Assert.True(order.Parameters.Last().IsCollection);
			}
			finally
			{
				kb.Close();
				// The database is dropped only after the reopened KB has been closed.
				m_Server.DropDatabase(info);
			}
		}
	}
}
