/*
 * Connects a debugger session singleton to the IDE's UI. After initialization it listens to
 * session and environment events and does three things: it shows or closes tool windows to match
 * the session type, it draws execution points and breakpoints as editor markers, and it forwards
 * theme, translation and layout changes to the session. The session type lives in the model's
 * DebugDataEntity and in the Configuration combo. Loading a model fills the combo and sets the
 * type, and choosing a combo entry saves it back. QueryState gates this package's commands by
 * session type and state, and Exec routes them to the session, the marker manager or lazily
 * created, cached tool windows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.FrameworkDE;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Location;
using Jalnora.Architecture.Common.Events;
using Jalnora.Debugx.Common;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Jalnora.Packages.Debugx.UI.Watch;
using Jalnora.Packages.Debugx.UI.Breakpoints;
using Jalnora.Packages.Debugx.UI.Performance;
using Jalnora.Debugx.Common.Data;
using Jalnora.Packages.Debugx.UI.Calls;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Debugx.Common.RemoteUI;
using CaldaTro.Common.Objects.Themes;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using System.Collections.Generic;
using System.Collections;
using Jalnora.Udm.Framework.References;
using static Jalnora.Debugx.Common.Step;
using Jalnora.Common.Controls.Basic;
using Jalnora.Common.Helpers.IO;
using Jalnora.Packages.Debugx.UI.LivePreview;

namespace Jalnora.Packages.Debugx.UI
{
	/// <summary>
	/// Id reads this GUID through reflection, and commands and the Configuration menu item are
	/// matched against it.
	/// </summary>
	[Guid("846A649A-A5AB-462f-BF2D-248C830A6D39"),

	]
	public class Package : AbstractPackageUI
	{
		/// <summary>
		/// Cached tool window instances. CreateToolWindow fills them on first request, so each id
		/// maps to one object. The performance window is the exception: it is created only in
		/// Exec's StartCapture branch.
		/// </summary>
		private BreakpointToolwindow m_bpToolwindow;
		private WatchToolwindow m_wlToolwindow;
		private ExecutionPathToolwindow m_execPathToolwindow;
		private PerformanceResultToolwindow m_performanceToolwindow;
		private DebuggableObjects m_debuggableObjToolwindow;
		private TestObjects m_testObjToolwindow;
		private LivePreviewToolwindow m_livePreviewToolwindow;
		/// <summary>
		/// True while LoadConfigCombo rebuilds the combo, so a Configuration command run during
		/// that rebuild is ignored rather than saved back to the model.
		/// </summary>
		private bool m_ignoreConfigChange = false;
		/// <summary>
		/// Compared with cmdKey.Package in QueryState and Exec to tell this package's commands from
		/// others.
		/// </summary>
		public static Guid Id { get { return typeof(Package).GUID; } }
		public override string Name
		{
			get { return "DebuGx UI"; }
		}
		public override void PostInitialize()
		{
			base.PostInitialize();
			// The session is started before any handler is attached. The subscriptions that follow
			// drive the marker updates, the tool window switching and the combo reload below.
			Session.Instance.StartSesion();
			Session.Instance.StepReceived += Instance_StepRecived;
			Session.Instance.MessageSent += Instance_MessageSent;
			Session.Instance.Deactivated += Instance_Deactivated;
			Session.Instance.CurrentSessionTypeChanged += CurrentSessionTypeChanged;
			UIServices.KB.CurrentModelChanged += KB_CurrentModelChanged;
			UIServices.DocumentManager.DocumentPartEditorCreated += DocumentManager_DocumentPartEditorCreated;
		}

		/// <summary>
		/// Reconciles tool windows with the new session type. When ShowToolWindow reports false,
		/// the window is created through CreateToolWindow and docked on the given side. No case
		/// closes the breakpoint window or the performance result window.
		/// </summary>
		private void CurrentSessionTypeChanged(object sender, EventArgs e)
		{
			switch (Session.Instance.CurrentSessionType)
			{
				case Session.SessionType.Debug:
					if (!UIServices.ToolWindows.ShowToolWindow(DebuggableObjects.Id))
						UIServices.ToolWindows.AddToolWindow(UIServices.ToolWindows.CreateToolWindow(DebuggableObjects.Id), ToolWindowDockLocation.Left);
					if (!UIServices.ToolWindows.ShowToolWindow(WatchToolwindow.Id))
						UIServices.ToolWindows.AddToolWindow(UIServices.ToolWindows.CreateToolWindow(WatchToolwindow.Id), ToolWindowDockLocation.Bottom);
					if (!UIServices.ToolWindows.ShowToolWindow(ExecutionPathToolwindow.Id))
						UIServices.ToolWindows.AddToolWindow(UIServices.ToolWindows.CreateToolWindow(ExecutionPathToolwindow.Id), ToolWindowDockLocation.Bottom);
					if (!UIServices.ToolWindows.ShowToolWindow(BreakpointToolwindow.Id))
						UIServices.ToolWindows.AddToolWindow(UIServices.ToolWindows.CreateToolWindow(BreakpointToolwindow.Id), ToolWindowDockLocation.Bottom);
					UIServices.ToolWindows.CloseToolWindow(TestObjects.Id);
					UIServices.ToolWindows.CloseToolWindow(LivePreviewToolwindow.Id);
					break;
				case Session.SessionType.CoverageTest:
				case Session.SessionType.PerformanceTest:
					if (!UIServices.ToolWindows.ShowToolWindow(TestObjects.Id))
						UIServices.ToolWindows.AddToolWindow(UIServices.ToolWindows.CreateToolWindow(TestObjects.Id), ToolWindowDockLocation.Left);
					UIServices.ToolWindows.CloseToolWindow(DebuggableObjects.Id);
					UIServices.ToolWindows.CloseToolWindow(WatchToolwindow.Id);
					UIServices.ToolWindows.CloseToolWindow(ExecutionPathToolwindow.Id);
					UIServices.ToolWindows.CloseToolWindow(LivePreviewToolwindow.Id);
					break;
				case Session.SessionType.Release:
					UIServices.ToolWindows.CloseToolWindow(TestObjects.Id);
					UIServices.ToolWindows.CloseToolWindow(DebuggableObjects.Id);
					UIServices.ToolWindows.CloseToolWindow(WatchToolwindow.Id);
					UIServices.ToolWindows.CloseToolWindow(ExecutionPathToolwindow.Id);
					UIServices.ToolWindows.CloseToolWindow(LivePreviewToolwindow.Id);
					break;
				// With the feature flag off, switching to LivePreview leaves every window as it
				// was.
				case Session.SessionType.LivePreview:
					if (HiddenFeatureFlag.LivePreview)
					{
						if (!UIServices.ToolWindows.ShowToolWindow(LivePreviewToolwindow.Id))
							UIServices.ToolWindows.AddToolWindow(UIServices.ToolWindows.CreateToolWindow(LivePreviewToolwindow.Id), ToolWindowDockLocation.Left);
						UIServices.ToolWindows.CloseToolWindow(TestObjects.Id);
						UIServices.ToolWindows.CloseToolWindow(DebuggableObjects.Id);
						UIServices.ToolWindows.CloseToolWindow(WatchToolwindow.Id);
						UIServices.ToolWindows.CloseToolWindow(ExecutionPathToolwindow.Id);
					}
					break;
			}
		}

		/// <summary>
		/// Runs on each model switch. The combo is refilled first, which also sets
		/// CurrentSessionType from stored data. Then the session gets the model's debug data and KB
		/// identity. With no model, the identity becomes empty strings.
		/// </summary>
		private void KB_CurrentModelChanged(KBModel previousModel, KBModel model)
		{
			LoadConfigCombo(model);
			if (model != null)
			{
				DebugDataEntity s = DebugDataEntity.Get(model.GetDesignModel());
				Session.Instance.SetData(s);
				Session.Instance.KnowledgeBaseId = model.KB.Guid.ToString();
				Session.Instance.KnowledgeBaseName = model.KB.Name;
			}
			else
			{
				Session.Instance.KnowledgeBaseName = string.Empty;
				Session.Instance.KnowledgeBaseId = string.Empty;
			}
		}

		/// <summary>
		/// Rebuilds the combo items and selects the one that matches the session type stored in the
		/// model's DebugDataEntity. CoverageTest maps to the "Performance Test" item and to
		/// PerformanceTest. LivePreview falls back to Release while the flag is off, since the
		/// combo has no such item then. With a null model the combo stays empty and the session
		/// type is not touched.
		/// </summary>
		private void LoadConfigCombo(KBModel model)
		{
			// The flag is reset in finally, so an exception while filling the combo cannot leave
			// Configuration commands ignored afterwards.
			m_ignoreConfigChange = true;
			try
			{
				ConfigCombo.ValueList.ValueListItems.Clear();
				if (model != null)
				{
					ConfigCombo.ValueList.ValueListItems.Add("Release");
					ConfigCombo.ValueList.ValueListItems.Add("Debug");
					ConfigCombo.ValueList.ValueListItems.Add("Performance Test");
					if (HiddenFeatureFlag.LivePreview)
					{
						ConfigCombo.ValueList.ValueListItems.Add("Live Preview");
					}
					DebugDataEntity e = DebugDataEntity.Get(model.GetDesignModel());
					// Fallback for any stored type the switch does not list: the Release item is
					// selected, but CurrentSessionType is left unchanged.
					String configItem = "Release";
					switch (e.SessionType)
					{
						case Session.SessionType.Release:
							configItem = "Release";
							Session.Instance.CurrentSessionType = Jalnora.Debugx.Common.Session.SessionType.Release;
							break;
						case Session.SessionType.Debug:
							configItem = "Debug";
							Session.Instance.CurrentSessionType = Jalnora.Debugx.Common.Session.SessionType.Debug;
							break;
						case Session.SessionType.CoverageTest:
						case Session.SessionType.PerformanceTest:
							configItem = "Performance Test";
							Session.Instance.CurrentSessionType = Jalnora.Debugx.Common.Session.SessionType.PerformanceTest;
							break;
						case Session.SessionType.LivePreview:
							if (HiddenFeatureFlag.LivePreview)
							{
								configItem = "Live Preview";
								Session.Instance.CurrentSessionType = Jalnora.Debugx.Common.Session.SessionType.LivePreview;
							}
							else
							{
								configItem = "Release";
								Session.Instance.CurrentSessionType = Jalnora.Debugx.Common.Session.SessionType.Release;
							}
							break;
					}
					// Items are matched by display text, so these strings must equal the ones
					// added above and the ones parsed in Exec's Configuration branch.
					foreach (ValueListItem i in ConfigCombo.ValueList.ValueListItems)
					{
						if (i.DisplayText == configItem)
							ConfigCombo.SelectedItem = i;
					}
				}
			}
			finally
			{
				m_ignoreConfigChange = false;
			}
		}

		/// <summary>
		/// Fetched from the menu service on every access, by this package's GUID and the name
		/// "Configuration". The cast assumes that menu item is a combo.
		/// </summary>
		private ComboList ConfigCombo
		{
			get { return (ComboList)UIServices.Menu.GetMenuItem(typeof(Package).GUID, "Configuration"); }
		}


		/// <summary>
		/// Deactivation clears the execution marker the same way a sent message does.
		/// </summary>
		private void Instance_Deactivated(object sender, EventArgs e)
		{
			Instance_MessageSent(sender, e);
		}

		/// <summary>
		/// Each new part editor gets the known breakpoints drawn as markers.
		/// </summary>
		private void DocumentManager_DocumentPartEditorCreated(object sender, Jalnora.Architecture.UI.Framework.Objects.DocumentPartEventArgs e)
		{
			MarkersManager.Instance.SetBreakpoints(e.DocumentPart);
		}

		/// <summary>
		/// A sent message removes the execution-point marker, and the next received step sets a new
		/// one.
		/// </summary>
		private void Instance_MessageSent(object sender, EventArgs e)
		{
			MarkersManager.Instance.RemoveExecutionPoint();
		}
		/// <summary>
		/// Before a specification runs, the session is stopped and its state set to Running. A call
		/// from another thread re-enters through Invoke and returns, so the session is only touched
		/// on the UI thread.
		/// </summary>
		[EventSubscription("event://Genexus/BeforeSpecify")]
		public void OnBeforeSpecifier(object sender, KBModelCancelEventArgs args)
		{
			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.Invoke(new Action(delegate() { OnBeforeSpecifier(sender, args); }));
				return;
			}
			Session.Instance.Stop();
			Session.Instance.SessionState = Session.State.Running;
		}

		/// <summary>
		/// Each step the session reports moves the execution-point marker to that step.
		/// </summary>
		private void Instance_StepRecived(Session.StepData data)
		{
			MarkersManager.Instance.SetExecutionPoint(data);
		}

		/// <summary>
		/// Returns the cached instance for each known id, creating it on first request. The
		/// performance result id returns whatever StartCapture stored, which is null until a
		/// capture produced messages. The LivePreview id returns null while the flag is off, and so
		/// does any unknown id.
		/// </summary>
		public override IToolWindow CreateToolWindow(Guid toolWindowId)
		{
			if (toolWindowId == BreakpointToolwindow.Id)
			{
				if (m_bpToolwindow == null)
					m_bpToolwindow = new BreakpointToolwindow();
				return m_bpToolwindow;
			}
			if (toolWindowId == WatchToolwindow.Id)
			{
				if (m_wlToolwindow == null)
					m_wlToolwindow = new WatchToolwindow();
				return m_wlToolwindow;
			}
			if (toolWindowId == ExecutionPathToolwindow.Id)
			{
				if (m_execPathToolwindow == null)
					m_execPathToolwindow = new ExecutionPathToolwindow();
				return m_execPathToolwindow;
			}
			if (toolWindowId == DebuggableObjects.Id)
			{
				if (m_debuggableObjToolwindow == null)
					m_debuggableObjToolwindow = new DebuggableObjects();
				return m_debuggableObjToolwindow;
			}
			if (toolWindowId == TestObjects.Id)
			{
				if (m_testObjToolwindow == null)
					m_testObjToolwindow = new TestObjects();
				return m_testObjToolwindow;
			}
			if (toolWindowId == PerformanceResultToolwindow.Id)
			{
				return m_performanceToolwindow;
			}
			if (toolWindowId == LivePreviewToolwindow.Id && HiddenFeatureFlag.LivePreview)
			{
				if (m_livePreviewToolwindow == null)
					m_livePreviewToolwindow = new LivePreviewToolwindow();
				return m_livePreviewToolwindow;
			}
			return null;
		}
		/// <summary>
		/// Resets the session before the knowledge base closes, marshalled to the UI thread the
		/// same way as OnBeforeSpecifier.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/BeforeCloseKB")]
		public void OnBeforeCloseKB(object sender, EventArgs args)
		{
			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.Invoke(new Action(delegate() { OnBeforeCloseKB(sender, args); }));
				return;
			}
			Session.Instance.Reset();
		}

		/// <summary>
		/// Theme, translation and layout changes are wrapped in notification objects and passed to
		/// the session. ThreadOption.UserInterface has the event broker deliver them on the UI
		/// thread.
		/// </summary>
		[EventSubscription("event://Genexus/Theme.StyleChanged", ThreadOption.UserInterface)]
		public void OnThemeStyleChanged(object sender, ThemeStyleEventArgs args)
		{
			Session.Instance.Notify(new SDNotificationDataThemeStyle(args.Part, args.Style));
		}
		/// <summary>
		/// Same name as the handler above; the argument type picks this overload, which handles
		/// transform changes.
		/// </summary>
		[EventSubscription("event://Genexus/Theme.TransformChanged", ThreadOption.UserInterface)]
		public void OnThemeStyleChanged(object sender, ThemeTransformEventArgs args)
		{
			Session.Instance.Notify(new SDNotificationDataThemeTransform(args.Part, args.Transform));
		}
		[EventSubscription("event://Genexus/Language.TranslationChanged", ThreadOption.UserInterface)]
		public void OnTranslationChanged(object sender, CaldaTro.Common.Parts.TranslationEventArgs args)
		{
			Session.Instance.Notify(new SDNotificationDataTranslation(args.Part, args.Translation));
		}
		/// <summary>
		/// Only entries whose value implements IPatternCustomSerialization are collected, keyed by
		/// their event key. The Part and Instance entries are read separately and become null if
		/// their values are of another type.
		/// </summary>
		[EventSubscription("event://Genexus/SD.LayoutChanged", ThreadOption.UserInterface)]
		public void OnLayoutChanged(object sender, KeyValuePairEventArgs<String, Object> args)
		{
			IDictionary<String, IPatternCustomSerialization> custommethods = new Dictionary<String, IPatternCustomSerialization>();
			foreach (KeyValuePair<String, Object> item in args)
			{
				if (item.Value is IPatternCustomSerialization)
					custommethods.Add(item.Key, (IPatternCustomSerialization)item.Value);
			}
			Session.Instance.Notify(new SDNotificationDataSDLayout(args["Part"] as KBObjectPart, args["Instance"] as PatternBase, custommethods));
		}
		/// <summary>
		/// The base closes first, then the session ends; this pairs with StartSesion in
		/// PostInitialize.
		/// </summary>
		public override void Close()
		{
			base.Close();
			Session.Instance.EndSession();
		}
		/// <summary>
		/// A build request in a Debug session with a pending request resumes the session instead
		/// and marks the event handled. In every other case the event is left untouched.
		/// </summary>
		[EventSubscription("event://Genexus/BuildHandler")]
		public void OnF5(object sender, HandledEventArgs e)
		{
			if (Session.Instance.CurrentSessionType == Session.SessionType.Debug
				&& Session.Instance.HasPendingsRequest)
			{
				Session.Instance.SessionState = Session.State.Running;
				e.Handled = true;
			}
		}
		/// <summary>
		/// Decides availability only for this package's commands; all others go to the base. Order
		/// matters here. The two session-type gates run first: debug commands are hidden outside
		/// Debug, and capture commands outside CoverageTest and PerformanceTest. The per-command
		/// checks below therefore only run in a matching session. Each branch sets the status and
		/// returns true.
		/// </summary>
		public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			if (cmdKey.Package == Package.Id)
			{
				//Debug
				if (Session.Instance.CurrentSessionType != Session.SessionType.Debug
					&& (cmdKey.Name == "StepOver" || cmdKey.Name == "Stop" || cmdKey.Name == "StepInto"
					|| cmdKey.Name == "StepBack"
					|| cmdKey.Name == "Pause" || cmdKey.Name == "Continue" || cmdKey.Name == "RunToCursor"
					|| cmdKey.Name == "ToggleBreakpoint" || cmdKey.Name == "ShowBreakpoints"
					|| cmdKey.Name == "ShowWatch" || cmdKey.Name == "ShowExecutionPath"
					 || cmdKey.Name == "ShowDebuggableObjects" || cmdKey.Name == "AddWatch"))
				{
					status.State = CommandState.Unavailable;
					return true;
				}
				//Coverage Test
				if (Session.Instance.CurrentSessionType != Session.SessionType.CoverageTest
					&& Session.Instance.CurrentSessionType != Session.SessionType.PerformanceTest
					&& (cmdKey.Name == "StartCapture" || cmdKey.Name == "ShowPerformanceTestObjects"
					|| cmdKey.Name == "ShowLastPerformanceAnalysis"))
				{
					status.State = CommandState.Unavailable;
					return true;
				}
				if (cmdKey.Name == "StepOver" || cmdKey.Name == "Stop" || cmdKey.Name == "StepInto")
				{
					status.Enable(Session.Instance.HasPendingsRequest);
					return true;
				}
				if (cmdKey.Name == "StepBack")
				{
					// Stepping back also needs a previous call-stack frame.
					status.Enable(Session.Instance.HasPendingsRequest && Session.Instance.CallStack.Previous != null);
					return true;
				}
				if (cmdKey.Name == "Pause")
				{
					// Pause is enabled whenever the session is not already stopped, whether or not
					// a request is pending.
					status.Enable(Session.Instance.SessionState != Session.State.Stopped);
					return true;
				}
				if (cmdKey.Name == "Continue")
				{
					status.Enable(Session.Instance.HasPendingsRequest);
					return true;
				}
				if (cmdKey.Name == "RunToCursor")
				{
					// Run-to-cursor and breakpoint toggling both need an active view that supports
					// markers.
					status.Enable(Session.Instance.HasPendingsRequest && UIServices.Environment.ActiveView != null
						 && UIServices.Environment.ActiveView.ActiveView is ISupportMarkers);
					return true;
				}
				if (cmdKey.Name == "ToggleBreakpoint")
				{
					status.Enable(UIServices.Environment.ActiveView != null && UIServices.Environment.ActiveView.ActiveView is ISupportMarkers);
					return true;
				}
				if (cmdKey.Name == "ShowBreakpoints" || cmdKey.Name == "ShowWatch" || cmdKey.Name == "ShowExecutionPath"
					 || cmdKey.Name == "ShowDebuggableObjects" || cmdKey.Name == "StartCapture")
				{
					status.State = CommandState.Active;
					return true;
				}
				if (cmdKey.Name == "Configuration")
				{
					status.Enable(UIServices.IsKBAvailable && UIServices.KB.CurrentKB != null);
					return true;
				}
				if (cmdKey.Name == "ShowLastPerformanceAnalysis")
				{
					// The command stays visible but disabled until a capture has loaded data into
					// the result window.
					if (m_performanceToolwindow != null && m_performanceToolwindow.HasData)
						status.State = CommandState.Active;
					else
						status.State = CommandState.Disabled;
					return true;
				}
				if (cmdKey.Name == "ShowPerformanceTestObjects")
				{
					status.State = CommandState.Active;
					return true;
				}
				if (cmdKey.Name == "AddWatch")
				{
					// Active for a non-standard variable whose object type is debuggable, or for
					// an attribute when the active document's type is debuggable. Otherwise the
					// command is hidden.
					Variable v = commandData.Context as Variable;
					if (v != null && !v.IsStandard && DebuggableObjectTypes.IsDebuggable(v.KBObject.Type))
					{
						status.State = CommandState.Active;
					}
					else
					{
						//Es un attributo?
						var att = KBObjectSelectionHelper.TryGetKBObjectFrom<CaldaTro.Common.Objects.Attribute>(commandData.Context);

						if (att != null && UIServices.IsEnvironmentAvailable)
						{
							var activeDoc = UIServices.Environment.ActiveDocument;
							if (activeDoc != null && activeDoc.Key != null && DebuggableObjectTypes.IsDebuggable(activeDoc.Key.Type))
							{
								status.State = CommandState.Active;
								return true;
							}
						}
						status.State = CommandState.Unavailable;
					}
					return true;
				}
			}
			return base.QueryState(cmdKey, commandData, ref status);
		}

		/// <summary>
		/// Runs this package's commands; other packages' commands and unknown names fall through to
		/// the base. Most branches return true once the command is handled.
		/// </summary>
		public override bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			if (cmdKey.Package == Package.Id)
			{
				if (cmdKey.Name == "StepOver")
				{
					Session.Instance.StepOver();
					return true;
				}
				if (cmdKey.Name == "StepBack")
				{
					Session.Instance.StepBack();
					return true;
				}
				if (cmdKey.Name == "StepInto")
				{
					Session.Instance.StepInto();
					return true;
				}
				if (cmdKey.Name == "Stop")
				{
					Session.Instance.Stop();
					return true;
				}
				if (cmdKey.Name == "Pause")
				{
					// Pause and Continue only set SessionState.
					Session.Instance.SessionState = Session.State.Stopped;
					return true;
				}
				if (cmdKey.Name == "Continue")
				{
					Session.Instance.SessionState = Session.State.Running;
					return true;
				}
				if (cmdKey.Name == "RunToCursor")
				{
					if (UIServices.Environment.ActiveView != null && UIServices.Environment.ActiveView.ActiveView is IPositionable)
					{
						TextPosition pos = ((IPositionable)UIServices.Environment.ActiveView.ActiveView).CurrentPosition as TextPosition;
						if (pos != null)
						{
							int line = pos.Line + 1;
							IGxView v = UIServices.Environment.ActiveView.ActiveView;
							if (v != null)
							{
								IGxDocumentPart dp = v.Viewed as IGxDocumentPart;
								if (dp != null)
								{
									Session.Instance.RunToCursor(dp.Part.KBObject.Key, line, dp.Part.Type == typeof(RulesPart).GUID ? StepType.Rules : StepType.Source);
								}
							}
						}
					}
				}
				else if (cmdKey.Name == "ToggleBreakpoint")
				{
					MarkersManager.Instance.ToggleBreakpoint();
					return true;
				}
				else if (cmdKey.Name == "ShowBreakpoints")
				{
					UIServices.ToolWindows.FocusToolWindow(BreakpointToolwindow.Id);
					return true;
				}
				else if (cmdKey.Name == "ShowWatch")
				{
					UIServices.ToolWindows.FocusToolWindow(WatchToolwindow.Id);
					return true;
				}
				else if (cmdKey.Name == "ShowExecutionPath")
				{
					UIServices.ToolWindows.FocusToolWindow(ExecutionPathToolwindow.Id);
					return true;
				}
				else if (cmdKey.Name == "ShowDebuggableObjects")
				{
					UIServices.ToolWindows.FocusToolWindow(DebuggableObjects.Id);
					return true;
				}
				else if (cmdKey.Name == "StartCapture")
				{
					// Unsaved capture data blocks a new capture unless the user confirms. The
					// coverage session spans the modal CapturingWindow. Only if messages arrived
					// is the result window created (once), shown or added as an MDI window,
					// focused and loaded. The dialog is disposed by the using block either way.
					using (CapturingWindow w = new CapturingWindow())
					{
						if (!Session.Instance.CaptureModified || StandardMessageBox.Confirm("There are unsaved captured data. Do you want to proccedd anyway?"))
						{
							Session.Instance.StartCoverageSession();
							w.ShowDialog(UIServices.Environment.MainWindow);
							Session.Instance.EndCoverageSession();
							if (Session.Instance.PerformanceMessagesCount > 0)
							{
								if (m_performanceToolwindow == null)
									m_performanceToolwindow = new PerformanceResultToolwindow();
								if (!UIServices.ToolWindows.ShowToolWindow(PerformanceResultToolwindow.Id))
									UIServices.ToolWindows.AddMdiToolWindow(m_performanceToolwindow, true);
								UIServices.ToolWindows.FocusToolWindow(PerformanceResultToolwindow.Id);
								if (m_performanceToolwindow != null)
									m_performanceToolwindow.LoadCapture();
							}
							else
							{
								StandardMessageBox.Warning("No data recived.");
							}
						}
					}
				}
				else if (cmdKey.Name == "ShowPerformanceTestObjects")
				{
					UIServices.ToolWindows.FocusToolWindow(TestObjects.Id);
					return true;
				}
				else if (cmdKey.Name == "ShowLastPerformanceAnalysis")
				{
					if (m_performanceToolwindow != null && m_performanceToolwindow.HasData)
						UIServices.ToolWindows.FocusToolWindow(PerformanceResultToolwindow.Id);
					return true;
				}
				else if (cmdKey.Name == "Configuration")
				{
					// Skipped while LoadConfigCombo fills the combo. The first parameter's text is
					// mapped to a session type. Missing or unknown text becomes Release, and so
					// does "Live Preview" while the flag is off.
					if (!m_ignoreConfigChange)
					{
						String s = string.Empty;
						if (commandData.Parameters != null && commandData.Parameters.Length > 0 && commandData.Parameters[0] != null)
						{
							s = commandData.Parameters[0].ToString();
						}
						Session.SessionType type = Session.SessionType.Release;
						switch (s)
						{
							case "Debug":
								type = Session.SessionType.Debug;
								break;
							case "Release":
								type = Session.SessionType.Release;
								break;
							case "Performance Test":
								type = Session.SessionType.PerformanceTest;
								break;
							case "Live Preview":
								type = HiddenFeatureFlag.LivePreview ? Session.SessionType.LivePreview : Session.SessionType.Release;
								break;
						}
						// CurrentModel is dereferenced here. QueryState enables Configuration only
						// when a KB is open. The entity is saved only when its stored type
						// differs, and the session type is set in both cases.
						DebugDataEntity sdt = DebugDataEntity.Get(UIServices.KB.CurrentModel.GetDesignModel());
						if (sdt.SessionType != type)
						{
							sdt.SessionType = type;
							UIServices.Objects.Save(sdt);
						}
						Session.Instance.CurrentSessionType = type;
					}
					return true;
				}
				else if (cmdKey.Name == "AddWatch")
				{
					// Returns false when tool windows or the environment are unavailable. Missing
					// windows are requested from the tool window service, and the fields are
					// checked again because a watch can only be added once both are filled.
					if (!UIServices.IsToolWindowsAvailable || !UIServices.IsEnvironmentAvailable)
						return false;
					if (m_wlToolwindow == null)
						UIServices.ToolWindows.CreateToolWindow(WatchToolwindow.Id);
					if (m_debuggableObjToolwindow == null)
						UIServices.ToolWindows.CreateToolWindow(DebuggableObjects.Id);
					if (m_wlToolwindow != null && m_debuggableObjToolwindow != null)
					{
						Variable v = commandData.Context as Variable;
						if (v != null && !v.IsStandard && DebuggableObjectTypes.IsDebuggable(v.KBObject.Type))
						{
							// The owning object is added to the debuggable list first; the
							// variable is watched only if that Add returns true.
							if (m_debuggableObjToolwindow.Add(v.KBObject.Key))
							{
								m_wlToolwindow.AddVariable(v);
								UIServices.ToolWindows.FocusToolWindow(WatchToolwindow.Id);
								return true;
							}
						}
						else
						{
							var activeDoc = UIServices.Environment.ActiveDocument;
							if (activeDoc != null)
							{
								//Es un attributo?
								var att = KBObjectSelectionHelper.TryGetKBObjectFrom<CaldaTro.Common.Objects.Attribute>(commandData.Context);
								if (att != null)
								{
									EntityKey bo = activeDoc.Key;
									// The attribute is watched only if the active document
									// references it, and the first matching reference decides. If
									// the document cannot be added to the debuggable objects, the
									// loop stops and the method returns false.
									foreach (EntityReference entityReference in att.GetReferencesTo())
									{
										if (entityReference.From == bo)
										{
											if (!m_debuggableObjToolwindow.Add(bo))
												break;
											m_wlToolwindow.AddAttribute(new WatchToolwindow.DgxAttReference(bo, att.Key));
											UIServices.ToolWindows.FocusToolWindow(WatchToolwindow.Id);
											return true;
										}
									}
								}
							}
						}
					}
					// Reached when no watch was added.
					return false;
				}
			}
			return base.Exec(cmdKey, commandData);
		}
	}
}
