using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Architecture.Common.Objects;
using Jalnora.KBStore.Tests;
using Jalnora.Udm.Layers.Common;
using Json2SDT;
using Newtonsoft.Json;
using Xunit;

namespace Inspectors.Tests
{
	/// <summary>
	/// The JSON inspector run as the import wizard runs it (Inspect), its first dialog answered with a
	/// sample, on a KB of the KB store. The IDE's KB and environment services are the test's
	/// (HostServices), as the IDE's main window gives them. The SDT the inspector saves is read back from
	/// the KB reopened.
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
		/// structure of the SDT read back from the KB reopened.
		/// </summary>
		string Inspect(string sdtName, string json)
		{
			KBConnectionInfo info = m_Server.NewKB("json");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			Timer answer = new Timer { Interval = 100 };
			answer.Tick += (sender, e) =>
			{
				SDTNameFrom dialog = Application.OpenForms.OfType<SDTNameFrom>().FirstOrDefault();
				if (dialog != null)
				{
					dialog.SDTName = sdtName;
					dialog.JsonText = json;
					((Button)dialog.AcceptButton).PerformClick();
					return;
				}
				// The message box shown after the save when items were left out (a null value).
				foreach (Form box in Application.OpenForms.OfType<Form>().Where(form => form.Modal).ToList())
					box.DialogResult = DialogResult.OK;
			};
			try
			{
				HostServices.Model = kb.DesignModel;
				answer.Start();
				IEnumerable<KBObject> objects;
				new JsonInspector().Inspect(kb.DesignModel, "", "", Module.GetRoot(kb.DesignModel), out objects);
				kb.Close();
				kb = KnowledgeBase.Open(new KnowledgeBase.OpenOptions(info.Location));
				SDT sdt = SDT.Get(kb.DesignModel, sdtName);
				return sdt.Name + ": " + Describe(sdt.SDTStructure.Root);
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
			string sdt = Inspect("Order", @"{ ""Number"": 12, ""Date"": ""2024-02-10T12:30:00.0Z"", ""Paid"": true,
				""Customer"": { ""Name"": ""Ann"", ""Email"": null },
				""Lines"": [ { ""Product"": ""Pen"", ""Quantity"": 2 }, { ""Product"": ""Ink"", ""Quantity"": 1, ""Price"": 2.5 } ],
				""Tags"": [ ""urgent"", ""gift"" ], ""my-note"": ""x"" }");

			// Nulls are left out (with a warning); a name that is no valid name is mended.
			Assert.Equal("Order: NumberNUMERIC, DateDATE_TIME, PaidBOOLEAN, Customer (NameCHARACTER), Lines[] (ProductCHARACTER, QuantityNUMERIC, PriceNUMERIC), TagsCHARACTER[], myG2noteCHARACTER", sdt);
		}

		[Fact]
		public void AMalformedSampleStopsTheImportWithTheParsersError()
		{
			Assert.Throws<JsonReaderException>(() => Inspect("Broken", @"{ ""Number"": 12, ""Lines"": [ { ""Product"": ""Pen"" } "));
		}
	}
}
