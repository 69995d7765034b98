/*
 * Gives the editors under test an IDE environment that runs everything on the calling thread. The
 * main window is supplied by the caller. Invoke and BeginInvoke run their work right away and
 * return its result. Queries about documents, views and the command manager answer empty or null,
 * and the feedback-dialog calls show nothing and report success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Editors.Tests
{
	/// <summary>
	/// The IDE's environment as the editors' controls ask it (the UI thread, the main window), handed in as the
	/// IDE's start would: the editors run on the test's thread, under a window of their own.
	/// </summary>
	internal sealed class TestEnvironment : IEnvironmentService, IGxService
	{
		/// <summary>
		/// Owner for modal dialogs and the window returned by MainWindow; set once in the
		/// constructor.
		/// </summary>
		readonly Form m_MainWindow;

		public TestEnvironment(Form mainWindow)
		{
			m_MainWindow = mainWindow;
		}

		public Guid Id { get { return UIServicesGuid.SEnvironmentService; } }
		public event EventHandler Unload;
		public void Initialize() { }
		/// <summary>
		/// Raises Unload only if a handler has subscribed, so unloading with no subscribers does
		/// nothing.
		/// </summary>
		public void UnloadService() { if (Unload != null) Unload(this, EventArgs.Empty); }

		public IGxDocument ActiveDocument { get { return null; } }
		public event EventHandler<DocumentEventArgs> ActiveDocumentChanged { add { } remove { } }
		public IDocumentView ActiveView { get { return null; } }
		public event EventHandler<DocumentViewEventArgs> ActiveViewChanged { add { } remove { } }
		public IEnumerable<IDocumentView> DocumentViews { get { yield break; } }
		public IWin32Window MainWindow { get { return m_MainWindow; } }
		public ICommandManager CommandManager { get { return null; } }
		/// <summary>
		/// Always false, so callers that check it run their work directly on the current thread.
		/// </summary>
		public bool InvokeRequired { get { return false; } }
		public object Invoke(Delegate method, params object[] args) { return method.DynamicInvoke(args); }
		public void Invoke(Action action) { action(); }
		public T Invoke<T>(Func<T> func) { return func(); }
		/// <summary>
		/// Runs the action before returning, unlike an asynchronous post, so code that queues work
		/// sees it done as soon as the call returns.
		/// </summary>
		public void BeginInvoke(Action action) { action(); }
		/// <summary>
		/// The dialog is owned by the supplied main window and blocks until it closes.
		/// </summary>
		public DialogResult ShowModalDialog(Form dialog) { return dialog.ShowDialog(m_MainWindow); }
		public void DropDownControl(Control control, IWindowsFormsEditorService service) { }
		/// <summary>
		/// Each call gets a new key, but no dialog is shown; the step and end calls ignore the key
		/// and return true.
		/// </summary>
		public Guid StartFeedbackDialog(string text) { return Guid.NewGuid(); }
		public Guid StartFeedbackDialog(string text, bool showDetails) { return Guid.NewGuid(); }
		public Guid StartFeedbackDialog(string text, int totalSteps) { return Guid.NewGuid(); }
		public Guid StartFeedbackDialog(string text, int totalSteps, bool showDetails) { return Guid.NewGuid(); }
		public bool StepFeedbackDialog(Guid key) { return true; }
		public bool EndFeedbackDialog(Guid key) { return true; }
		public void DisableQueryState() { }
		public void EnableQueryState() { }
	}
}
