/*
 * Declares the environment service: the active document and view with their change events, all
 * document views, the main window and the command manager. It also offers UI-thread invocation
 * helpers, modal dialog and drop-down display, feedback dialogs and a pair of query-state
 * switches.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Common.Framework.Namespaces;
using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IEnvironmentService
	{
		IGxDocument ActiveDocument { get; }
		event EventHandler<DocumentEventArgs> ActiveDocumentChanged;
		IDocumentView ActiveView { get; }
		event EventHandler<DocumentViewEventArgs> ActiveViewChanged;
		IEnumerable<IDocumentView> DocumentViews { get; }
		IWin32Window MainWindow { get; }
		ICommandManager CommandManager { get; }
		object Invoke(Delegate method, params object[] args);
		bool InvokeRequired { get; }
		void Invoke(Action action);
		T Invoke<T>(Func<T> func);
		void BeginInvoke(Action action);
		DialogResult ShowModalDialog(Form dialog);
		void DropDownControl(Control control, IWindowsFormsEditorService service);
		/// <summary>
		/// Each StartFeedbackDialog overload returns a Guid that StepFeedbackDialog and
		/// EndFeedbackDialog take to refer to that dialog; the totalSteps overloads also take a
		/// step count.
		/// </summary>
		Guid StartFeedbackDialog(string text);
		Guid StartFeedbackDialog(string text, bool showDetails);
		Guid StartFeedbackDialog(string text, int totalSteps);
		Guid StartFeedbackDialog(string text, int totalSteps, bool showDetails);
		bool StepFeedbackDialog(Guid key);
		bool EndFeedbackDialog(Guid key);
		void DisableQueryState();
		void EnableQueryState();
	}
}
