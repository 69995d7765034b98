using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.KBStore.Tests;
using Jalnora.Layers.Framework;
using Jalnora.Udm.Layers.Common;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

// The object types the tests make, declared as the package that holds them declares them (the language
// package, 092, not in the build), with their parts.
[assembly: KBObjectsDeclaration(typeof(Transaction), typeof(Attribute), typeof(GeneratorCategory), typeof(DataStoreCategory))]
[assembly: KBObjectPartsDeclaration(typeof(StructurePart), typeof(WebFormPart), typeof(WinFormPart), typeof(RulesPart), typeof(EventsPart),
	typeof(VariablesPart), typeof(HelpPart), typeof(DocumentationPart))]
[assembly: KBEntitiesDeclaration(typeof(CaldaTro.Common.Parts.Form.FormClassEntity))]
[assembly: KBModelPartsDeclaration(typeof(CaldaTro.Common.ModelParts.EnvironmentsPart), typeof(CaldaTro.Common.ModelParts.DataStoresPart))]

namespace Jalnora.WinEditor.Tests
{
	/// <summary>
	/// The IDE as the editor needs it: the SQL Server stand-in for the KB, the IDE's environment (a window of
	/// the tests) and tool tip services registered as the IDE's start registers them, then the business
	/// layer started with the Packages/ folder beside the tests (holding the WinForms editor's package), and a
	/// package with the Transaction type and its parts. One KB for all the tests.
	/// </summary>
	public sealed class Host : IDisposable
	{
		public const string Collection = "WinForms editor host";

		public StandInServer Server { get; private set; }
		public Form Window { get; private set; }
		public KnowledgeBase KB { get; private set; }
		readonly KBConnectionInfo m_Info;

		public Host()
		{
			Server = new StandInServer();
			Window = new Form { Width = 900, Height = 600, Text = "WinForms editor" };
			GxServiceManager.Services.AddService(null, new TestEnvironment(Window));
			GxServiceManager.Services.AddService(null, new TestToolTips());
			string directory = AppDomain.CurrentDomain.BaseDirectory;
			Jalnora.Core.Connector.CustomStartBL(directory, Path.Combine(directory, "Packages"), false);
			ObjectTypes types = new ObjectTypes();
			GeneralPackageManager.Manager.AddPackage(types);
			GeneralPackageManager.Manager.InitializePackage(types, GxServiceManager.Services);

			m_Info = Server.NewKB("wineditor");
			KB = KnowledgeBase.Create(m_Info, null, m_Info.Location, false, DateTime.UtcNow);
			// A KB with no generator environment: its forms take the Windows form class.
			KB.DesignModel.SetPropertyValue("DefaultEnvironment", new CaldaTro.Common.Entities.GxEnvironmentReference(0));
			KB.DesignModel.Save();
		}

		/// <summary>
		/// Closes the KB and opens it again from its store.
		/// </summary>
		public void Reopen()
		{
			KB.Close();
			// Opened outside the test's synchronization context: the KB's remote changes agent (a
			// BackgroundWorker) is an operation of the context it starts under until the KB closes, and xunit's
			// test context waits for its operations to end before the test does.
			System.Threading.SynchronizationContext test = System.Threading.SynchronizationContext.Current;
			System.Threading.SynchronizationContext.SetSynchronizationContext(null);
			try
			{
				KB = KnowledgeBase.Open(new KnowledgeBase.OpenOptions(m_Info.Location));
			}
			finally
			{
				System.Threading.SynchronizationContext.SetSynchronizationContext(test);
			}
		}

		public void Dispose()
		{
			KB.Close();
			Server.DropDatabase(m_Info);
			Server.Dispose();
		}

		[System.Runtime.InteropServices.Guid("3A9D5C17-8E2B-4F60-B1C4-7D2E9A0F5B38")]
		sealed class ObjectTypes : AbstractPackage, IModelFacadeProvider
		{
			public TFacade Get<TFacade>(KBModel model) where TFacade : class
			{
				return typeof(TFacade) == typeof(CaldaTro.Common.GxModel) ? new CaldaTro.Common.GxModel(model) as TFacade : null;
			}

