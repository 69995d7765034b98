/*
 * Builds and runs a WinForms status bar with a text area, a progress bar, editor row, column and
 * character panels, a build-status panel and an insert-mode panel, plus keyed panels created on
 * demand. Calls from other threads are passed to the UI thread through UIServices.Environment
 * before any panel is touched. The nested BuildStatusPanel keeps counters and timing totals for a
 * build, which callers feed through its IBuildStatus methods. From these it owner-draws an object
 * count, the elapsed time or an estimated remaining time. A click on that panel cycles between the
 * three views.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Services;
using System.Drawing;

namespace Jalnora.FrameworkDE.Controls
{
	/// <summary>
	/// The constructor adds panels in order: text, progress, editor information, build status,
	/// insert mode. Keyed panels from SetText(panelKey, text) are inserted before all of them.
	/// </summary>
	public class GxStatusBar : System.Windows.Forms.StatusBar
	{
		StatusBarPanel m_TextArea;
		ProgressStatusBarPanel m_ProgressBarArea;
		InformationArea m_EditorInformationArea;
		BuildStatusPanel m_BuildStatusArea;
		StatusBarPanel m_EditorInsertMode;
		/// <summary>
		/// Keyed panels from SetPanelTextHandler, reused by key so each key has a single panel.
		/// </summary>
		Dictionary<string, StatusBarPanel> m_AdditionalPanels = new Dictionary<string, StatusBarPanel>();
		/// <summary>
		/// Id of the caller that currently owns the progress bar; 0 means no caller owns it.
		/// </summary>
		int m_StatusBarCurrentUser;
		/// <summary>
		/// Last id given out by Progress; it only grows, so the ids given out are 1, 2, 3 and so
		/// on.
		/// </summary>
		int m_StatusBarUserIds;
		private System.ComponentModel.Container components;

		private delegate void SetPanelTextDelegate(string panelKey, string text);
		private delegate void SetTextDelegate(string text);

		public GxStatusBar()
		{
			InitializeComponent();
			CreatePanels();
			CreateEditorPanels();
			PanelClick += new StatusBarPanelClickEventHandler(GxStatusBar_PanelClick);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GxStatusBar));
			SuspendLayout();
			// 
			// GxStatusBar
			// 
			resources.ApplyResources(this, "$this");
			ResumeLayout(false);
		}

		//Ancho de cada digito del contador de la barra de progreso de build
		const int CONST_DRAGREGION_RIGHTMARGIN = 10;
		const int CONST_DIGIT_LENGTH = 45;

		/// <summary>
		/// The progress panel's filled width is Value * Width / Maximum: Value 30, Width 200 and
		/// Maximum 100 give 60 pixels, drawn inside the bounds with a 1-pixel inset. The build
		/// panel is owner-drawn only after IsOwnerDraw reports a total; until then the base drawing
		/// is used.
		/// </summary>
		protected override void OnDrawItem(StatusBarDrawItemEventArgs sbdievent)
		{
			if (sbdievent.Panel.GetType().Name == "ProgressStatusBarPanel")
			{
				ProgressStatusBarPanel progressStatusBarPanel = sbdievent.Panel as ProgressStatusBarPanel;
				if (progressStatusBarPanel.Maximum > 0 && progressStatusBarPanel.Value > progressStatusBarPanel.Minimum)
				{
					int progBarSize = (progressStatusBarPanel.Value * progressStatusBarPanel.Width) / progressStatusBarPanel.Maximum;

					Rectangle progRect = sbdievent.Bounds;
					progRect.Height -= 2;
					progRect.Width -= 2;
					progRect.Location = new System.Drawing.Point(progRect.X + 1, progRect.Y + 1);
					SolidBrush solidBrush = new SolidBrush(progressStatusBarPanel.ForeColor);

					progRect.Width = progBarSize;

					using (Region region = new Region(progRect))
					{
						sbdievent.Graphics.FillRegion(solidBrush, region);
						solidBrush.Dispose();
					}
				}
				else
				{
					base.OnDrawItem(sbdievent);
				}
			}
			else if (sbdievent.Panel is BuildStatusPanel && m_BuildStatusArea.IsOwnerDraw())
			{
				(sbdievent.Panel as BuildStatusPanel).OnDraw(sbdievent);
			}
			else
			{
				base.OnDrawItem(sbdievent);
			}
		}

		private void CreatePanels()
		{
			m_TextArea = new StatusBarPanel();
			InitializePanel(m_TextArea);
			m_TextArea.AutoSize = StatusBarPanelAutoSize.Spring;

			m_ProgressBarArea = new ProgressStatusBarPanel();
			InitializePanel(m_ProgressBarArea);
			m_ProgressBarArea.Maximum = 0;
			m_ProgressBarArea.Maximum = 100;

			m_EditorInformationArea = new InformationArea();

			Panels.Add(m_TextArea);
			Panels.Add(m_ProgressBarArea);

			// The information panels go straight into Panels, so SetLineInformation can change
			// their text without looking them up again.
			foreach (StatusBarPanel statusBarPanel in m_EditorInformationArea.Panels)
			{
				Panels.Add(statusBarPanel);
			}			

			ShowPanels = true;
		}

		/// <summary>
		/// Creates the build and insert-mode panels only if they don't exist yet, and adds each one
		/// only if it is missing from Panels. This lets SetInsertMode call it again after Clear has
		/// removed the insert-mode panel.
		/// </summary>
		private void CreateEditorPanels()
		{
			if (m_BuildStatusArea == null)
			{
				m_BuildStatusArea = new BuildStatusPanel();
				InitializePanel(m_BuildStatusArea);
				m_BuildStatusArea.AutoSize = StatusBarPanelAutoSize.None;
			}
			if (!Panels.Contains(m_BuildStatusArea)) 
			{
				Panels.Add(m_BuildStatusArea);     
			}
			
			if (m_EditorInsertMode == null)
			{
				m_EditorInsertMode = new StatusBarPanel();
				m_EditorInsertMode.Width = 40;
				InitializePanel(m_EditorInsertMode);
			}
			if (!Panels.Contains(m_EditorInsertMode))
			{
				Panels.Add(m_EditorInsertMode);
			}
		}

		private void InitializePanel(StatusBarPanel panel)
		{
			panel.BorderStyle = StatusBarPanelBorderStyle.Sunken;
		}

		#region Interface members

		/// <summary>
		/// Empties the text of every panel but keeps the keyed panels in place. It resets the build
		/// statistics and removes the insert-mode panel, which SetInsertMode adds back at the end.
		/// </summary>
		public void Clear()
		{
			m_TextArea.Text = string.Empty;
			m_EditorInformationArea.Initialize();
			foreach (StatusBarPanel panel in m_AdditionalPanels.Values)
			{
				panel.Text = string.Empty;
			}
			
			if (m_BuildStatusArea != null) 
			{
				m_BuildStatusArea.Clear();
			}
			if (m_EditorInsertMode != null && Panels.Contains(m_EditorInsertMode)) 
			{
				Panels.Remove(m_EditorInsertMode);
			}
		}

		/// <summary>
		/// Invoke blocks until the UI thread has set the text, so the text is in place when the
		/// call returns.
		/// </summary>
		public void SetText(string text)
		{
            if (UIServices.Environment.InvokeRequired)
            {
                UIServices.Environment.Invoke(new SetTextDelegate(SetTextHandler), new object[] { text });
            }
            else
            {
                SetTextHandler(text);
            }
		}

		public void SetText(string panelKey, string text)
		{
			if (UIServices.Environment.InvokeRequired)
			{
                UIServices.Environment.Invoke(new SetPanelTextDelegate(SetPanelTextHandler), new object[] { panelKey, text });
			}
			else
			{
				SetPanelTextHandler(panelKey, text);
			}
		}

		private void SetTextHandler(string text)
		{
			m_TextArea.Text = text;
		}

		/// <summary>
		/// A panel made for a new key is inserted at index 0, so the newest key shows leftmost. Its
		/// AutoSize of Contents sizes it to fit its text.
		/// </summary>
		private void SetPanelTextHandler(string panelKey, string text)
		{
			StatusBarPanel panel;
			if (!m_AdditionalPanels.TryGetValue(panelKey, out panel))
			{
				panel = new StatusBarPanel();
				InitializePanel(panel);
				panel.AutoSize = StatusBarPanelAutoSize.Contents;
				Panels.Insert(0, panel);
				m_AdditionalPanels[panelKey] = panel;
			}
			panel.Text = text;
		}

		private void GxStatusBar_PanelClick(object sender, StatusBarPanelClickEventArgs e)
		{
			if (e.StatusBarPanel is BuildStatusPanel) 
			{
				BuildStatusPanel panel = e.StatusBarPanel as BuildStatusPanel;
				// Only one or two clicks are handled; any other click count does nothing.
				switch (e.Clicks) 
				{
					case 1: 
						panel.OnClick(sender);
						break;
					case 2: 
						panel.OnDoubleClick(sender);
						break;
				}
			}
		}

		public void SetEditorInformation(ILineInformation li)
		{
			m_EditorInformationArea.SetLineInformation(li);
		}

		/// <summary>
		/// Set progress in the progress bar.
		/// </summary>
		/// <param name="user">Use negative numbers</param>
		/// <param name="progressValue"></param>
		/// <param name="progressMaximum"></param>
		public void Progress(ref int user, int progressValue, int progressMaximum)
		{
			// With no current owner, the caller claims the bar; a caller passing 0 gets a fresh id
			// through the ref parameter. Example: caller A passes 0, gets id 1 and sets 50/100.
			// Caller B with id 2 is ignored while A owns the bar. When A sends 100/100 the bar is
			// released.
			if (m_StatusBarCurrentUser == 0)
			{                
				if (user == 0)
				{
					user = ++m_StatusBarUserIds;
				}
				m_StatusBarCurrentUser = user;
			}

			if (m_StatusBarCurrentUser == user)
			{
				m_ProgressBarArea.Value = progressValue;
				m_ProgressBarArea.Maximum = progressMaximum;
				Refresh();
			}

			// This check runs for any caller, owner or not, and releases the bar whenever the
			// value reaches the maximum.
			if (progressValue == progressMaximum)
			{
				m_StatusBarCurrentUser = 0;
			}
		}

		public IBuildStatus GetBuildStatus()
		{
			return m_BuildStatusArea;
		}

        /// <summary>
        /// Mode 0 shows INS, 1 shows OVR and any other value blanks the panel. CreateEditorPanels
        /// first makes sure the panel is back in Panels.
        /// </summary>
        public void SetInsertMode(int mode)
        {
			CreateEditorPanels();

			switch (mode)
			{
				case 0:
					m_EditorInsertMode.Text = Jalnora.FrameworkDE.Resources.InternalMessages.INS;
					break;
				case 1:
					m_EditorInsertMode.Text = Jalnora.FrameworkDE.Resources.InternalMessages.OVR;
					break;
				default:
					m_EditorInsertMode.Text = string.Empty;
					break;
			}
			Refresh();
		}

		#endregion

		/// <summary>
		/// Holds PanelType.Count panels of width 70, indexed by PanelType values.
		/// </summary>
		private class InformationArea
		{
			ArrayList m_Panels;

			public InformationArea()
			{
				m_Panels = new ArrayList();
				for (int i = 0; i < (int)PanelType.Count; ++i)
				{
					StatusBarPanel panel = new StatusBarPanel();
					panel.BorderStyle = StatusBarPanelBorderStyle.Sunken;
					panel.Width = 70;
					m_Panels.Add(panel);
				}
			}

			public IList Panels
			{
				get
				{
					return m_Panels;
				}
			}

			public void Initialize()
			{
				foreach (StatusBarPanel panel in Panels)
				{
					panel.Text = string.Empty;
				}
			}

			/// <summary>
			/// Calls from other threads go through BeginInvoke, so unlike SetText this returns
			/// before the panels are updated. A null li blanks the three panels.
			/// </summary>
			public void SetLineInformation(ILineInformation li)
			{
                if (UIServices.Environment.InvokeRequired)
				{
					UIServices.Environment.BeginInvoke(new System.Action(() =>
					{
						SetLineInformation(li);
					}));
					return;
				}

				if (li != null)
				{
					((StatusBarPanel)Panels[(int)PanelType.RowInfo]).Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, Jalnora.FrameworkDE.Resources.Messages.Line, li.Row);
					((StatusBarPanel)Panels[(int)PanelType.ColumnInfo]).Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, Jalnora.FrameworkDE.Resources.Messages.Column, li.Column);
					((StatusBarPanel)Panels[(int)PanelType.CharacterInfo]).Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, Jalnora.FrameworkDE.Resources.Messages.Character, li.Character);
				}
				else
				{
					((StatusBarPanel)Panels[(int)PanelType.RowInfo]).Text = string.Empty;
					((StatusBarPanel)Panels[(int)PanelType.ColumnInfo]).Text = string.Empty;
					((StatusBarPanel)Panels[(int)PanelType.CharacterInfo]).Text = string.Empty;
				}
			}
		}

		public class BuildStatusPanel : StatusBarPanel, IBuildStatus
		{
			/// <summary>
			/// Per object class: how many objects have measured or estimated times, and their ticks
			/// by object id. Index 0 of ticks is TYPE_WINTE and index 1 is TYPE_GEN.
			/// </summary>
			private class ObjClassInfo
			{
				public int knownTimeObjs;
				public int unknownTimeObjs;
				public IDictionary<string, long>[] ticks = new IDictionary<string, long>[] {
					new Dictionary<string, long>(), new Dictionary<string, long>() 
				};
			}

			private enum StatusType
			{
				OBJECT_COUNT,
				ELAPSED_TIME,
				REMAINING_TIME
			}

			private delegate void VoidDelegate();

			/// <summary>
			/// Estimates above 24 hours are shown as "Calculating" instead of a time.
			/// </summary>
			private static TimeSpan MaxSpanTime = new TimeSpan(24, 0, 0);
            private const string CONST_CALCULATING = "Calculating";
			
			private const int TYPE_WINTE = 0;
			private const int TYPE_GEN = 1;
			private const string CONST_ELAPSED = "Elapsed: ";
			/// <summary>
			/// Share of the overlapping spec and generation time that OnDrawRemainingTime subtracts
			/// for a concurrent build.
			/// </summary>
			private const double CONCURRENT_SHARED_RATIO = 0.775;

			/// <summary>
			/// A value of -1 means no total has been counted yet, and IsOwnerDraw stays false until
			/// IncTotal runs.
			/// </summary>
			private int toSpec = -1; //Quantity of parts to build (Spec, body, events, rules, help).
			private int specDone; //Quantity of parts built.
			private int specErr;
			private int specWarn;
			private int toGen;
			private int genDone;
			/// <summary>
			/// Number of open Begin/Gen phases; BeginGen also counts, so a value above 1 means a
			/// concurrent build.
			/// </summary>
			private short buildingProcs = 0; //Quantity of parts in writing on build window.
			private bool buildingGen;
			private bool buildingGenStarted;
			private System.Timers.Timer timer;
			private bool timerEnabled;
			private bool buildCancelled;
			private DateTime buildStart;
			private DateTime buildEnd;
			private DateTime lastDoneBuildSpec;
			private DateTime lastDoneBuildGen;
			private TimeSpan totalBuildTimeSpec;
			private TimeSpan totalBuildTimeGen;
			/// <summary>
			/// Time from the start of the build to the start of generation, plus idle gaps found by
			/// StartBuildObject for generated objects.
			/// </summary>
			private TimeSpan buildGenStartDelay;
			/// <summary>
			/// Sum of time already overlapped between spec and generation work, subtracted from
			/// later non-concurrent estimates.
			/// </summary>
			private TimeSpan concurrentBuildTime;
			/// <summary>
			/// Idle gaps between one object finishing and the next starting, added to the predicted
			/// total.
			/// </summary>
			private TimeSpan extraSpanTime;
			private bool sufficientStatistics;
			private int totalObjects;
			private int totalUnknownObjects;
			protected IDictionary<string, BuildPerfItem> JointPerfData;
			private StatusType showType;
			private SolidBrush specDoneBrush;
			private SolidBrush genDoneBrush;
			private SolidBrush buildDoneBrush;
			private IDictionary<int, ObjClassInfo> PerfData;
			private SolidBrush blackBrush = new SolidBrush(Color.Black);
			private SolidBrush orangeBrush = new SolidBrush(Color.DarkGray);
			private SolidBrush redBrush = new SolidBrush(Color.Red);
			private SolidBrush blueBrush = new SolidBrush(Color.Blue);
			private SolidBrush darkOliveGreenBrush = new SolidBrush(Color.DarkOliveGreen);

			public BuildStatusPanel()
			{
				JointPerfData = new Dictionary<string, BuildPerfItem>();
				PerfData = new Dictionary<int, ObjClassInfo>();

				Style = StatusBarPanelStyle.OwnerDraw;

				specDoneBrush = blackBrush;
				genDoneBrush = blackBrush;
				buildDoneBrush = blackBrush;

				// This timer is created but not started here; DoCheckTimer starts a new timer when
				// one is needed.
				timer = new System.Timers.Timer();
				timer.Interval = 1500;
				timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
			}

			/// <summary>
			/// System.Timers.Timer raises Elapsed on a thread-pool thread, so UpdateStatus has to
			/// marshal the redraw to the UI thread.
			/// </summary>
			private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
			{
				UpdateStatus();
			}

			public void checkTimer()
			{
				DoCheckTimer();
			}

			/// <summary>
			/// The timer runs only while a build is active and a time view is shown, since only
			/// those views change without new events. When stopped, the timer is disposed and set
			/// to null, and a new one is built each time it is needed again.
			/// </summary>
			public void DoCheckTimer()
			{
				if (timerEnabled)
				{
					if (buildingProcs == 0 || showType == StatusType.OBJECT_COUNT)
					{
						timerEnabled = false;
						timer.Stop();
						timer.Dispose();
						timer = null;
						return;
					}
				}
				
				if (!timerEnabled && buildingProcs > 0)
				{
					if (showType == StatusType.ELAPSED_TIME
						|| showType == StatusType.REMAINING_TIME)
					{
						timerEnabled = true;
						timer = new System.Timers.Timer();
						timer.Interval = 1500;
						timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
						timer.Start();
					}
				}
			}
			
			protected override void Dispose(bool disposing)
			{
				blackBrush.Dispose();
				orangeBrush.Dispose();
				redBrush.Dispose();
				blueBrush.Dispose();
				darkOliveGreenBrush.Dispose();				
				if (timer != null)
				{
					timer.Dispose();
				}

				base.Dispose(disposing);
			}

			#region IBuildStatus Members

			/// <summary>
			/// Resets every counter and total for a new build. Clearing buildCancelled lets Begin
			/// and End calls take effect again.
			/// </summary>
			public void Clear()
			{
				PerfData.Clear();
				totalBuildTimeSpec = new TimeSpan();
				totalBuildTimeGen = new TimeSpan();
				concurrentBuildTime = new TimeSpan();
				extraSpanTime = new TimeSpan();
				totalObjects = 0;
				totalUnknownObjects = 0;
				sufficientStatistics = false;
				JointPerfData.Clear();
				toSpec = -1;
				specDone = 0;
				specErr = 0;
				specWarn = 0;
				toGen = 0;
				genDone = 0;
				buildingProcs = 0;
				buildingGen = false;
				buildingGenStarted = false;
				buildCancelled = false;
				specDoneBrush = blackBrush;
				UpdateStatus();
			}

			public void IncTotal()
			{
				if (toSpec == -1)
				{
					toSpec = 1;
				}
				else
				{
					++toSpec;
				}
				UpdateStatus();
			}

			public void IncSpecDone()
			{
				++specDone;
				UpdateStatus();
			}

			public void IncSpecErr()
			{
				++specErr;
				UpdateStatus();
			}

			public void IncSpecWarn()
			{
				++specWarn;
				UpdateStatus();
			}

			public void IncGenTotal()
			{
				++toGen;
			}

			public void DecGenTotal()
			{
				--toGen;
				UpdateStatus();
			}

			/// <summary>
			/// The generation count turns green when done equals total, for example 12 of 12, and
			/// goes back to black otherwise.
			/// </summary>
			public void IncGenDone()
			{
				++genDone;
				genDoneBrush = (genDone == toGen) ? darkOliveGreenBrush : blackBrush;
				UpdateStatus();
			}

			public void BeginSpec()
			{
				if (buildCancelled)
				{
					return;
				}

				BeginSpec1();
			}

			/// <summary>
			/// The first begin of a build, with buildingProcs 0 and toSpec still -1, records the
			/// start time. A later begin after all work had ended adds the idle gap since buildEnd
			/// to totalBuildTimeGen.
			/// </summary>
			private void BeginSpec1()
			{
				if (buildingProcs == 0)
				{
					if (toSpec == -1)
					{//Begin the build process
						buildStart = DateTime.Now;
						lastDoneBuildSpec = DateTime.Now;
					}
					else
					{
						totalBuildTimeGen += DateTime.Now.Subtract(buildEnd);
					}
				}
				++buildingProcs;
				checkTimer();
				UpdateStatus();
			}

			public void EndSpec()
			{
				if (buildCancelled)
				{
					return;
				}

				// While generation runs, the span from the build start, minus the generation start
				// delay, is added as overlapped time.
				if (buildingGen)
				{
					concurrentBuildTime = concurrentBuildTime.Add(DateTime.Now.Subtract(buildStart)).Subtract(buildGenStartDelay);
				}
				EndSpec1();
			}

			private void EndSpec1()
			{
				--buildingProcs;
				if (buildingProcs == 0)
				{//Build completed.
					buildEnd = DateTime.Now;
				}
				checkTimer();
				UpdateStatus();
			}

			/// <summary>
			/// Returns true if generation started or the build is cancelled, and false if
			/// generation is already running. Starting generation counts as one more open phase
			/// through BeginSpec1.
			/// </summary>
			public bool BeginGen()
			{
				if (buildCancelled)
				{
					return true;
				}

				if (!buildingGen)
				{
					buildGenStartDelay = DateTime.Now.Subtract(buildStart);
					lastDoneBuildGen = DateTime.Now;
					buildingGen = true;
					buildingGenStarted = true;
					BeginSpec1();
					return true;
				}
				return false;
			}

			public void EndGen()
			{
				if (buildCancelled)
				{
					return;
				}

				if (buildingGen)
				{
					buildingGen = false;
					EndSpec1();
				}
			}

			public void BeginCompile()
			{
				if (buildCancelled)
				{
					return;
				}

				BeginSpec();
			}

			public void EndCompile()
			{
				if (buildCancelled)
				{
					return;
				}

				EndSpec();
			}

			/// <summary>
			/// Runs once per build; afterwards the Begin and End methods return early until Clear
			/// runs. Setting buildingProcs to 0 lets checkTimer stop the timer.
			/// </summary>
			public void BuildCancelled()
			{
				if (buildCancelled)
				{
					return;
				}
				buildCancelled = true;
				buildingProcs = 0;
				buildingGen = false;
				buildEnd = DateTime.Now;
				checkTimer();
				UpdateStatus();
			}

			/// <summary>
			/// Records an object's estimated or measured ticks under its id for the given type.
			/// Dictionary.Add throws if the same id is already recorded for that type and class.
			/// </summary>
			public void AddBuildTime(int type, int objclass, string objid, bool isEstimated, long ticks, bool concurrent)
			{
				ObjClassInfo info = GetPerfInfo(objclass);

				bool suffStatsOld = GetSufficientStatistics(info);

				if (isEstimated)
				{
					info.unknownTimeObjs++;
					totalUnknownObjects++;
				}
				else
				{
					info.knownTimeObjs++;
				}
				++totalObjects;
				info.ticks[type].Add(objid, ticks);

				bool suffStatsNew = GetSufficientStatistics(info);
				if (type == TYPE_WINTE)
				{
					totalBuildTimeSpec += new TimeSpan(ticks);
				}
				else
				{
					totalBuildTimeGen += new TimeSpan(ticks);
				}

				CheckSufficientStatistics(suffStatsOld, suffStatsNew);
			}

			/// <summary>
			/// Passing 0 ticks to DoneBuildObject takes the object's recorded ticks back out of the
			/// total. An entry of 500 ticks, for example, subtracts 500.
			/// </summary>
			public void RemoveBuildTime(int type, int objclass, string objid, bool wasEstimated)
			{
				--totalObjects;
				DoneBuildObject(type, objclass, objid, wasEstimated, 0);
			}

			/// <summary>
			/// Adds the idle time since the last object of the same type finished. For generation
			/// the gap also goes into the generation start delay.
			/// </summary>
			public void StartBuildObject(int type, int objclass, string objid)
			{
				if (type == TYPE_WINTE)
				{
					extraSpanTime += DateTime.Now.Subtract(lastDoneBuildSpec);
				}
				else
				{
					TimeSpan span = DateTime.Now.Subtract(lastDoneBuildGen);
					extraSpanTime += span; //otro genera
					buildGenStartDelay += span; //propio
				}
			}

			/// <summary>
			/// Replaces the recorded estimate with the actual ticks by adding the difference:
			/// recorded 500 and actual 800 add 300. A missing id makes the dictionary indexer
			/// throw. An estimated object moves from unknown to known.
			/// </summary>
			public void DoneBuildObject(int type, int objclass, string objid, bool wasEstimated, long ticks)
			{
				ObjClassInfo info = GetPerfInfo(objclass);

				bool suffStatsOld = GetSufficientStatistics(info);
				bool suffStats = suffStatsOld;

				if (wasEstimated)
				{
					info.unknownTimeObjs--;
					info.knownTimeObjs++;
					totalUnknownObjects--;
					suffStats = GetSufficientStatistics(info);
				}

				long ticksDone = ticks - info.ticks[type][objid]; //to discount repeated builds
				if (type == TYPE_WINTE)
				{
					lastDoneBuildSpec = DateTime.Now;
					totalBuildTimeSpec += new TimeSpan(ticksDone);
				}
				else
				{
					lastDoneBuildGen = DateTime.Now;
					totalBuildTimeGen += new TimeSpan(ticksDone);
				}

				CheckSufficientStatistics(suffStatsOld, suffStats);
			}

			public IDictionary<string, BuildPerfItem> GetPerfData()
			{
				return JointPerfData;
			}

			private bool GetSufficientStatistics(ObjClassInfo info)
			{
				return info.knownTimeObjs * 2 >= info.unknownTimeObjs * 3;
			}

			/// <summary>
			/// The flag is recomputed from the running totals: 10 objects with 2 unknown gives 10
			/// &lt;= 10, true; 3 unknown gives 15 &gt; 10, false.
			/// </summary>
			private void CheckSufficientStatistics(bool suffStatsOld, bool suffStatsNew)
			{
				//Suficiente si al menos 4/5 conocidos
				sufficientStatistics = totalUnknownObjects * 5 <= totalObjects;
			}

			/// <summary>
			/// Creates the class entry the first time that class is seen.
			/// </summary>
			private ObjClassInfo GetPerfInfo(int objclass)
			{
				if (!PerfData.ContainsKey(objclass))
				{
					PerfData.Add(objclass, new ObjClassInfo());
				}
				return PerfData[objclass];
			}

			/// <summary>
			/// The spec count turns green once done, warnings and errors together reach the total.
			/// This check runs on the calling thread, before the refresh is marshalled.
			/// </summary>
			public void UpdateStatus()
			{
				if (toSpec == specDone + specWarn + specErr) 
				{
					specDoneBrush = darkOliveGreenBrush;
				}
                if (Jalnora.Architecture.UI.Framework.Services.UIServices.Environment.InvokeRequired)
                {
                    Jalnora.Architecture.UI.Framework.Services.UIServices.Environment.Invoke(new VoidDelegate(DoRefresh), null);
                }
                else
                {
                    DoRefresh();
                }
			}

			private int lastDigits = -1;

			/// <summary>
			/// The panel is 45 pixels per digit, sized for the spec total: 150 gives 3 digits and
			/// 135 pixels, and -1 or anything up to 99 gives 90. Refreshing the parent triggers
			/// OnDrawItem, which draws the panel.
			/// </summary>
			public void DoRefresh()
			{
				int digits = (toSpec > 999) ? 4 : ((toSpec > 99) ? 3 : 2);
				if (lastDigits != digits)
				{
					lastDigits = digits;
					this.Width = digits * CONST_DIGIT_LENGTH;
				}
				if (Parent != null)
				{
					Parent.Refresh();
				}
			}

			/// <summary>
			/// Cycles the views count, elapsed, remaining and back to count, then starts or stops
			/// the timer to match.
			/// </summary>
			public void OnClick(object sender)
			{
				showType++;
				if (showType > StatusType.REMAINING_TIME)
				{
					showType = StatusType.OBJECT_COUNT;
				}
				checkTimer();
				UpdateStatus();
			}

			public void OnDoubleClick(object sender)
			{
				OnClick(sender);
                UIServices.CommandDispatcher.Dispatch(Jalnora.Architecture.UI.Framework.Commands.CommandKeys.GenexusUI.ViewLastNavigation);
			}

			public bool IsOwnerDraw()
			{
				return toSpec != -1; 
			}

			public void OnDraw(StatusBarDrawItemEventArgs e)
			{
				switch (showType)
				{
					case StatusType.OBJECT_COUNT:
						OnDrawObjectCount(e);
						break;
					case StatusType.ELAPSED_TIME:
						OnDrawElapsedTime(e);
						break;
					case StatusType.REMAINING_TIME:
						OnDrawRemainingTime(e);
						break;
				}
			}

			/// <summary>
			/// Draws the spec figures as done/warnings/errors/total on the left. Generation
			/// done/total is pushed right to leave a 10-pixel margin, if there is room. Each
			/// separator is drawn 2 pixels left to close the gap that MeasureString leaves.
			/// </summary>
			public void OnDrawObjectCount(StatusBarDrawItemEventArgs e)
			{
				Graphics grfx = e.Graphics;
				int x0 = e.Bounds.Left;
				int x = x0;
				int y = e.Bounds.Top + 2;
				Font font = e.Font;

				string strToSpecDone = specDone.ToString();
				string strToSpecWarn = specWarn.ToString();
				string strToSpecError = specErr.ToString();
				string strToSpectTotal = toSpec.ToString();

				string strToGenDone = genDone.ToString();
				string strToGenTotal = toGen.ToString();
				string sep = "/";

				x = DrawString(strToSpecDone, grfx, font, specDoneBrush, x, y, x0);
				x = DrawString(sep, grfx, font, blackBrush, x - 2, y, x0);
				x = DrawString(strToSpecWarn, grfx, font, (specWarn == 0) ? blackBrush : orangeBrush, x, y, x0);
				x = DrawString(sep, grfx, font, blackBrush, x - 2, y, x0);
				x = DrawString(strToSpecError, grfx, font, (specErr == 0) ? blackBrush : redBrush, x, y, x0);
				x = DrawString(sep, grfx, font, blackBrush, x - 2, y, x0);
				x = DrawString(strToSpectTotal, grfx, font, blackBrush, x, y, x0);

				x += 2; //x + 2

				SizeF size = grfx.MeasureString(strToGenDone + sep + strToGenTotal, font);

				int width = (int)size.Width - 2;

				int margin = e.Bounds.Right - x - width - CONST_DRAGREGION_RIGHTMARGIN;

				if (margin > 0)
				{
					x += margin;
				}

				x = DrawString(strToGenDone, grfx, font, genDoneBrush, x, y, x0);
				x = DrawString(sep, grfx, font, blackBrush, x - 2, y, x0);
				x = DrawString(strToGenTotal, grfx, font, blackBrush, x, y, x0);
			}

			public void OnDrawElapsedTime(StatusBarDrawItemEventArgs e)
			{
				Graphics grfx = e.Graphics;
				int x0 = e.Bounds.Left;
				int x = x0;
				int y = e.Bounds.Top + 2;
				Font font = e.Font;

				TimeSpan span;
				if (buildingProcs > 0)
				{
					span = DateTime.Now.Subtract(buildStart);
				}
				else
				{
					span = buildEnd.Subtract(buildStart);
				}
				// The hours include whole days: 1 day 2 hours 5 minutes 3 seconds shows as
				// 26:05:03.
				string elapsed = CONST_ELAPSED + (span.Hours > 0 ? string.Format("{0:D2}:{1:D2}:{2:D2}", span.Hours + span.Days * 24, span.Minutes, span.Seconds) : string.Format("{0:D2}:{1:D2}", span.Minutes, span.Seconds));
				x = DrawString(elapsed, grfx, font, (buildingProcs > 0) ? blueBrush : buildDoneBrush, x, y, x0);
			}

			public void OnDrawRemainingTime(StatusBarDrawItemEventArgs e)
			{
				Graphics grfx = e.Graphics;
				int x0 = e.Bounds.Left;
				int x = x0;
				int y = e.Bounds.Top + 2;
				Font font = e.Font;

                string elapsed;
				// Once all work has ended after generation started, the remaining-time view is
				// blank.
				if (buildingProcs == 0 && buildingGenStarted)
				{
                    elapsed = string.Empty;
				}
				else
				{
					if (sufficientStatistics)
					{ //show remaining time
						// The prediction is the idle gaps plus the recorded spec and generation
						// times. Concurrent example: spec 10 min, generation delay 4 min and
						// generation 8 min give an overlap of min(6, 8) = 6 min, of which 0.775
						// (4.65 min) is subtracted.
						TimeSpan predictedSpan = extraSpanTime + totalBuildTimeSpec;

						DateTime nowT = DateTime.Now;
						TimeSpan nowSpan = nowT.Subtract(buildStart);

						if (buildingProcs > 1)
						{ //Concurrent build
							predictedSpan += totalBuildTimeGen;

							TimeSpan sharetimes = totalBuildTimeSpec.Subtract(buildGenStartDelay);
							if (sharetimes.CompareTo(totalBuildTimeGen) > 0)
							{//This is why we dont ask to span>0
								sharetimes = totalBuildTimeGen;
							}
							TimeSpan shared = new TimeSpan((long)(sharetimes.Ticks * CONCURRENT_SHARED_RATIO));

							predictedSpan -= shared;
						}
						else 
						{
							predictedSpan += totalBuildTimeGen;
							//except already done in concurrencies
							predictedSpan -= concurrentBuildTime;
						}


						TimeSpan span;
						// The remaining time is the predicted total minus the time since the build
						// started, clamped at zero.
						if (predictedSpan.CompareTo(nowSpan) > 0)
						{
							span = predictedSpan.Subtract(nowSpan);
						}
						else
						{
							span = new TimeSpan();
						}

						if (span.CompareTo(MaxSpanTime) > 0)
						{
                            elapsed = CONST_CALCULATING;
						}
						else
						{
							// The asterisk marks that some objects still have only estimated
							// times.
							elapsed = (totalUnknownObjects == 0 ? "Estimated: " : "Estimated*: ") + (span.Hours > 0 ? string.Format("{0:D2}:{1:D2}:{2:D2}", span.Hours + span.Days * 24, span.Minutes, span.Seconds) : string.Format("{0:D2}:{1:D2}", span.Minutes, span.Seconds));
						}
					}
					else
					{
                        elapsed = CONST_CALCULATING; 
						DateTime now = DateTime.Now;
						// Adds 0 to 3 dots from the current second, so the timer's redraws animate
						// the text.
						switch (now.Second % 4)
						{
							case 1:
								elapsed += ".";
								break;
							case 2:
								elapsed += "..";
								break;
							case 3:
								elapsed += "...";
								break;
						}
					}
				}

				x = DrawString(elapsed, grfx, font, (buildingProcs > 0) ? blueBrush : buildDoneBrush, x, y, x0);
			}

			/// <summary>
			/// Returns the right edge of the drawn text, for the next call to start from. It widens
			/// the panel to fit the text plus 5 pixels, but never shrinks it.
			/// </summary>
			private int DrawString(string s, Graphics g, Font font, Brush brush, int x, int y, int x0)
			{
				int right = x + (int)g.MeasureString(s, font).Width;
				if ((right - x0) > Width)
				{
					Width = (right - x0) + 5;
				}
				g.DrawString(s, font, brush, x, y);
				return right;
			}

			#endregion
		}
	}
}
