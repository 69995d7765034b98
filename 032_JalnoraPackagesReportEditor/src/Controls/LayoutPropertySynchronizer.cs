/*
 * Keeps a ReportDocument and its ReportLayout model consistent in both directions for page width
 * and right margin, and announces a control change for some other layout properties. Model changes
 * arrive through PropertyValueChanged and OnHasDependant. Control changes arrive through the
 * designer's IComponentChangeService, which is subscribed only once the designer has loaded. Every
 * write in one direction runs under a pause marker that the handler for the other direction
 * checks, so a change does not bounce back and forth.
 */
using System;
using System.Linq;
using System.Drawing.Printing;
using System.ComponentModel.Design;

using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.UI.Framework.Services;

using CaldaTro.Common.Parts.Layout;


namespace Jalnora.Packages.ReportEditor.Controls
{
	internal class LayoutPropertySynchronizer
	{
		private readonly ReportDocument m_Control;
		private readonly ReportLayout m_Component;
		private IComponentChangeService m_ChangeService;

		/// <summary>
		/// Keys for pausing control-side handling; each matches one case in OnControlChanged.
		/// </summary>
		protected enum ControlEvents
		{
			RightMargin,
			PageWidth,
		}

		private readonly PauseResumeMarkers<ControlEvents> m_ControlEventMarkers = new PauseResumeMarkers<ControlEvents>();
		private readonly PauseResumeMarkers<string> m_ComponentEventMarkers = new PauseResumeMarkers<string>();

		public LayoutPropertySynchronizer(ReportDocument control, ReportLayout component)
		{
			this.m_Control = control;
			this.m_Component = component;
			InitialSyncrhronize();
			AttachToComponentEvents();
			AttachToControlEvents();
		}

		protected void RunWithPausedControlEvent(ControlEvents name, Action action)
		{
			m_ControlEventMarkers.RunPaused(name, action);
		}

		protected void ResetControlEvent(ControlEvents name)
		{
			m_ControlEventMarkers.Reset(name);
		}

		protected bool IsControlEventPaused(ControlEvents name)
		{
			return this.m_ControlEventMarkers.IsPaused(name);
		}

		protected void RunWithPausedComponentEvent(string name, Action action)
		{
			m_ComponentEventMarkers.RunPaused(name, action);
		}

		protected void ResetComponentEvent(string name)
		{
			this.m_ComponentEventMarkers.Reset(name);
		}

		protected bool IsComponentEventPaused(string name)
		{
			return this.m_ComponentEventMarkers.IsPaused(name);
		}

		#region Handle control events

		private void AttachToControlEvents()
		{
			// The change service comes from the control's site, so subscribing waits until the
			// designer has loaded.
			m_Control.DesignerLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(OnDesignerLoaded);
		}

		private void OnDesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
		{
			if (ChangeService != null)
				ChangeService.ComponentChanged += new ComponentChangedEventHandler(OnControlChanged);
		}

		private void OnControlChanged(object sender, ComponentChangedEventArgs e)
		{
			// Only member-level changes to this document are mirrored; the null-member
			// notifications that FireControlChanged raises end here too, so they do not loop back.
			if (e.Component != m_Control || e.Member == null)
				return;

			switch (e.Member.Name)
			{
				// Of all the margins, only the right margin is copied to the model.
				case "Margins":
					if (!IsControlEventPaused(ControlEvents.RightMargin))
						RunWithPausedComponentEvent("RPT_RIGHT_MARGIN", delegate() { m_Component.RightMargin = m_Control.Margins.Right; });
					break;
				case "PageWidth":
					if (!IsControlEventPaused(ControlEvents.PageWidth))
						RunWithPausedComponentEvent("RPT_PAPER_WIDTH", delegate() { m_Component.PaperWidth = m_Control.PageWidth; });
					break;
			}
		}
		#endregion

		#region Handle Report component events

		private void AttachToComponentEvents()
		{
			m_Component.PropertyValueChanged += new PropertyValueChangedHandler(OnComponentPropertyChanged);
			m_Component.OnHasDependant += new Jalnora.Common.Controls.Properties.PropertyHasDependant(OnComponentHasDependant);
		}

		/// <summary>
		/// Each dependent property is replayed through the normal handler with null old and new
		/// values, which the switch does not read.
		/// </summary>
		void OnComponentHasDependant(object sender, PropertyValueChangedArgs e)
		{
			foreach (string name in e.PropertiesAffected)
				OnComponentPropertyChanged(sender, new PropertyValueChangedArgs(sender, name, null, null));
		}

		protected virtual void OnComponentPropertyChanged(object sender, PropertyValueChangedArgs e)
		{
			if (IsComponentEventPaused(e.Name))
				return;

			switch (e.Name)
			{
				case "RPT_PAPER_WIDTH":
					// PaperKind becomes Custom first because the model's width need not match a
					// standard paper size. The PageWidth control event is paused so
					// OnControlChanged does not copy the width back.
					RunWithPausedControlEvent(ControlEvents.PageWidth, delegate()
					{
						m_Control.PaperKind = PaperKind.Custom;
						m_Control.PageWidth = m_Component.PaperWidth;
						FireControlChanged();
					});
					break;
				// No control property maps to the paper height; the designer is only told the
				// document changed.
				case "RPT_PAPER_HEIGHT":
					FireControlChanged();
					break;
				case "RPT_RIGHT_MARGIN":
					RunWithPausedControlEvent(ControlEvents.RightMargin, delegate()
					{
						m_Control.Margins.Right = m_Component.RightMargin;
						FireControlChanged();
					});
					break;
				case "RPT_TEXT_MODE":
					FireControlChanged();
					break;
				// A change to the layout's default font resets every matching component whose own
				// font is still at its default; RPT_ATT_FONT affects ReportAttribute controls and
				// RPT_TXT_FONT affects ReportLabel controls.
				case "RPT_ATT_FONT":
					FixComponentsDefaultFont<ReportAttribute>();
					FireControlChanged();
					break;
				case "RPT_TXT_FONT":
					FixComponentsDefaultFont<ReportLabel>();
					FireControlChanged();
					break;

			}
		}
		#endregion

		/// <summary>
		/// Cached once found; while the control has no site this returns null, and it is retried on
		/// each access.
		/// </summary>
		private IComponentChangeService ChangeService
		{
			get
			{
				if (m_ChangeService == null && m_Control.Site != null)
					m_ChangeService = m_Control.Site.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
				return m_ChangeService;
			}
		}

		protected void FireControlChanged()
		{
			if (ChangeService != null)
				ChangeService.OnComponentChanged(m_Control, null, null, null);
		}

		private void InitialSyncrhronize()
		{
		}

		/// <summary>
		/// Walks every band and only the controls of type TRepComp in it; RPT_FONT is reset only
		/// where IsPropertyDefault reports it as default.
		/// </summary>
		private void FixComponentsDefaultFont<TRepComp>() where TRepComp : PropertiesObject, IReportComponent
		{
			foreach (IReportBand band in m_Component.ReportBands)
			{
				foreach (TRepComp textComp in band.Controls.OfType<TRepComp>())
				{
					if (textComp.IsPropertyDefault("RPT_FONT"))
						textComp.ResetProperty("RPT_FONT");
				}
			}
		}
	}
}
