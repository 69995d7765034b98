/*
 * Implements the IDE's KB and environment services for tests that run without a main window.
 * Register adds two instances to GxServiceManager, one per service id. Both answer KB and model
 * questions from the static Model, which must be set before they are asked. The environment
 * members report no window, document, view or command manager, and run delegates at once on the
 * caller's thread. Event accessors drop their handlers, so no event is ever raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Layers.Framework;
using Jalnora.Udm;

namespace Inspectors.Tests
{
	/// <summary>
	/// The IDE's KB service (the open KB's model) and environment service (no main window), which
	/// the IDE's main window registers.
	/// </summary>
public sealed class HostServices : IKBService, IEnvironmentService, IGxService
	{
		/// <summary>
		/// The service id this instance reports. The same class is registered under two ids.
		/// </summary>
		readonly Guid m_Id;

		/// <summary>
		/// Private, so instances come only from Register.
		/// </summary>
		HostServices(Guid id)
		{
			m_Id = id;
		}

		/// <summary>
		/// The model of the KB the IDE has open.
		/// </summary>
		public static KBModel Model { get; set; }

		/// <summary>
		/// Adds the services, before the service manager is enabled (at the business layer's start).
		/// </summary>
		public static void Register()
		{
			GxServiceManager.Services.AddService(null, new HostServices(UIServicesGuid.SKBService));
			GxServiceManager.Services.AddService(null, new HostServices(UIServicesGuid.SEnvironmentService));
		}

		public Guid Id { get { return m_Id; } }
		public void UnloadService() { }
		public void Initialize() { }
		public event EventHandler Unload { add { } remove { } }

		public KnowledgeBase CurrentKB { get { return Model.KB; } }
		public KBModel CurrentModel { get { return Model; } }
		public Module DefaultModule { get { return Module.GetRoot(Model); } }
		public KBEnvironment WorkingEnvironment { get { return null; } }
		/// <summary>
		/// Always throws; copying a model is not offered.
		/// </summary>
		public void CopyModel(KBModel from, KBModel to) { throw new NotSupportedException(); }
		public event KBEventHandler KBCreated { add { } remove { } }
		public event KBEventHandler CurrentKBChanged { add { } remove { } }
		public event KBEventHandler KBPropertiesChanged { add { } remove { } }
		public event ModelEventHandler ModelCreated { add { } remove { } }
		public event ModelEventHandler CurrentModelChanged { add { } remove { } }

		public IWin32Window MainWindow { get { return null; } }
		public IGxDocument ActiveDocument { get { return null; } }
		public event EventHandler<DocumentEventArgs> ActiveDocumentChanged { add { } remove { } }
		public IDocumentView ActiveView { get { return null; } }
		public event EventHandler<DocumentViewEventArgs> ActiveViewChanged { add { } remove { } }
		public IEnumerable<IDocumentView> DocumentViews { get { return Enumerable.Empty<IDocumentView>(); } }
		public ICommandManager CommandManager { get { return null; } }
		/// <summary>
		/// Runs synchronously, which matches InvokeRequired always being false.
		/// </summary>
		public object Invoke(Delegate method, params object[] args) { return method.DynamicInvoke(args); }
		public bool InvokeRequired { get { return false; } }
		public void Invoke(Action action) { action(); }
		public T Invoke<T>(Func<T> func) { return func(); }
		/// <summary>
		/// Runs the action before returning instead of queuing it.
		/// </summary>
		public void BeginInvoke(Action action) { action(); }
		/// <summary>
		/// Shows the dialog modally with no owner window.
		/// </summary>
		public DialogResult ShowModalDialog(Form dialog) { return dialog.ShowDialog(); }
		public void DropDownControl(Control control, IWindowsFormsEditorService service) { }
		/// <summary>
		/// Every feedback dialog gets the empty Guid as its key. Step and End ignore the key and
		/// always report true.
		/// </summary>
		public Guid StartFeedbackDialog(string text) { return Guid.Empty; }
		public Guid StartFeedbackDialog(string text, bool showDetails) { return Guid.Empty; }
		public Guid StartFeedbackDialog(string text, int totalSteps) { return Guid.Empty; }
		public Guid StartFeedbackDialog(string text, int totalSteps, bool showDetails) { return Guid.Empty; }
		public bool StepFeedbackDialog(Guid key) { return true; }
		public bool EndFeedbackDialog(Guid key) { return true; }
		public void DisableQueryState() { }
		public void EnableQueryState() { }
	}
}
