using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Infragistics.Win;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Helpers.IO;
using Jalnora.FrameworkDE;
using Jalnora.KBStore.Tests;
using Jalnora.Layers.Framework;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Layers.Common;
using Xunit;

namespace Jalnora.IDE.Tests
{
	/// <summary>
	/// The IDE started as its Main starts it (MdiMainWindow.Start) beside its build output (034's) with the
	/// packages of its Packages/ folder (among them 085 and 088, where their builds put them), and a KB of the KB store
	/// (the SQL Server stand-in, in-process) created and closed: the KB service follows it and the packages the host
	/// initialised follow the service; the objects service works on the current KB's objects.
	/// </summary>
	[Collection("IDE")]
	public class KBServiceTests
	{
		/// <summary>The IDE's start enables its services once, so it gets a registry of its own.</summary>
		sealed class IdeServices : GxServiceManager { }

		static readonly Guid DebuggerUIPackage = new Guid("846A649A-A5AB-462f-BF2D-248C830A6D39");
		static readonly Guid FullTextSearchPackage = new Guid("EEEAE9EF-2624-43f8-85EF-2CF62CA7E20A");

		/// <summary>034_JalnoraFrameworkDE/bin/&lt;configuration&gt;/net48, beside tests/Jalnora.IDE.Tests/bin/&lt;configuration&gt;/net48.</summary>
		internal static string IdeDirectory()
		{
			DirectoryInfo bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
			string configuration = bin.Parent.Name;
			DirectoryInfo root = bin.Parent.Parent.Parent.Parent.Parent;
			return Path.Combine(root.FullName, "034_JalnoraFrameworkDE", "bin", configuration, bin.Name);
		}

		/// <summary>
		/// The IDE started once for these tests (its packages initialise once per process) by its start
		/// (MdiMainWindow.Start) over its Packages/ folder, and the KB store running.
		/// </summary>
		/// <summary>The IDE started once, before any test of the collection (the package menus' tests load packages too).</summary>
		[CollectionDefinition("IDE")]
		public sealed class IDECollection : ICollectionFixture<StartedIDE> { }

		public sealed class StartedIDE : IDisposable
		{
			readonly ResolveEventHandler m_BesideTheExe;
			readonly GxServiceManager m_Previous = GxServiceManager.Services;
			readonly MdiMainWindow m_Form;
			public readonly StandInServer Server;

			public StartedIDE()
			{
				string ide = IdeDirectory();
				Assert.True(File.Exists(Path.Combine(ide, "Packages", "Jalnora.Packages.Debugx.UI.dll")), "085 is built into " + ide);
				Assert.True(File.Exists(Path.Combine(ide, "Packages", "Jalnora.Packages.FullTextSearch.dll")), "088 is built into " + ide);
				// The libraries the IDE carries beside its exe (those the packages stand on) are found there, as the exe finds them.
				m_BesideTheExe = (sender, e) =>
				{
					string library = Path.Combine(ide, new System.Reflection.AssemblyName(e.Name).Name + ".dll");
					return File.Exists(library) ? System.Reflection.Assembly.LoadFrom(library) : null;
				};
				AppDomain.CurrentDomain.AssemblyResolve += m_BesideTheExe;
				GxServiceManager.Services = new IdeServices();
				PathHelper.StartupPath = ide;
				GeneralPackageManager.Manager.PackagesDirectory = Path.Combine(ide, "Packages");
				Server = new StandInServer();
				m_Form = new MdiMainWindow();
				MdiMainWindow.Start(m_Form);
			}

			public void Dispose()
			{
				m_Form.Dispose();
				Server.Dispose();
				AppDomain.CurrentDomain.AssemblyResolve -= m_BesideTheExe;
				GxServiceManager.Services = m_Previous;
				Jalnora.Architecture.Common.Services.Services.Provider = m_Previous;
			}
		}

		readonly StandInServer m_Server;

		static IEnumerable<object> SearchTargets()
		{
			return ((ComboList)UIServices.Menu.GetMenuItem(FullTextSearchPackage, "SearchTarget")).ValueList.ValueListItems.Cast<ValueListItem>().Select(item => item.DataValue).ToList();
		}

		public KBServiceTests(StartedIDE ide)
		{
			m_Server = ide.Server;
		}

		/// <summary>
		/// A new KB of the store; the rest of the test runs outside xunit's test synchronization context. A KB opened
		/// in that context starts 016 RemoteChangesAgent's BackgroundWorker as an operation of it, whose end xunit
		/// awaits after the test and then goes on with the next tests on another thread: there the IDE's window, made
		/// on the first, answers no Invoke (KBExplorer's ShowToolWindow waited for ever).
		/// </summary>
		KBConnectionInfo NewKB(string name)
		{
			System.Threading.SynchronizationContext.SetSynchronizationContext(null);
			return m_Server.NewKB(name);
		}

