/*
 * Drives the started IDE through its real menus against knowledge bases built for each test.
 * MakeKB creates and closes a KB holding a Sales module, a keyed Customer transaction and a
 * WinForms form. Each test then opens that KB through the core OpenKnowledgeBase command. It
 * clicks menu buttons from the WinForms editor's context menu or the KB explorer's TreeContext
 * menu, then checks the editor's controls, the tree's nodes or the reopened KB. AnsweringYes lets
 * commands that raise modal confirmations run unattended and collects the text those dialogs show.
 * Every test closes its documents and KB and drops its database in a finally block, so later tests
 * in the "IDE" collection start clean.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.FrameworkDE;
using Jalnora.KBStore.Tests;
using Jalnora.Udm.Layers.Common;
using Xunit;

namespace Jalnora.IDE.Tests
{
	/// <summary>
	/// The core commands the core declaration (016 CommonLayer.package) declares, run from the menus that name them in
	/// the started IDE: the WinForms editor's context menu and the KB explorer's node menu.
	/// </summary>
	[Collection("IDE")]
	public class CoreCommandsTests
	{
		/// <summary>
		/// Server from the shared started-IDE fixture; each test creates its own named KB database
		/// on it and drops it afterwards.
		/// </summary>
		readonly StandInServer m_Server;

		public CoreCommandsTests(KBServiceTests.StartedIDE ide)
		{
			m_Server = ide.Server;
		}

		/// <summary>
		/// Fails the test unless the named core menu lists the command's key. It then returns the
		/// core command's menu button, whose OnClick runs the command as a click would.
		/// </summary>
		static MenuButton Item(string menu, string command)
		{
			IMenuList list = UIServices.Menu.GetMenuItemContext(UIPackageGuid.Core, menu);
			Assert.Contains(list.Items.OfType<IMenuItem>(), item => item.CommandKey == new CommandKey(UIPackageGuid.Core, command));
			return (MenuButton)UIServices.Menu.GetMenuItem(UIPackageGuid.Core, command);
		}

		/// <summary>
		/// Builds a KB with a Sales module under the root, a CustomerId attribute, and a Customer
		/// transaction in Sales keyed by CustomerId. The transaction's WinForms form holds a text
		/// control and a button, nested inside a tab control's page when inATab is true. The KB is
		/// closed before returning, so each test opens it through the IDE's own command.
		/// </summary>
		static KBConnectionInfo MakeKB(StandInServer server, string name, out CaldaTro.Common.Objects.Transaction transaction, out Module sales, bool inATab = false)
		{
			// Outside xunit's test synchronization context, as KBServiceTests.NewKB.
			System.Threading.SynchronizationContext.SetSynchronizationContext(null);
			KBConnectionInfo info = server.NewKB(name);
			KnowledgeBase made = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			made.DesignModel.SetPropertyValue("DefaultEnvironment", new CaldaTro.Common.Entities.GxEnvironmentReference(0));
			made.DesignModel.Save();
			sales = new Module(made.DesignModel) { Name = "Sales", Parent = Module.GetRoot(made.DesignModel) };
			sales.Save();
			CaldaTro.Common.Objects.Attribute id = new CaldaTro.Common.Objects.Attribute(made.DesignModel) { Name = "CustomerId" };
			id.Save();
			transaction = new CaldaTro.Common.Objects.Transaction(made.DesignModel) { Name = "Customer", Parent = sales };
			// Making CustomerId the transaction's key is what later makes the KB refuse to delete
			// it.
			transaction.Structure.Root.AddAttribute(id).IsKey = true;
			// Its form holds a label and a button (or a tab control whose page holds them).
			CaldaTro.Common.Parts.WinFormPart part = transaction.Parts.Get<CaldaTro.Common.Parts.WinFormPart>();
			CaldaTro.Common.Parts.Form.FormType type = CaldaTro.Common.Parts.Form.DOM.FormClassManager.GetDefault(part).Type;
			// The containers below are added to the default form's canvas, so the form's first
			// control is either the text control or the tab control.
			CaldaTro.Common.Parts.Form.DOM.FormContainer holder = (CaldaTro.Common.Parts.Form.DOM.CanvasElement)part.MyDocument.DefaultForm;
			if (inATab)
			{
				CaldaTro.Common.Parts.Form.DOM.FormContainer tab = (CaldaTro.Common.Parts.Form.DOM.FormContainer)CaldaTro.Common.Parts.Form.DOM.FormFactory.CreateFormElement(type, CaldaTro.Common.Types.RuntimeControlType.CTRL_TAB, transaction);
				holder.AddElement(tab);
				holder = (CaldaTro.Common.Parts.Form.DOM.FormContainer)CaldaTro.Common.Parts.Form.DOM.FormFactory.CreateFormElement(type, CaldaTro.Common.Types.RuntimeControlType.CTRL_TAB_PAGE, transaction);
				tab.AddElement(holder);
			}
			foreach (CaldaTro.Common.Types.RuntimeControlType control in new[] { CaldaTro.Common.Types.RuntimeControlType.CTRL_TEXT, CaldaTro.Common.Types.RuntimeControlType.CTRL_BUTTON })
				holder.AddElement(CaldaTro.Common.Parts.Form.DOM.FormFactory.CreateFormElement(type, control, transaction));
			// Saved once, after every control is in place, so the stored form holds the whole
			// tree.
			transaction.Save();
			made.Close();
			return info;
		}

		[Fact]
		public void TheWinFormEditorsContextMenuDeleteRemovesTheSelectedControlUndoBringsItBackAndFileSaveSavesTheForm()
		{
			CaldaTro.Common.Objects.Transaction transaction;
			Module sales;
			// Each test uses a distinct KB name, so the databases on the shared server do not
			// clash.
			KBConnectionInfo info = MakeKB(m_Server, "corecmds", out transaction, out sales);
			MdiMainWindow.Environment.Show();
			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
			try
			{
				Assert.True(UIServices.Objects.Open(KBObject.Get(UIServices.KB.CurrentModel, transaction.Key), OpenDocumentOptions.CurrentVersionPart(typeof(CaldaTro.Common.Parts.WinFormPart).GUID, null)));
				IDocumentView window = UIServices.Environment.ActiveView;
				// The editor's host control is reached by reflection through its HostControl,
				// RootControl and SelectionService properties. The canvas is the root control's
				// first child, and its Controls are the form's controls.
				object host = window.ActiveView.GetType().GetProperty("HostControl").GetValue(window.ActiveView);
				Control canvas = ((Control)host.GetType().GetProperty("RootControl").GetValue(host)).Controls[0];
				int controls = canvas.Controls.Count;
				Assert.True(controls > 0);
				// The first control is selected; its Name is kept to check that Undo restores it
				// at the same index.
				Control selected = canvas.Controls[0];
				((ISelectionService)host.GetType().GetProperty("SelectionService").GetValue(host)).SetSelectedComponents(new object[] { selected });

				// The editor's context menu (087's WinContextMenu) shows the core's Delete, which removes the control.
				MenuButton delete = (MenuButton)UIServices.Menu.GetMenuItemContext(UIPackageGuid.WinFormEditor, "WinContextMenu").Items.OfType<IMenuItem>()
					.Single(item => item.CommandKey == new CommandKey(UIPackageGuid.Core, "Delete"));
				delete.OnClick();
				// Delete removes exactly one control: with the text control and the button, the
				// count goes from 2 to 1.
				Assert.Equal(controls - 1, canvas.Controls.Count);
				// Undo (Ctrl+Z) brings it back, in its place; deleted again, the form is saved without it.
				((MenuButton)UIServices.Menu.GetMenuItem(UIPackageGuid.Core, "Undo")).OnClick();
				Assert.Equal(controls, canvas.Controls.Count);
				// Same name at index 0 shows the control came back in its original place, not
				// appended at the end.
				Assert.Equal(selected.Name, canvas.Controls[0].Name);
				((ISelectionService)host.GetType().GetProperty("SelectionService").GetValue(host)).SetSelectedComponents(new object[] { canvas.Controls[0] });
				// Deletes again after selecting the control now at index 0 rather than the
				// reference taken before the first Delete.
				delete.OnClick();
				((MenuButton)UIServices.Menu.GetMenuItem(UIPackageGuid.Core, "Save")).OnClick();
				// Save clears the document's dirty flag.
				Assert.False(window.Document.Dirty);
				// Closing everything and reopening the KB and the part reads the form back from
				// storage, so the count below checks what was saved.
				UIServices.DocumentManager.CloseAll();
				Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
				Assert.True(UIServices.Objects.Open(KBObject.Get(UIServices.KB.CurrentModel, transaction.Key), OpenDocumentOptions.CurrentVersionPart(typeof(CaldaTro.Common.Parts.WinFormPart).GUID, null)));
				object reopened = UIServices.Environment.ActiveView.ActiveView.GetType().GetProperty("HostControl").GetValue(UIServices.Environment.ActiveView.ActiveView);
				Assert.Equal(controls - 1, ((Control)reopened.GetType().GetProperty("RootControl").GetValue(reopened)).Controls[0].Controls.Count);
			}
			finally
			{
				// Runs even when an assertion fails, so the open KB is closed before its database
				// is dropped.
				UIServices.DocumentManager.CloseAll();
				UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
			}
		}

		[Fact]
		public void UndoBringsADeletedTabControlBackWithItsPageAndItsControls_RedoRemovesItAgain()
		{
			CaldaTro.Common.Objects.Transaction transaction;
			Module sales;
			KBConnectionInfo info = MakeKB(m_Server, "corecmdstab", out transaction, out sales, true);
			MdiMainWindow.Environment.Show();
			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
			try
			{
				Assert.True(UIServices.Objects.Open(KBObject.Get(UIServices.KB.CurrentModel, transaction.Key), OpenDocumentOptions.CurrentVersionPart(typeof(CaldaTro.Common.Parts.WinFormPart).GUID, null)));
				object host = UIServices.Environment.ActiveView.ActiveView.GetType().GetProperty("HostControl").GetValue(UIServices.Environment.ActiveView.ActiveView);
				Control canvas = ((Control)host.GetType().GetProperty("RootControl").GetValue(host)).Controls[0];
				((ISelectionService)host.GetType().GetProperty("SelectionService").GetValue(host)).SetSelectedComponents(new object[] { canvas.Controls[0] });

				// Deleted from the editor's context menu, the tab control goes with its page and the page's controls ...
				((MenuButton)UIServices.Menu.GetMenuItemContext(UIPackageGuid.WinFormEditor, "WinContextMenu").Items.OfType<IMenuItem>()
					.Single(item => item.CommandKey == new CommandKey(UIPackageGuid.Core, "Delete"))).OnClick();
				// The tab control was the canvas's only child, so deleting it leaves the canvas
				// empty.
				Assert.Equal(0, canvas.Controls.Count);
				// ... Undo brings it back holding them (tab control > tab page > its design control > the label and the button) ...
				((MenuButton)UIServices.Menu.GetMenuItem(UIPackageGuid.Core, "Undo")).OnClick();
				// Walks tab control, tab page, the page's design control, and then its children; 2
				// means both the text control and the button were restored with the tab.
				Assert.Equal(2, canvas.Controls[0].Controls[0].Controls[0].Controls.Count);
				// ... and Redo removes it again.
				((MenuButton)UIServices.Menu.GetMenuItem(UIPackageGuid.Core, "Redo")).OnClick();
				Assert.Equal(0, canvas.Controls.Count);
			}
			finally
			{
				UIServices.DocumentManager.CloseAll();
				UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>The action run while a modal dialog that shows up is answered Yes (as the user answers it), else closed; the dialogs' texts.</summary>
		static string AnsweringYes(Action action)
		{
			// Collects the text of every dialog seen across all ticks, with no separator between
			// dialogs; it stays empty if no modal dialog appears.
			string shown = "";
			// A WinForms timer ticks through the UI thread's message loop, which a modal dialog's
			// own loop keeps pumping, so ticks fire while action is blocked in ShowDialog.
			using (Timer timer = new Timer { Interval = 200 })
			{
				timer.Tick += (sender, e) =>
				{
					// Takes the first open form that is modal; on ticks with no dialog up, the
					// handler does nothing.
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
					// Appends the texts of the dialog's top-level controls joined by spaces, which
					// is where the callers find phrases such as "already exists".
					shown += box == null ? "" : string.Join(" ", box.Controls.Cast<Control>().Select(control => control.Text));
					// Searches the top-level controls and their direct children only, and strips
					// the '&' mnemonic marker before matching the text "Yes".
					Button yes = box == null ? null : box.Controls.Cast<Control>().SelectMany(control => control.Controls.Cast<Control>().Concat(new[] { control })).OfType<Button>().FirstOrDefault(button => button.Text.Replace("&", "") == "Yes");
					// Answers a dialog without a Yes button with No, which closes it so the action
					// can return.
					if (yes != null)
						yes.PerformClick();
					else if (box != null)
						box.DialogResult = DialogResult.No;
				};
				timer.Start();
				// The action runs while the timer is running; leaving the using block disposes the
				// timer and stops further ticks.
				action();
			}
			return shown;
		}

		[Fact]
		public void TheExplorersNodeMenuMakesANewFolderAndDeletesAnObjectBothKeptWhenTheKBOpensAgain()
		{
			CaldaTro.Common.Objects.Transaction transaction;
			Module sales;
			KBConnectionInfo info = MakeKB(m_Server, "coreexplorer", out transaction, out sales);
			MdiMainWindow.Environment.Show();
			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
			try
			{
				// Expanding the root module makes its children, such as Sales and CustomerId,
				// exist as nodes under the tree's first node's first node.
				IModelTree tree = UIServices.ModelTree.GetModelTree();
				tree.EnsureExpanded(Module.GetRoot(UIServices.KB.CurrentModel).Guid);
				TreeView treeView = ((Control)tree).Controls.OfType<TreeView>().Single();
				TreeNode salesNode = treeView.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "Sales");
				// The node right clicked is selected and the explorer holds the focus; its menu's New Folder runs on it.
				treeView.SelectedNode = salesNode;
				// The command acts on the focused explorer's selected node, so both are set before
				// each click.
				treeView.Focus();
				Item("TreeContext", "NewFolder").OnClick();
				// Sales is found again by its text, so the check reads the node the tree shows
				// after the command ran.
				salesNode = treeView.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "Sales");
				Assert.Contains(salesNode.Nodes.Cast<TreeNode>(), node => node.Tag is Jalnora.Architecture.UI.Framework.ModelExplorer.Nodes.FolderNode);

				treeView.SelectedNode = salesNode.Nodes.Cast<TreeNode>().Single(node => node.Text == "Customer");
				treeView.Focus();
				// The delete confirmation is answered Yes; without that the click would block on
				// the modal dialog.
				AnsweringYes(() => Item("TreeContext", "Delete").OnClick());
				Assert.DoesNotContain(salesNode.Nodes.Cast<TreeNode>(), node => node.Text == "Customer");

				// Reopening the KB reads it from storage, so the next two checks show the delete
				// and the new folder were both kept.
				Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
				Assert.Null(KBObject.Get(UIServices.KB.CurrentModel, transaction.Key));
				Assert.Contains(UIServices.KB.CurrentModel.Objects.GetAll(), obj => obj is Folder && obj.Parent != null && obj.Parent.Guid == sales.Guid);
			}
			finally
			{
				UIServices.DocumentManager.CloseAll();
				UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
			}
		}

		[Fact]
		public void NewFolderOnAFoldersMenuMakesAFolderInsideItItsNameInEdit()
		{
			CaldaTro.Common.Objects.Transaction transaction;
			Module sales;
			KBConnectionInfo info = MakeKB(m_Server, "folderinfolder", out transaction, out sales);
			MdiMainWindow.Environment.Show();
			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
			try
			{
				IModelTree tree = UIServices.ModelTree.GetModelTree();
				tree.EnsureExpanded(Module.GetRoot(UIServices.KB.CurrentModel).Guid);
				TreeView treeView = ((Control)tree).Controls.OfType<TreeView>().Single();
				// New Folder on Sales makes Folder1, then New Folder on Folder1 one inside it.
				treeView.SelectedNode = treeView.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "Sales");
				// After the first New Folder the selection is on Folder1, so the second pass makes
				// its folder inside Folder1 without reselecting.
				foreach (string parent in new[] { "Sales", "Folder1" })
				{
					treeView.Focus();
					Item("TreeContext", "NewFolder").OnClick();
					// Lets the tree process the pending messages that put the new node's label
					// into edit before IsEditing is read.
					Application.DoEvents();
					Assert.True(treeView.SelectedNode.IsEditing);
					Assert.Equal(parent, treeView.SelectedNode.Parent.Text);
					// Ends the edit with the name left unchanged, so the next pass still finds
					// Folder1 as the parent.
					treeView.SelectedNode.EndEdit(true);
				}
			}
			finally
			{
				UIServices.DocumentManager.CloseAll();
				UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
			}
		}

		[Fact]
		public void TheExplorerEditsANewFoldersNameAndShowsWhyTheKBRefusesATakenNameOrADelete()
		{
			CaldaTro.Common.Objects.Transaction transaction;
			Module sales;
			KBConnectionInfo info = MakeKB(m_Server, "explorerrefusals", out transaction, out sales);
			MdiMainWindow.Environment.Show();
			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
			try
			{
				IModelTree tree = UIServices.ModelTree.GetModelTree();
				tree.EnsureExpanded(Module.GetRoot(UIServices.KB.CurrentModel).Guid);
				TreeView treeView = ((Control)tree).Controls.OfType<TreeView>().Single();
				// New Folder on Sales, twice: once the command ends, the new folder's name is in edit.
				foreach (string folder in new[] { "Folder1", "Folder2" })
				{
					// Sales is reselected each pass because New Folder moves the selection onto
					// the folder it made.
					treeView.SelectedNode = treeView.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "Sales");
					treeView.Focus();
					Item("TreeContext", "NewFolder").OnClick();
					Application.DoEvents();
					Assert.True(treeView.SelectedNode.IsEditing);
					Assert.Equal(folder, treeView.SelectedNode.Text);
				}
				// Folder2 named Folder1, a name taken: the KB's reason is shown and the name goes back.
				treeView.Controls.OfType<TextBox>().Single().Text = "Folder1";
				// EndEdit(false) commits the new name; the KB refuses it and the dialog's text
				// carries its reason.
				Assert.Contains("already exists", AnsweringYes(() => treeView.SelectedNode.EndEdit(false)));
				Assert.Equal("Folder2", treeView.SelectedNode.Text);
				// The object has its name back too: Delete on the node asks for Folder2 (Yes).
				treeView.Focus();
				// Folder2 is still selected after the refused rename, so Delete's confirmation
				// names it.
				Assert.Contains("Folder2", AnsweringYes(() => Item("TreeContext", "Delete").OnClick()));

				// CustomerId, the Customer Transaction's key, deleted (Yes): the KB's reason is shown and it stays.
				treeView.SelectedNode = treeView.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "CustomerId");
				treeView.Focus();
				// Answering Yes lets the delete go ahead to the KB, which refuses it because
				// CustomerId is the Customer transaction's key.
				Assert.Contains("cannot be deleted", AnsweringYes(() => Item("TreeContext", "Delete").OnClick()));
				Assert.Contains(treeView.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>(), node => node.Text == "CustomerId");
			}
			finally
			{
				UIServices.DocumentManager.CloseAll();
				UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
			}
		}
	}
}
