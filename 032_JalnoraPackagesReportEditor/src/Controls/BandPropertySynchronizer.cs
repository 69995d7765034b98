/*
 * Keeps a report Band and its ReportBand component in step beyond what the base class does. Band
 * height edits flow to the component, and reordering the band's child controls rebuilds the
 * component's child list. OnBandSiteChanged only subscribes once ChangeService is non-null, which
 * needs the band to have a site.
 */
using System;
using DevExpress.XtraReports.UI;
using CaldaTro.Common.Parts.Layout;
using System.ComponentModel.Design;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.ReportEditor.Controls
{
	class BandPropertySynchronizer : PropertySynchronizer
	{
		private readonly Band m_BandControl;
		private readonly ReportBand m_BandComponent;

		public BandPropertySynchronizer(Band bandControl, ReportBand bandComponent)
			: base(bandControl, bandComponent)
		{
			m_BandControl = bandControl;
			m_BandComponent = bandComponent;
		}

		public void OnBandSiteChanged()
		{
			if (ChangeService != null)
				ChangeService.ComponentChanged += OnControlChanged;
		}

		void OnControlChanged(object sender, ComponentChangedEventArgs e)
		{
			XRControl control = e.Component as XRControl;
			if (control != null)
			{
				if (control.Parent == m_BandControl && e.Member != null && e.Member.Name == "Index")
				{
					m_BandComponent.ClearChildren();

					XRControlCollection controls = m_BandControl.Controls;
					// The loop runs from last to first, so the component's children are added in
					// reverse of the control collection order. Controls without IReportControl, or
					// whose component is not a ReportElement, are left out.
					for (int i = controls.Count - 1; i >= 0; i--)
					{
						XRControl c = controls[i];

						IReportControl rc = c as IReportControl;
						if (rc != null)
						{
							ReportElement rl = rc.ReportComponent as ReportElement;
							if (rl != null)
								m_BandComponent.AddChild(rl);
						}
					}
				}
			}
		}

		public void OnBandHeightChanged()
		{
			if (IsControlEventPaused(ControlEvents.Size))
				return;

			// The comparison is made in component units, so a control height that converts to the
			// current component height is not written back.
			if (ControlToComponentHeight(m_BandControl.Height) != m_BandComponent.Height)
			{
				RunWithPausedComponentEvent("RPT_HEIGHT", delegate()
				{
					m_BandComponent.Height = ControlToComponentHeight(m_BandControl.Height);
				});
			}
		}
	}
}