		[Fact]
		public void TheStartedIDEFollowsTheKBCreatedAndClosedAndTheDebuggerPackageFollowsIt()
		{
			Assert.Contains(GeneralPackageManager.Manager.Packages, package => package.Id == DebuggerUIPackage);
			Assert.Contains(GeneralPackageManager.Manager.Packages, package => package.Id == FullTextSearchPackage);
			List<KnowledgeBase> changes = new List<KnowledgeBase>();
			UIServices.KB.CurrentKBChanged += kb => changes.Add(kb);

			// The full-text search package's KB-opened handler saves the KB user through the objects service.
			KBConnectionInfo info = NewKB("ide");
			KnowledgeBase created = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				Assert.Same(created, UIServices.KB.CurrentKB);
				Assert.Same(created.DesignModel, UIServices.KB.CurrentModel);
				// The debugger package refilled its configuration list for the new current model.
				ComboList configuration = (ComboList)UIServices.Menu.GetMenuItem(DebuggerUIPackage, "Configuration");
				Assert.Equal(new[] { "Release", "Debug", "Performance Test" }, configuration.ValueList.ValueListItems.Cast<ValueListItem>().Select(item => item.DisplayText));
				// The full-text search package, told by the IDE's KB-opened event, offers the current KB among its targets.
				Assert.Contains("[CurrentKB]", SearchTargets());
			}
			finally
			{
				created.Close();
				m_Server.DropDatabase(info);
			}
			Assert.Null(UIServices.KB.CurrentKB);
			Assert.Equal(new[] { created, null }, changes);
			Assert.DoesNotContain("[CurrentKB]", SearchTargets());
		}

