using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's environment (UIServices.Environment), which the start registers: the main window and
	/// its thread, the document views of its tabs (the active one and its document), the command
	/// manager, modal dialogs and the wait shown while a feedback dialog runs.
	/// </summary>
	internal sealed class EnvironmentService : IEnvironmentService, IGxService
	{
		private readonly MdiMainWindow m_Form;
		private readonly HashSet<Guid> m_Feedbacks = new HashSet<Guid>();

		public EnvironmentService(MdiMainWindow form)
		{
			m_Form = form;
			m_Form.MdiChildActivate += (sender, e) =>
			{
				if (ActiveViewChanged != null)
					ActiveViewChanged(this, new DocumentViewEventArgs(ActiveView));
				if (ActiveDocumentChanged != null)
					ActiveDocumentChanged(this, new DocumentEventArgs(ActiveDocument));
			};
		}

		public Guid Id { get { return UIServicesGuid.SEnvironmentService; } }
		public event EventHandler Unload;
		public void Initialize() { }
		public void UnloadService() { if (Unload != null) Unload(this, EventArgs.Empty); }

		public IDocumentView ActiveView { get { return m_Form.ActiveMdiChild as IDocumentView; } }

		public IGxDocument ActiveDocument
		{
			get { IDocumentView view = ActiveView; return view == null ? null : view.Document; }
		}

		public event EventHandler<DocumentEventArgs> ActiveDocumentChanged;
		public event EventHandler<DocumentViewEventArgs> ActiveViewChanged;

		public IEnumerable<IDocumentView> DocumentViews { get { return m_Form.MdiChildren.OfType<IDocumentView>().ToList(); } }
		public IWin32Window MainWindow { get { return m_Form; } }

		/// <summary>
		/// Set by the start once the command manager is made.
		/// </summary>
		public ICommandManager CommandManager { get; set; }

		public bool InvokeRequired { get { return m_Form.InvokeRequired; } }

		public object Invoke(Delegate method, params object[] args)
		{
			return InvokeRequired ? m_Form.Invoke(method, args) : method.DynamicInvoke(args);
		}

		public void Invoke(Action action)
		{
			if (InvokeRequired)
				m_Form.Invoke(action);
			else
				action();
		}

		public T Invoke<T>(Func<T> func)
		{
			return InvokeRequired ? (T)m_Form.Invoke(func) : func();
		}

		/// <summary>
		/// Queued on the window's thread; run at once while the window has no handle yet.
		/// </summary>
		public void BeginInvoke(Action action)
		{
			if (m_Form.IsHandleCreated)
				m_Form.BeginInvoke(action);
			else
				action();
		}

		public DialogResult ShowModalDialog(Form dialog)
		{
			return dialog.ShowDialog(m_Form);
		}

		public void DropDownControl(Control control, IWindowsFormsEditorService service)
		{
			service.DropDownControl(control);
		}

		public Guid StartFeedbackDialog(string text) { return StartFeedback(); }
		public Guid StartFeedbackDialog(string text, bool showDetails) { return StartFeedback(); }
		public Guid StartFeedbackDialog(string text, int totalSteps) { return StartFeedback(); }
		public Guid StartFeedbackDialog(string text, int totalSteps, bool showDetails) { return StartFeedback(); }

		/// <summary>
		/// True while the feedback runs (nothing cancels it).
		/// </summary>
		public bool StepFeedbackDialog(Guid key)
		{
			return m_Feedbacks.Contains(key);
		}

		public bool EndFeedbackDialog(Guid key)
		{
			bool ended = m_Feedbacks.Remove(key);
			if (m_Feedbacks.Count == 0)
				Cursor.Current = Cursors.Default;
			return ended;
		}

		private Guid StartFeedback()
		{
			Guid key = Guid.NewGuid();
			m_Feedbacks.Add(key);
			Cursor.Current = Cursors.WaitCursor;
			return key;
		}

		public void DisableQueryState()
		{
			Jalnora.FrameworkDE.Commands.CommandManager commands = CommandManager as Jalnora.FrameworkDE.Commands.CommandManager;
			if (commands != null)
				commands.QuerySuspended = true;
		}

		public void EnableQueryState()
		{
			Jalnora.FrameworkDE.Commands.CommandManager commands = CommandManager as Jalnora.FrameworkDE.Commands.CommandManager;
			if (commands != null)
				commands.QuerySuspended = false;
		}
	}
}
