using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.KBStore.Tests;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Udm.Layers.Common;
using Json2SDT;
using Newtonsoft.Json;
using Xunit;

namespace Inspectors.Tests
{
	/// <summary>
	/// The JSON inspector run as the import wizard runs it (Inspect), its first dialog answered with a
	/// sample, on a KB of the KB store. The IDE's KB and environment services are the test's
	/// (HostServices), as the IDE's main window gives them. Saving an SDT needs the knowledge manager service (part
	/// 097, not in the build), so the SDT is read when it is about to be saved and that save is
	/// cancelled.
	/// </summary>
	[Collection(BusinessLayer.Collection)]
	public class JsonInspectorTests
	{
		readonly StandInServer m_Server;

		public JsonInspectorTests(BusinessLayer businessLayer)
		{
			m_Server = businessLayer.Server;
		}

		/// <summary>
		/// Runs Inspect on a new KB, answering its dialog with the SDT name and the sample; gives the
		/// SDT as it was about to be saved.
		/// </summary>
		SDT Inspect(string sdtName, string json)
		{
			KBConnectionInfo info = m_Server.NewKB("json");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			SaveWatch watch = new SaveWatch();
			kb.Events.Participate(watch);
			Timer answer = new Timer { Interval = 100 };
			answer.Tick += (sender, e) =>
			{
				SDTNameFrom dialog = Application.OpenForms.OfType<SDTNameFrom>().FirstOrDefault();
				if (dialog == null)
					return;
				answer.Stop();
				dialog.SDTName = sdtName;
				dialog.JsonText = json;
				((Button)dialog.AcceptButton).PerformClick();
			};
			try
			{
				HostServices.Model = kb.DesignModel;
				answer.Start();
				IEnumerable<KBObject> objects;
				new JsonInspector().Inspect(kb.DesignModel, "", "", Module.GetRoot(kb.DesignModel), out objects);
				return watch.Saving;
			}
			catch (Jalnora.Common.Diagnostics.GxSilentException)
			{
				// The cancelled save.
				return watch.Saving;
			}
			finally
			{
				answer.Dispose();
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		static string Describe(SDTLevel level)
		{
			return string.Join(", ", level.Items.Select(item => item is SDTLevel sub
				? sub.Name + (sub.IsCollection ? "[]" : "") + " (" + Describe(sub) + ")"
				: item.Name + ((SDTItem)item).Type + (((SDTItem)item).IsCollection ? "[]" : "")));
		}

		[Fact]
		public void ASampleWithANestedCollectionBecomesAnSDTWithItsLevels()
		{
			SDT sdt = Inspect("Order", @"{ ""Number"": 12, ""Date"": ""2024-02-10T12:30:00.0Z"", ""Paid"": true,
				""Customer"": { ""Name"": ""Ann"", ""Email"": null },
				""Lines"": [ { ""Product"": ""Pen"", ""Quantity"": 2 }, { ""Product"": ""Ink"", ""Quantity"": 1, ""Price"": 2.5 } ],
				""Tags"": [ ""urgent"", ""gift"" ], ""my-note"": ""x"" }");

			Assert.Equal("Order", sdt.Name);
			// Nulls are left out (with a warning); a name that is no valid name is mended.
			Assert.Equal("NumberNUMERIC, DateDATE_TIME, PaidBOOLEAN, Customer (NameCHARACTER), Lines[] (ProductCHARACTER, QuantityNUMERIC, PriceNUMERIC), TagsCHARACTER[], myG2noteCHARACTER",
				Describe(sdt.SDTStructure.Root));
		}

		[Fact]
		public void AMalformedSampleStopsTheImportWithTheParsersError()
		{
			Assert.Throws<JsonReaderException>(() => Inspect("Broken", @"{ ""Number"": 12, ""Lines"": [ { ""Product"": ""Pen"" } "));
		}

		/// <summary>
		/// Reads the object the KB is about to save and cancels its save.
		/// </summary>
		public sealed class SaveWatch
		{
			public SDT Saving { get; private set; }

			[EventSubscription("event://KnowledgeBase/BeforeSaveKBObject")]
			public void OnBeforeSaveKBObject(object sender, KBObjectCancelEventArgs e)
			{
				Saving = e.KBObject as SDT;
				e.Cancel = true;
			}
		}
	}
}