		/// <summary>
		/// Debug, then Performance Test, picked in the Debug toolbar's configuration list: the Debug menu's commands
		/// the debugger offers in that configuration (its windows; capture and test objects) are enabled.
		/// </summary>
		[Fact]
		public void TheDebugMenusWindowAndCaptureCommandsAreEnabledInTheirConfiguration()
		{
			KBConnectionInfo info = NewKB("debugmenu");
			KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow).Close();
			// Opened as File > Open Knowledge Base opens it: the KB explorer, asked first, shows it.
			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
			ComboList configuration = (ComboList)UIServices.Menu.GetMenuItem(DebuggerUIPackage, "Configuration");
			// The KB's node selected in the explorer (Mono's tree keeps the node a closed KB's explorer had selected).
			System.Windows.Forms.TreeView explorer = ((System.Windows.Forms.Control)UIServices.ModelTree.GetModelTree()).Controls.OfType<System.Windows.Forms.TreeView>().Single();
			explorer.SelectedNode = explorer.Nodes[0];
			try
			{
				foreach (string[] commands in new[] { new[] { "Debug", "ShowBreakpoints", "ShowWatch", "ShowExecutionPath", "ShowDebuggableObjects" }, new[] { "Performance Test", "StartCapture", "ShowPerformanceTestObjects" } })
				{
					configuration.SelectedItem = configuration.ValueList.ValueListItems.Cast<ValueListItem>().Single(item => item.DisplayText == commands[0]);
					UIServices.Environment.CommandManager.QueryAllCommands();
					foreach (string command in commands.Skip(1))
						Assert.True(((MenuButton)UIServices.Menu.GetMenuItem(DebuggerUIPackage, command)).SharedProps.Enabled, command);
				}
			}
			finally
			{
				configuration.SelectedIndex = 0;
				UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// Debug picked in the Debug toolbar's list opens the debugger's windows, Performance Test its test objects' window
		/// (the windows follow the current model through the navigator, the KB explorer): the Watch window's add button is
		/// enabled while the KB is open and disabled once it closes.
		/// </summary>
		[Fact]
		public void TheDebuggersWindowsOpenInTheirConfigurationAndTheWatchFollowsTheCurrentModel()
		{
			KBConnectionInfo info = NewKB("navigator");
			KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow).Close();
			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
			ComboList configuration = (ComboList)UIServices.Menu.GetMenuItem(DebuggerUIPackage, "Configuration");
			Jalnora.Architecture.UI.Framework.Controls.IToolWindow watch, window;
			try
			{
				configuration.SelectedItem = configuration.ValueList.ValueListItems.Cast<ValueListItem>().Single(item => item.DisplayText == "Performance Test");
				Assert.True(UIServices.ToolWindows.TryGet(new Guid("810E06EA-77D2-4115-8520-5D1685E7A745"), out window), "TestObjects");
				configuration.SelectedItem = configuration.ValueList.ValueListItems.Cast<ValueListItem>().Single(item => item.DisplayText == "Debug");
				Assert.True(UIServices.ToolWindows.TryGet(new Guid("901DC60F-F75B-4c81-8C56-51CC3509F132"), out window), "DebuggableObjects");
				Assert.True(UIServices.ToolWindows.TryGet(new Guid("856E1FC0-20A5-4136-B268-8031097B99A2"), out watch), "Watch");
				System.Windows.Forms.ToolStripItem add = ((System.Windows.Forms.ToolStrip)((System.Windows.Forms.Control)watch).Controls.Find("toolStrip1", true).Single()).Items["add_btn"];
				Assert.True(add.Enabled);
				UIServices.KB.CurrentKB.Close();
				Assert.False(add.Enabled);
			}
			finally
			{
				if (UIServices.KB.CurrentKB != null)
				{
					configuration.SelectedIndex = 0;
					UIServices.KB.CurrentKB.Close();
				}
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// A new KB opened while the debugger's windows stand (made for another KB), then Debug picked (again after
		/// Performance Test): the Debuggable Objects window takes Add, which asks the select object dialog; it lists the
		/// KB's debuggable objects alone (the Procedures Alpha and Beta), the two picked with OK are listed, and no other
		/// dialog shows (the window and the Debug toolbar's list save the model's one debug data).
		/// </summary>
		[Fact]
		public void TheDebuggableObjectsAddListsTheObjectsPickedInTheSelectObjectDialog()
		{
			ComboList configuration = (ComboList)UIServices.Menu.GetMenuItem(DebuggerUIPackage, "Configuration");
			KBConnectionInfo other = NewKB("debugdata");
			KnowledgeBase.Create(other, null, other.Location, false, DateTime.UtcNow).Close();
			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(other.Location);
			configuration.SelectedItem = configuration.ValueList.ValueListItems.Cast<ValueListItem>().Single(value => value.DisplayText == "Debug");
			UIServices.KB.CurrentKB.Close();
			KBConnectionInfo info = NewKB("selectobject");
			KnowledgeBase made = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			foreach (string name in new[] { "Beta", "Alpha" })
				new CaldaTro.Common.Objects.Procedure(made.DesignModel) { Name = name, Description = name }.Save();
			made.Close();
			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
			// Each dialog shown: the select object dialog (its objects, all picked with OK) or another (its text; closed).
			List<string> shown = new List<string>();
			System.EventHandler answer = (sender, e) =>
			{
				foreach (System.Windows.Forms.Form dialog in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(form => form.Modal && form.DialogResult == System.Windows.Forms.DialogResult.None).ToList())
				{
					System.Windows.Forms.ListView list = dialog.Controls.OfType<System.Windows.Forms.ListView>().SingleOrDefault();
					if (list == null)
					{
						shown.Add(string.Join(" ", dialog.Controls.Cast<System.Windows.Forms.Control>().Select(control => control.Text)));
						dialog.Close();
						continue;
					}
					shown.Add(string.Join(",", list.Items.Cast<System.Windows.Forms.ListViewItem>().Select(item => item.Text)));
					foreach (System.Windows.Forms.ListViewItem item in list.Items)
						item.Selected = true;
					dialog.AcceptButton.PerformClick();
				}
			};
			try
			{
				foreach (string item in new[] { "Debug", "Performance Test", "Debug" })
					configuration.SelectedItem = configuration.ValueList.ValueListItems.Cast<ValueListItem>().Single(value => value.DisplayText == item);
				Jalnora.Architecture.UI.Framework.Controls.IToolWindow window;
				Assert.True(UIServices.ToolWindows.TryGet(new Guid("901DC60F-F75B-4c81-8C56-51CC3509F132"), out window), "DebuggableObjects");
				System.Windows.Forms.Control debuggableObjects = (System.Windows.Forms.Control)window;
				System.Windows.Forms.ToolStripItem add = ((System.Windows.Forms.ToolStrip)debuggableObjects.Controls.Find("toolStrip1", true).Single()).Items["toolStripButton1"];
				Assert.True(debuggableObjects.Enabled && add.Enabled);

				System.Windows.Forms.Application.Idle += answer;
				add.PerformClick();
				Assert.Equal(new[] { "Alpha,Beta" }, shown);
				System.Windows.Forms.ListView listed = debuggableObjects.Controls.OfType<System.Windows.Forms.ListView>().Single();
				Assert.Equal(new[] { "Alpha", "Beta" }, listed.Items.Cast<System.Windows.Forms.ListViewItem>().Select(item => item.Text));
			}
			finally
			{
				System.Windows.Forms.Application.Idle -= answer;
				configuration.SelectedIndex = 0;
				UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
				m_Server.DropDatabase(other);
			}
		}

		/// <summary>
		/// The objects service creates an object of a type under its default name in the current model, saves it
		/// (read back from the model and, once loaded, from its cache), copies it and deletes them without asking.
		/// </summary>
		[Fact]
		public void TheObjectsServiceCreatesSavesAndDeletesObjectsOfTheCurrentModelAndItsCacheListsThem()
		{
			KBConnectionInfo info = NewKB("objects");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = UIServices.KB.CurrentModel;
				KBObject folder = UIServices.Objects.Create(new CreateObjectOptions { ObjectType = KBObjectDescriptor.Get<Folder>(), Parent = UIServices.KB.DefaultModule });
				Assert.NotNull(folder);
				Assert.False(string.IsNullOrEmpty(folder.Name));
				Assert.Equal(folder.Name, KBObject.Get(model, folder.Key).Name);

				folder.Description = "Sales";
				Assert.True(UIServices.Objects.Save(folder));
				Assert.Equal("Sales", Folder.Get(model, folder.Id).Description);
				// The cache reads the model's changes in the background.
				Assert.True(UIServices.Objects.Cache.WaitForAvailability(null));
				for (int wait = 0; wait < 100 && !UIServices.Objects.Cache.GetAll(model, typeof(Folder).GUID).Any(obj => obj.Guid == folder.Guid); wait++)
					System.Threading.Thread.Sleep(100);
				Assert.Contains(UIServices.Objects.Cache.GetAll(model, typeof(Folder).GUID), obj => obj.Guid == folder.Guid);

				// A copy gets a name of its own and the object's properties.
				KBObject copy = UIServices.Objects.Copy(folder);
				Assert.NotEqual(folder.Name, copy.Name);
				Assert.Equal("Sales", Folder.Get(model, copy.Id).Description);

				Assert.True(UIServices.Objects.Delete(new[] { folder, copy }, false));
				Assert.Null(KBObject.Get(model, folder.Key));
				Assert.Null(KBObject.Get(model, copy.Key));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// The IDE's open path: the core command that opens a KB (Commands.Core.OpenKnowledgeBase, sent through the
		/// IDE's command dispatcher) opens a KB of the KB store by its folder and makes it current; an object of it
		/// opened through the objects service stands as a document window showing the part asked for in the editor a
		/// package registers for it (the report editor's, for a procedure's layout; the WinForms editor's, for a
		/// transaction's form), and closes.
		/// </summary>
		[Fact]
		public void TheOpenKBCommandOpensAKBAndAnObjectOpensAsADocumentInItsPartsEditor()
		{
			KBConnectionInfo info = NewKB("open");
			KnowledgeBase made = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			CaldaTro.Common.Objects.Procedure procedure = new CaldaTro.Common.Objects.Procedure(made.DesignModel);
			procedure.Name = "CustomerList";
			procedure.Save();
			// A KB with no generator environment: its forms take the Windows form class (kept by the model's save).
			// Saved unchecked: a Transaction with no structure doesn't pass its checks.
			made.DesignModel.SetPropertyValue("DefaultEnvironment", new CaldaTro.Common.Entities.GxEnvironmentReference(0));
			made.DesignModel.Save();
			CaldaTro.Common.Objects.Transaction transaction = new CaldaTro.Common.Objects.Transaction(made.DesignModel);
			transaction.Name = "Customer";
			transaction.Save(new KBObjectSavePreferences { SkipValidation = true });
			made.Close();

			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
			KnowledgeBase kb = UIServices.KB.CurrentKB;
			try
			{
				Assert.NotNull(kb);
				Assert.NotSame(made, kb);
				Assert.Equal(info.Location, kb.Location);
				KBObject opened = KBObject.Get(kb.DesignModel, procedure.Key);

				Assert.True(UIServices.Objects.Open(opened, OpenDocumentOptions.CurrentVersionPart(typeof(CaldaTro.Common.Parts.LayoutPart).GUID, null)));
				IGxDocument document;
				Assert.True(UIServices.DocumentManager.IsOpenDocument(opened, out document));
				IDocumentView window = Assert.Single(UIServices.Environment.DocumentViews, view => view.Document == document);
				Assert.Equal("ReportEditor", window.ActiveView.GetType().Name);
				Assert.Same(opened, ((KBObjectPart)window.ActiveView.Viewed.GetData()).KBObject);

				Assert.True(UIServices.DocumentManager.CloseDocument(opened));
				Assert.False(UIServices.DocumentManager.IsOpenDocument(opened));

				// A Transaction's form stands in the WinForms editor; its window closes with the editor's design surface.
				KBObject customer = KBObject.Get(kb.DesignModel, transaction.Key);
				Assert.True(UIServices.Objects.Open(customer, OpenDocumentOptions.CurrentVersionPart(typeof(CaldaTro.Common.Parts.WinFormPart).GUID, null)));
				Assert.True(UIServices.DocumentManager.IsOpenDocument(customer, out document));
				Assert.Equal("WinFormEditor", Assert.Single(UIServices.Environment.DocumentViews, view => view.Document == document).ActiveView.GetType().Name);
				Assert.True(UIServices.DocumentManager.CloseDocument(customer));
				Assert.False(UIServices.DocumentManager.IsOpenDocument(customer));
			}
			finally
			{
				if (kb != null)
					kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// Another KB opened (the same folder again, then a folder that holds none) closes the current one first, and
		/// its open documents with it, also when the new open fails.
		/// </summary>
		[Fact]
		public void OpeningAnotherKBClosesTheCurrentKBsDocuments()
		{
			KBConnectionInfo info = NewKB("documents");
			KnowledgeBase made = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			made.DesignModel.SetPropertyValue("DefaultEnvironment", new CaldaTro.Common.Entities.GxEnvironmentReference(0));
			made.DesignModel.Save();
			CaldaTro.Common.Objects.Transaction transaction = new CaldaTro.Common.Objects.Transaction(made.DesignModel) { Name = "Customer" };
			transaction.Save(new KBObjectSavePreferences { SkipValidation = true });
			made.Close();
			try
			{
				Action openDocument = () =>
				{
					Assert.True(UIServices.Objects.Open(KBObject.Get(UIServices.KB.CurrentModel, transaction.Key), OpenDocumentOptions.CurrentVersionPart(typeof(CaldaTro.Common.Parts.StructurePart).GUID, null)));
					Assert.Single(UIServices.Environment.DocumentViews);
				};
				Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
				openDocument();
				Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
				Assert.Empty(UIServices.Environment.DocumentViews);
				openDocument();
				string empty = Directory.CreateDirectory(Path.Combine(info.Location, "NoKB")).FullName;
				Assert.ThrowsAny<Exception>(() => Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(empty));
				Assert.Null(UIServices.KB.CurrentKB);
				Assert.Empty(UIServices.Environment.DocumentViews);
			}
			finally
			{
				if (UIServices.KB.CurrentKB != null)
					UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// The core command in the main menu (File, Open Knowledge Base…, the core package's declaration, captions from
		/// the packages' resources) asks for the KB's folder when clicked and opens the KB of the folder picked.
		/// </summary>
		[Fact]
		public void TheMenusOpenKnowledgeBaseAsksForTheFolderAndOpensItsKB()
		{
			KBConnectionInfo info = NewKB("menu");
			KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow).Close();
			KBService service = (KBService)UIServices.KB;
			Func<string> chooseFolder = service.ChooseFolder;
			service.ChooseFolder = () => info.Location;
			try
			{
				MenuButton open = (MenuButton)UIServices.Menu.GetMenuItem(Jalnora.Architecture.UI.Framework.Packages.UIPackageGuid.Core, "OpenKnowledgeBase");
				Assert.Equal("&Open Knowledge Base...", open.SharedProps.Caption);
				Assert.Equal("&Continue", ((MenuButton)UIServices.Menu.GetMenuItem(DebuggerUIPackage, "Continue")).SharedProps.Caption);

				open.OnClick();
				Assert.Equal(info.Location, UIServices.KB.CurrentKB.Location);
			}
			finally
			{
				service.ChooseFolder = chooseFolder;
				if (UIServices.KB.CurrentKB != null)
					UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// The KB explorer lists the open KB's modules and objects as the model explorer's nodes; an object's node opened
		/// (its default action, as a double click runs it) stands as a document window in its part's editor, and opened
		/// again once another object's window is in front, it comes forward.
		/// </summary>
		[Fact]
		public void TheExplorerListsTheKBsObjectsAndOpensOneInItsEditorBringingItForwardWhenOpenedAgain()
		{
			KBConnectionInfo info = NewKB("explorer");
			KnowledgeBase made = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			made.DesignModel.SetPropertyValue("DefaultEnvironment", new CaldaTro.Common.Entities.GxEnvironmentReference(0));
			made.DesignModel.Save();
			Module sales = new Module(made.DesignModel) { Name = "Sales", Parent = Module.GetRoot(made.DesignModel) };
			sales.Save();
			foreach (string name in new[] { "Customer", "Invoice" })
				new CaldaTro.Common.Objects.Transaction(made.DesignModel) { Name = name, Parent = sales }.Save(new KBObjectSavePreferences { SkipValidation = true });
			made.Close();

			// The window stands, as the running IDE's does, so that one of its documents is the active one.
			MdiMainWindow.Environment.Show();
			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
			try
			{
				Jalnora.Architecture.UI.Framework.Controls.IModelTree tree = UIServices.ModelTree.GetModelTree();
				Assert.Equal(info.Location, UIServices.KB.CurrentKB.Location);
				Jalnora.Architecture.UI.Framework.Controls.IModelTreeNode rootModule = Assert.Single(tree.RootNode.Nodes, node => node.Text == "Root Module");
				Jalnora.Architecture.UI.Framework.Controls.IModelTreeNode salesNode = Assert.Single(rootModule.Nodes, node => node.Text == "Sales");
				Assert.Equal(new[] { "Customer", "Invoice" }, salesNode.Nodes.Select(node => node.Text));

				salesNode.Nodes[0].DoDefaultAction();
				IDocumentView customer = UIServices.Environment.ActiveView;
				Assert.Equal("Customer", customer.Document.Object.Name);
				Assert.Equal("TransactionStructureEditor", customer.ActiveView.GetType().Name);
				salesNode.Nodes[1].DoDefaultAction();
				Assert.Equal("Invoice", UIServices.Environment.ActiveView.Document.Object.Name);

				salesNode.Nodes[0].DoDefaultAction();
				Assert.Same(customer, UIServices.Environment.ActiveView);
				Assert.Equal(2, UIServices.Environment.DocumentViews.Count());

				// An object's node renamed in the tree (its label's edit ended) saves the object under the new name.
				tree.EnsureExpanded(Module.GetRoot(UIServices.KB.CurrentModel).Guid);
				System.Windows.Forms.TreeView treeView = ((System.Windows.Forms.Control)tree).Controls.OfType<System.Windows.Forms.TreeView>().Single();
				System.Windows.Forms.TreeNode salesTreeNode = treeView.Nodes[0].Nodes[0].Nodes.Cast<System.Windows.Forms.TreeNode>().Single(node => node.Text == "Sales");
				typeof(System.Windows.Forms.TreeView).GetMethod("OnAfterLabelEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(treeView, new object[] { new System.Windows.Forms.NodeLabelEditEventArgs(salesTreeNode, "Billing") });
				Assert.Equal("Billing", KBObject.Get(UIServices.KB.CurrentModel, sales.Key).Name);
			}
			finally
			{
				UIServices.DocumentManager.CloseAll();
				UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// The Search toolbar's box (088's declaration, as the IDE builds it): a word typed and Enter search the current
		/// KB's full-text index (written from its objects once it opens), and the search window lists the object.
		/// </summary>
		[Fact]
		public void EnterInTheSearchToolbarsBoxListsTheCurrentKBsObjectsOfTheWord()
		{
			KBConnectionInfo info = NewKB("search");
			KnowledgeBase made = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			new CaldaTro.Common.Objects.Procedure(made.DesignModel) { Name = "CustomerList" }.Save();
			made.Close();

			MdiMainWindow.Environment.Show();
			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
			try
			{
				TextButton search = (TextButton)UIServices.Menu.GetMenuItem(FullTextSearchPackage, "Search");
				Func<IEnumerable<string>> found = () =>
				{
					Jalnora.Architecture.UI.Framework.Controls.IToolWindow window;
					if (!UIServices.ToolWindows.TryGet(new Guid("4E6AF1B2-57C2-4B63-9F2D-3A1C9E0B7D55"), out window))
						return new string[0];
					return window.Control.Controls.OfType<System.Windows.Forms.ListView>().Single().Items.Cast<System.Windows.Forms.ListViewItem>().Select(item => item.Text);
				};
				// The indexer writes the index in the background: Enter again until it holds the object.
				for (int wait = 0; wait < 120 && !found().Any(name => name.StartsWith("CustomerList")); wait++)
				{
					System.Windows.Forms.Application.DoEvents();
					search.Editor.Text = "CustomerList";
					typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.Invoke(search.Editor, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter) });
					System.Threading.Thread.Sleep(500);
				}
				Assert.Contains(found(), name => name.StartsWith("CustomerList"));
			}
			finally
			{
				UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// File → Save (the core package's declaration) reaches the active document window: the width of a Transaction's
		/// form canvas (the WinForms editor's selection) changed marks the document dirty, the menu's Save saves it, and the KB opened again
		/// holds the form's new width.
		/// </summary>
		[Fact]
		public void TheFileMenusSaveSavesTheChangeMadeInTheActiveDocumentsEditor()
		{
			KBConnectionInfo info = NewKB("save");
			KnowledgeBase made = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			made.DesignModel.SetPropertyValue("DefaultEnvironment", new CaldaTro.Common.Entities.GxEnvironmentReference(0));
			made.DesignModel.Save();
			CaldaTro.Common.Objects.Attribute id = new CaldaTro.Common.Objects.Attribute(made.DesignModel) { Name = "CustomerId" };
			id.Save();
			CaldaTro.Common.Objects.Transaction transaction = new CaldaTro.Common.Objects.Transaction(made.DesignModel) { Name = "Customer" };
			transaction.Structure.Root.AddAttribute(id).IsKey = true;
			transaction.Save();
			made.Close();

			MdiMainWindow.Environment.Show();
			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
			try
			{
				Assert.True(UIServices.Objects.Open(KBObject.Get(UIServices.KB.CurrentModel, transaction.Key), OpenDocumentOptions.CurrentVersionPart(typeof(CaldaTro.Common.Parts.WinFormPart).GUID, null)));
				IDocumentView window = UIServices.Environment.ActiveView;
				// The form canvas's width set in its properties, as in the properties window.
				object host = window.ActiveView.GetType().GetProperty("HostControl").GetValue(window.ActiveView);
				System.Windows.Forms.Control canvasControl = ((System.Windows.Forms.Control)host.GetType().GetProperty("RootControl").GetValue(host)).Controls[0];
				Jalnora.Common.Properties.PropertiesObject canvas = (Jalnora.Common.Properties.PropertiesObject)canvasControl.GetType().GetProperty("Properties").GetValue(canvasControl);
				int width = 480;
				canvas.SetPropertyValue("Width", width);
				Assert.True(window.Document.Dirty);

				MenuButton save = (MenuButton)UIServices.Menu.GetMenuItem(Jalnora.Architecture.UI.Framework.Packages.UIPackageGuid.Core, "Save");
				Assert.Equal("&Save", save.SharedProps.Caption);
				save.OnClick();
				Assert.False(window.Document.Dirty);

				UIServices.DocumentManager.CloseAll();
				Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
				KBObject saved = KBObject.Get(UIServices.KB.CurrentModel, transaction.Key);
				Assert.Equal(width, saved.Parts.Get<CaldaTro.Common.Parts.WinFormPart>().MyDocument.DefaultForm.GetPropertyValue<int>("Width"));
			}
			finally
			{
				UIServices.DocumentManager.CloseAll();
				UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// A Transaction opened from the KB explorer shows its structure editor first (087's, for the Structure part);
		/// its context menu's commands make an attribute a key and insert another one, named in its node's label; File →
		/// Save saves them and the KB opened again holds the changed structure.
		/// </summary>
		[Fact]
		public void ATransactionOpensInItsStructureEditorWhoseCommandsChangeTheStructureThatFileSaveSaves()
		{
			KBConnectionInfo info = NewKB("structure");
			KnowledgeBase made = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			made.DesignModel.SetPropertyValue("DefaultEnvironment", new CaldaTro.Common.Entities.GxEnvironmentReference(0));
			made.DesignModel.Save();
			CaldaTro.Common.Objects.Transaction transaction = new CaldaTro.Common.Objects.Transaction(made.DesignModel) { Name = "Customer" };
			foreach (string name in new[] { "CustomerId", "CustomerName" })
			{
				CaldaTro.Common.Objects.Attribute attribute = new CaldaTro.Common.Objects.Attribute(made.DesignModel) { Name = name };
				attribute.Save();
				transaction.Structure.Root.AddAttribute(attribute).IsKey = name == "CustomerId";
			}
			transaction.Save();
			made.Close();

			MdiMainWindow.Environment.Show();
			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
			try
			{
				Jalnora.Architecture.UI.Framework.Controls.IModelTreeNode rootModule = UIServices.ModelTree.GetModelTree().RootNode.Nodes.Single(node => node.Text == "Root Module");
				rootModule.Nodes.Single(node => node.Text == "Customer" && node.Data is CaldaTro.Common.Objects.Transaction).DoDefaultAction();
				IDocumentView window = UIServices.Environment.ActiveView;
				Assert.Equal("TransactionStructureEditor", window.ActiveView.GetType().Name);
				// Opened, its form laid out, the Transaction is not changed.
				Assert.False(window.Document.Dirty);
				System.Windows.Forms.TreeView structure = ((System.Windows.Forms.Control)window.ActiveView).Controls.OfType<System.Windows.Forms.TreeView>().Single();
				System.Windows.Forms.TreeNode root = structure.Nodes[0];
				Assert.StartsWith("* CustomerId", root.Nodes[0].Text);
				Assert.StartsWith("CustomerName", root.Nodes[1].Text);

				Guid transactionEditor = Jalnora.Architecture.UI.Framework.Packages.UIPackageGuid.TransactionEditor;
				structure.SelectedNode = root.Nodes[1];
				MenuButton toggleKey = (MenuButton)UIServices.Menu.GetMenuItem(transactionEditor, "ToggleKey");
				Assert.Equal("&Toggle Key", toggleKey.SharedProps.Caption);
				toggleKey.OnClick();
				structure.SelectedNode = root;
				((MenuButton)UIServices.Menu.GetMenuItem(transactionEditor, "InsertAttribute")).OnClick();
				// The new node's label given, as the user types it.
				typeof(System.Windows.Forms.TreeView).GetMethod("OnAfterLabelEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(structure, new object[] { new System.Windows.Forms.NodeLabelEditEventArgs(root.Nodes[2], "CustomerEmail") });
				Assert.True(window.Document.Dirty);
				((MenuButton)UIServices.Menu.GetMenuItem(Jalnora.Architecture.UI.Framework.Packages.UIPackageGuid.Core, "Save")).OnClick();
				Assert.False(window.Document.Dirty);

				UIServices.DocumentManager.CloseAll();
				Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
				CaldaTro.Common.Objects.Transaction saved = (CaldaTro.Common.Objects.Transaction)KBObject.Get(UIServices.KB.CurrentModel, transaction.Key);
				Assert.Equal(new[] { "CustomerId", "CustomerName", "CustomerEmail" }, saved.Structure.Root.Attributes.Select(attribute => attribute.Name));
				Assert.Equal(new[] { true, true, false }, saved.Structure.Root.Attributes.Select(attribute => attribute.IsKey));
			}
			finally
			{
				UIServices.DocumentManager.CloseAll();
				UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// The comparer's "Compare with current revision" from the KB explorer's object context menu (the core's
		/// TreeContext, shown with the object as its context) on a Transaction saved twice (the second time with one more
		/// attribute): the comparer window lists both revisions, each by its number, marks no part while both sides show
		/// the current one and marks a differing part once the older one is picked on one side.
		/// </summary>
		[Fact]
		public void TheComparerFromTheObjectsContextMenuComparesTwoRevisionsOfATransactionSavedTwice()
		{
			KBConnectionInfo info = NewKB("revisions");
			KnowledgeBase made = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			made.DesignModel.SetPropertyValue("DefaultEnvironment", new CaldaTro.Common.Entities.GxEnvironmentReference(0));
			made.DesignModel.Save();
			CaldaTro.Common.Objects.Attribute id = new CaldaTro.Common.Objects.Attribute(made.DesignModel) { Name = "CustomerId" };
			id.Save();
			CaldaTro.Common.Objects.Transaction transaction = new CaldaTro.Common.Objects.Transaction(made.DesignModel) { Name = "Customer", Description = "Customer" };
			transaction.Structure.Root.AddAttribute(id).IsKey = true;
			transaction.Save();
			CaldaTro.Common.Objects.Attribute name = new CaldaTro.Common.Objects.Attribute(made.DesignModel) { Name = "CustomerName" };
			name.Save();
			transaction.Structure.Root.AddAttribute(name);
			transaction.Save();
			made.Close();

			MdiMainWindow.Environment.Show();
			Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location);
			List<Jalnora.Architecture.UI.Framework.Controls.IToolWindow> added = new List<Jalnora.Architecture.UI.Framework.Controls.IToolWindow>();
			ToolWindowEventHandler onAdded = window => added.Add(window);
			MdiMainWindow.Environment.ToolWindowAdded += onAdded;
			try
			{
				UIServices.Menu.ShowContextMenu(Jalnora.Architecture.UI.Framework.Packages.UIPackageGuid.Core, "TreeContext", System.Drawing.Point.Empty, KBObject.Get(UIServices.KB.CurrentModel, transaction.Key));
				// No left side chosen: Compare with is disabled, its caption formatted (naming none).
				MenuButton withOther = (MenuButton)UIServices.Menu.GetMenuItem(new Guid("3866e46e-27ce-4aed-abdd-60dd176ce3d7"), "CompareWithOtherSelected");
				Assert.False(withOther.SharedProps.Enabled);
				Assert.Equal("Compare with ''.", withOther.SharedProps.Caption);
				((MenuButton)UIServices.Menu.GetMenuItem(new Guid("3866e46e-27ce-4aed-abdd-60dd176ce3d7"), "CompareWithCurrentRevision")).OnClick();

				System.Windows.Forms.Control comparer = (System.Windows.Forms.Control)added.Single(window => window.GetType().Name == "ComparatorToolWindow");
				DevExpress.XtraEditors.ComboBoxEdit left = Descendants(comparer).OfType<DevExpress.XtraEditors.ComboBoxEdit>().First();
				Assert.Equal(new[] { "Revision of '1'", "Revision of '2'" }, left.Properties.Items.Cast<object>().Select(text => text.ToString().Substring(0, 15)));
				// The current revision on both sides: no part marked.
				Assert.DoesNotContain(Descendants(comparer).OfType<Jalnora.FrameworkDE.Comparer.ComparerPartFrame>(), frame => frame.IsMarkedDifferent);
				// The older revision picked on the left, as the user picks it: the parts are checked on the thread pool
				// and the one that differs is marked.
				left.SelectedIndex = 0;
				DateTime until = DateTime.UtcNow.AddSeconds(20);
				while (!Descendants(comparer).OfType<Jalnora.FrameworkDE.Comparer.ComparerPartFrame>().Any(frame => frame.IsMarkedDifferent) && DateTime.UtcNow < until)
				{
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(50);
				}
				Assert.Contains(Descendants(comparer).OfType<Jalnora.FrameworkDE.Comparer.ComparerPartFrame>(), frame => frame.IsMarkedDifferent);
			}
			finally
			{
				MdiMainWindow.Environment.ToolWindowAdded -= onAdded;
				// Closed as its pane's close button closes it (it leaves the KB's events), then disposed.
				foreach (AbstractToolWindow window in added.OfType<AbstractToolWindow>())
				{
					window.OnClose();
					window.Dispose();
				}
				UIServices.DocumentManager.CloseAll();
				UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
			}
		}

		static IEnumerable<System.Windows.Forms.Control> Descendants(System.Windows.Forms.Control control)
		{
			foreach (System.Windows.Forms.Control child in control.Controls)
			{
				yield return child;
				foreach (System.Windows.Forms.Control descendant in Descendants(child))
					yield return descendant;
			}
		}

		/// <summary>
		/// The IDE's document manager hands a save on to the manager a package registered for the objects'
		/// type (only its keys) and passes that manager's editor-created event on to the IDE's listeners.
		/// </summary>
		[Fact]
		public void TheDocumentManagerHandsCallsOnToThePackagesManagerOfTheTypeAndPassesItsEventsOn()
		{
			Guid wikiPage = Guid.NewGuid();
			RecordingDocumentManager wiki = new RecordingDocumentManager();
			DocumentManagerService documents = new DocumentManagerService();
			documents.AddDocumentManager(wikiPage, wiki);
			List<DocumentPartEventArgs> created = new List<DocumentPartEventArgs>();
			documents.DocumentPartEditorCreated += (sender, e) => created.Add(e);

			EntityKey page = new EntityKey(wikiPage, 7);
			Assert.True(documents.Save(false, new[] { page, new EntityKey(Guid.NewGuid(), 8) }));
			Assert.Equal(new[] { page }, wiki.Saved);

			DocumentPartEventArgs args = new DocumentPartEventArgs(null);
			wiki.RaiseEditorCreated(args);
			Assert.Equal(new[] { args }, created);
		}
	}

	/// <summary>A package's document manager that records the saves it is handed and raises its events on demand.</summary>
	internal sealed class RecordingDocumentManager : IDocumentManagerService
	{
		public readonly List<EntityKey> Saved = new List<EntityKey>();

		public void RaiseEditorCreated(DocumentPartEventArgs args) { DocumentPartEditorCreated(this, args); }

		public void AddDocumentManager(Guid objType, IDocumentManagerService manager) { }
		public bool OpenDocument(KBObject kbObject, OpenDocumentOptions options) { return false; }
		public bool SaveAll(bool showUI) { return true; }
		public bool Save(bool showUI, IEnumerable<EntityKey> kbObjs) { Saved.AddRange(kbObjs); return true; }
		public bool Save(bool showUI, KBObject kbObject) { return true; }
		public bool CloseAll() { return true; }
		public bool IsOpenable(Jalnora.Architecture.Common.Descriptors.KBObjectDescriptor descriptor) { return false; }
		public bool IsOpenDocument(KBObject obj, out IGxDocument documentInfo) { documentInfo = null; return false; }
		public bool IsOpenDocument(KBObject obj) { return false; }
		public IEnumerable<KBObject> OpenedDocuments() { return new KBObject[0]; }
		public IEnumerable<IRecentKBObject> RecentOpenedDocuments() { return new IRecentKBObject[0]; }
		public bool CloseDocument(KBObject obj) { return true; }
		public bool CloseDocument(KBObject obj, bool discardChanges) { return true; }
		public void ReloadOpenObject(KBObject obj) { }
		public void ReloadOpenObjects() { }
		public event EventHandler<DocumentCancelEventArgs> BeforeSaveDocument { add { } remove { } }
		public event EventHandler<DocumentEventArgs> AfterSaveDocument { add { } remove { } }
		public event EventHandler<DocumentCancelEventArgs> BeforeOpenDocument { add { } remove { } }
		public event EventHandler<DocumentEventArgs> AfterOpenDocument { add { } remove { } }
		public event EventHandler<DocumentPartEventArgs> DocumentPartEditorCreated;
	}
}
