using System.Linq;
using System.Windows.Forms;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.Types;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Core.UI.Documents;
using Jalnora.Layers.Framework;
using Jalnora.Packages.Editors.Win;
using Xunit;

namespace Jalnora.WinEditor.Tests
{
	/// <summary>
	/// The WinForms editor's package as the host loads it, and the editor showing a Transaction's form.
	/// </summary>
	[Collection(Host.Collection)]
	public class WinFormEditorTests
	{
		readonly Host m_Host;

		public WinFormEditorTests(Host host)
		{
			m_Host = host;
		}

		static IGxPackageUI EditorPackage
		{
			get { return (IGxPackageUI)GeneralPackageManager.Manager.GetPackage(UIPackageGuid.WinFormEditor); }
		}

		[Fact]
		public void TheHostLoadsTheWinFormsPackage_ItsEditorIsTheWinFormPartsView()
		{
			Assert.IsType<WinFormEditor>(EditorPackage.GetView(PartType.WinForm));
		}

		/// <summary>
		/// A Transaction's form with a label and a button.
		/// </summary>
		WinFormPart FormWithTwoControls(string name)
		{
			Transaction transaction = new Transaction(m_Host.KB.DesignModel);
			transaction.Name = name;
			WinFormPart part = transaction.Parts.Get<WinFormPart>();
			FormDocument document = part.MyDocument;
			CanvasElement canvas = (CanvasElement)document.DefaultForm;
			FormType type = FormClassManager.GetDefault(part).Type;

			FormElement label = FormFactory.CreateFormElement(type, RuntimeControlType.CTRL_TEXT, transaction);
			label.SetPropertyValue("Name", "CustomerLabel");
			label.SetPropertyValue("Left", 10);
			label.SetPropertyValue("Top", 12);
			canvas.AddElement(label);
			FormElement button = FormFactory.CreateFormElement(type, RuntimeControlType.CTRL_BUTTON, transaction);
			button.SetPropertyValue("Name", "Confirm");
			button.SetPropertyValue("Left", 10);
			button.SetPropertyValue("Top", 60);
			canvas.AddElement(button);
			return part;
		}

		WinFormEditor Show(WinFormPart part)
		{
			WinFormEditor editor = (WinFormEditor)EditorPackage.GetView(PartType.WinForm);
			Form window = m_Host.Window;
			window.Controls.Clear();
			window.Controls.Add(editor);
			editor.Viewed = new GxDocumentPart(new GxDocument(part.KBObject), part);
			window.Show();
			Application.DoEvents();
			return editor;
		}

		/// <summary>
		/// The form's two controls stand on the design surface's canvas; one moved, the form document the
		/// part takes back holds both, the moved one at its new place.
		/// </summary>
		[Fact]
		public void AFormOfTwoControls_IsShownOnTheSurfaceAndGivenBackWithAMove()
		{
			WinFormPart part = FormWithTwoControls("Customer");
			WinFormEditor editor = Show(part);

			Control canvas = editor.HostControl.RootControl.Controls[0];
			Assert.Equal(new[] { "CustomerLabel", "Confirm" }, canvas.Controls.Cast<Control>().Select(c => c.Name));
			Control button = canvas.Controls[1];
			Assert.Equal(60, button.Top);

			button.Top = 90;
			CanvasElement saved = editor.FormDocument.GetDefinition(editor.SelectedFormClass.Id).Canvas;

			Assert.Equal(new[] { "CustomerLabel", "Confirm" }, saved.Elements.Select(e => e.GetPropertyValue<string>("Name")));
			Assert.Equal(90, saved.Elements.Last().GetPropertyValue<int>("Top"));
			part.DetachEditor(editor);
		}

		/// <summary>
		/// A Transaction saved with its form of two controls reads its form back with both after the KB is
		/// reopened, and the canvas, their container, with its own properties.
		/// </summary>
		[Fact]
		public void AFormOfTwoControlsSavedWithItsTransaction_IsReadBackAfterTheKBIsReopened()
		{
			WinFormPart made = FormWithTwoControls("Supplier");
			string canvasName = ((CanvasElement)made.MyDocument.DefaultForm).GetPropertyValue<string>("Name");
			// Saved unchecked: a Transaction with no structure doesn't pass its checks.
			made.KBObject.Save(new Jalnora.Architecture.Common.Objects.KBObjectSavePreferences { SkipValidation = true });
			m_Host.Reopen();

			WinFormPart part = Transaction.Get(m_Host.KB.DesignModel, "Supplier").Parts.Get<WinFormPart>();
			CanvasElement canvas = (CanvasElement)part.MyDocument.DefaultForm;
			Assert.Equal(new[] { canvasName, "CustomerLabel", "Confirm" }, new[] { canvas.GetPropertyValue<string>("Name") }.Concat(canvas.Elements.Select(e => e.GetPropertyValue<string>("Name"))));
		}

		/// <summary>
		/// A form part takes one editor: a second one is refused and the first keeps the form.
		/// </summary>
		[Fact]
		public void ASecondEditorOnTheSamePart_IsRefused()
		{
			WinFormPart part = FormWithTwoControls("Invoice");
			WinFormEditor editor = Show(part);

			Assert.Throws<Jalnora.Common.Diagnostics.GxException>(() => part.AttachEditor(new WinFormEditor()));
			Assert.Equal(2, editor.HostControl.RootControl.Controls[0].Controls.Count);
			part.DetachEditor(editor);
		}
	}
}