			public bool Support(System.Guid facade)
			{
				return facade == typeof(CaldaTro.Common.GxModel).GUID;
			}

			public ObjectTypes()
			{
				AddObjectType<Transaction>();
				AddObjectType<Attribute>();
				AddPart<StructurePart>();
				AddPart<WebFormPart>();
				AddPart<WinFormPart>();
				AddPart<RulesPart>();
				AddPart<EventsPart>();
				AddPart<VariablesPart>();
				AddPart<HelpPart>();
				AddPart<DocumentationPart>();
				AddObjectType<GeneratorCategory>();
				AddObjectType<DataStoreCategory>();
				AddModelPart<CaldaTro.Common.ModelParts.EnvironmentsPart>();
				AddModelPart<CaldaTro.Common.ModelParts.DataStoresPart>();
			}

			public override string Name
			{
				get { return "WinEditor.Tests.ObjectTypes"; }
			}
		}
	}

	[CollectionDefinition(Host.Collection)]
	public class HostCollection : ICollectionFixture<Host>
	{
	}

	/// <summary>
	/// The IDE's environment as the editor asks it: the tests' thread and window.
	/// </summary>
	internal sealed class TestEnvironment : IEnvironmentService, IGxService
	{
		readonly Form m_MainWindow;

		public TestEnvironment(Form mainWindow)
		{
			m_MainWindow = mainWindow;
		}

		public Guid Id { get { return UIServicesGuid.SEnvironmentService; } }
		public event EventHandler Unload;
		public void Initialize() { }
		public void UnloadService() { if (Unload != null) Unload(this, EventArgs.Empty); }

		public IGxDocument ActiveDocument { get { return null; } }
		public event EventHandler<DocumentEventArgs> ActiveDocumentChanged { add { } remove { } }
		public IDocumentView ActiveView { get { return null; } }
		public event EventHandler<DocumentViewEventArgs> ActiveViewChanged { add { } remove { } }
		public IEnumerable<IDocumentView> DocumentViews { get { yield break; } }
		public IWin32Window MainWindow { get { return m_MainWindow; } }
		public ICommandManager CommandManager { get { return null; } }
		public bool InvokeRequired { get { return false; } }
		public object Invoke(Delegate method, params object[] args) { return method.DynamicInvoke(args); }
		public void Invoke(Action action) { action(); }
		public T Invoke<T>(Func<T> func) { return func(); }
		public void BeginInvoke(Action action) { action(); }
		public DialogResult ShowModalDialog(Form dialog) { return dialog.ShowDialog(m_MainWindow); }
		public void DropDownControl(Control control, IWindowsFormsEditorService service) { }
		public Guid StartFeedbackDialog(string text) { return Guid.NewGuid(); }
		public Guid StartFeedbackDialog(string text, bool showDetails) { return Guid.NewGuid(); }
		public Guid StartFeedbackDialog(string text, int totalSteps) { return Guid.NewGuid(); }
		public Guid StartFeedbackDialog(string text, int totalSteps, bool showDetails) { return Guid.NewGuid(); }
		public bool StepFeedbackDialog(Guid key) { return true; }
		public bool EndFeedbackDialog(Guid key) { return true; }
		public void DisableQueryState() { }
		public void EnableQueryState() { }
	}

	/// <summary>
	/// The IDE's tool tip service, to which the package adds its provider.
	/// </summary>
	internal sealed class TestToolTips : IToolTipService, IGxService
	{
		public readonly List<IToolTipContentProvider> Providers = new List<IToolTipContentProvider>();

		public Guid Id { get { return UIServicesGuid.SToolTipService; } }
		public event EventHandler Unload { add { } remove { } }
		public void Initialize() { }
		public void UnloadService() { }
		public void AddContentProvider(IToolTipContentProvider provider) { Providers.Add(provider); }
	}
}
