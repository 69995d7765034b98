using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Infragistics.Win;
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
	/// debugger's packages of its Packages/ folder (085, where its build puts it, and 084), and a KB of the KB store (the SQL
	/// Server stand-in, in-process) created and closed: the KB service follows it and the debugger
	/// package, which the host initialised, follows the service.
	/// </summary>
	public class KBServiceTests
	{
		/// <summary>The IDE's start enables its services once, so it gets a registry of its own.</summary>
		sealed class IdeServices : GxServiceManager { }

		static readonly Guid DebuggerUIPackage = new Guid("846A649A-A5AB-462f-BF2D-248C830A6D39");

		/// <summary>034_JalnoraFrameworkDE/bin/&lt;configuration&gt;/net48, beside tests/Jalnora.IDE.Tests/bin/&lt;configuration&gt;/net48.</summary>
		static string IdeDirectory()
		{
			DirectoryInfo bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
			string configuration = bin.Parent.Name;
			DirectoryInfo root = bin.Parent.Parent.Parent.Parent.Parent;
			return Path.Combine(root.FullName, "034_JalnoraFrameworkDE", "bin", configuration, bin.Name);
		}

		/// <summary>
		/// A packages folder with the debugger's packages and libraries of the IDE's Packages/. The full-text search
		/// package (088) there saves the KB user through UIServices.Objects when a KB opens, a service the IDE does not
		/// register yet, so the whole folder is not used.
		/// </summary>
		static string DebuggerPackages(string ide)
		{
			string packages = Path.Combine(Path.GetTempPath(), "ide_debugger_packages");
			Directory.CreateDirectory(packages);
			foreach (string library in new[] { "Jalnora.Packages.Debugx.UI", "Jalnora.Packages.Debugx.BL", "Jalnora.Debugx.Common", "CaldaTro.Debugx.ObjectModel",
				"CaldaTro.Debugx.SocketServer", "CaldaTro.Debugx.Specifier", "VisualHint.SmartPropertyGrid", "Jalnora.Packages.Patterns" })
				File.Copy(Path.Combine(ide, "Packages", library + ".dll"), Path.Combine(packages, library + ".dll"), true);
			return packages;
		}

		[Fact]
		public void TheStartedIDEFollowsTheKBCreatedAndClosedAndTheDebuggerPackageFollowsIt()
		{
			string ide = IdeDirectory();
			Assert.True(File.Exists(Path.Combine(ide, "Packages", "Jalnora.Packages.Debugx.UI.dll")), "085 is built into " + ide);
			// The libraries the IDE carries beside its exe (those the packages stand on) are found there, as the exe finds them.
			ResolveEventHandler besideTheExe = (sender, e) =>
			{
				string library = Path.Combine(ide, new System.Reflection.AssemblyName(e.Name).Name + ".dll");
				return File.Exists(library) ? System.Reflection.Assembly.LoadFrom(library) : null;
			};
			AppDomain.CurrentDomain.AssemblyResolve += besideTheExe;
			GxServiceManager previous = GxServiceManager.Services;
			GxServiceManager.Services = new IdeServices();
			PathHelper.StartupPath = ide;
			GeneralPackageManager.Manager.PackagesDirectory = DebuggerPackages(ide);
			try
			{
				using (StandInServer server = new StandInServer())
				using (MdiMainWindow form = new MdiMainWindow())
				{
					MdiMainWindow.Start(form);
					Assert.Contains(GeneralPackageManager.Manager.Packages, package => package.Id == DebuggerUIPackage);
					List<KnowledgeBase> changes = new List<KnowledgeBase>();
					UIServices.KB.CurrentKBChanged += kb => changes.Add(kb);

					KBConnectionInfo info = server.NewKB("ide");
					KnowledgeBase created = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
					try
					{
						Assert.Same(created, UIServices.KB.CurrentKB);
						Assert.Same(created.DesignModel, UIServices.KB.CurrentModel);
						// The debugger package refilled its configuration list for the new current model.
						ComboList configuration = (ComboList)UIServices.Menu.GetMenuItem(DebuggerUIPackage, "Configuration");
						Assert.Equal(new[] { "Release", "Debug", "Performance Test" }, configuration.ValueList.ValueListItems.Cast<ValueListItem>().Select(item => item.DisplayText));
					}
					finally
					{
						created.Close();
						server.DropDatabase(info);
					}
					Assert.Null(UIServices.KB.CurrentKB);
					Assert.Equal(new[] { created, null }, changes);
				}
			}
			finally
			{
				AppDomain.CurrentDomain.AssemblyResolve -= besideTheExe;
				GxServiceManager.Services = previous;
				Jalnora.Architecture.Common.Services.Services.Provider = previous;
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
