using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.KBStore.Tests;
using Jalnora.Patterns.WorkWith.Tests;
using Xunit;

namespace Jalnora.Patterns.WorkWithDevices.Tests
{
	/// <summary>
	/// The layout forms of web objects (the devices pattern's WebLayoutHandler as 039's MultiForm.Layout), in a KB on
	/// the KB store with the patterns package loaded from Packages/.
	/// </summary>
	public class WebLayoutHandlerTests : IClassFixture<StandInServer>, IClassFixture<BusinessLayer>
	{
		readonly StandInServer m_Server;

		public WebLayoutHandlerTests(StandInServer server, BusinessLayer businessLayer)
		{
			m_Server = server;
		}

		/// <summary>
		/// In a model whose web forms are made with the abstract layout (DefaultWebFormEditor 0), a new web panel's
		/// web form is a multi-form document whose root form is a layout form, made by MultiForm.Layout (the devices
		/// pattern's handler, loaded by its name): a devices panel with its main table. Saved and read back, and
		/// exported and imported again as the web form's editable content (each form's Export and Import), the
		/// form keeps its panel; the object's controls (FormHelper) are the panel's.
		/// </summary>
		[Fact]
		public void AWebPanelsLayoutFormIsADevicesPanelKeptThroughSaveExportAndImport()
		{
			m_Server.InNewKB("s5_106wl_layout", CheckLayoutForm);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckLayoutForm(KBModel model)
		{
			Assert.IsType<WebLayoutHandler>(MultiForm.Layout);
			model.SetPropertyValue("DefaultWebFormEditor", 0);
			WebPanel panel = new WebPanel(model) { Name = "Customers", Description = "Customers" };
			MultiFormSerializer.Form form = Assert.Single(MultiFormSerializer.GetForms(panel.WebForm.Document));
			Assert.Same(MultiForm.Layout, form.Handler);
			Assert.Equal(MultiForm.Layout.Version, MultiFormSerializer.GetVersions(panel.WebForm.Document)["layout"]);
			panel.Save();

			WebFormPart webForm = WebPanel.Get(model, "Customers").WebForm;
			Assert.Equal("MainTable1", MainTableName(webForm));
			Assert.Contains(FormHelper.GetControls(webForm.KBObject), control => control.Name == "MainTable1");

			string editable = webForm.EditableContent;
			Assert.Contains("MainTable1", editable);
			webForm.EditableContent = editable;
			OutputMessages messages = new OutputMessages();
			webForm.EditableToStored(messages);
			Assert.DoesNotContain(messages, message => message.Level == MessageLevel.Error);
			Assert.Equal("MainTable1", MainTableName(webForm));
		}

		static string MainTableName(WebFormPart webForm)
		{
			XmlElement table = webForm.Document.SelectSingleNode("/GxMultiForm/Form[@type='layout']/detail/layout/table") as XmlElement;
			Assert.NotNull(table);
			return table.GetAttribute("controlName");
		}
	}
}
