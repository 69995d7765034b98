/*
 * Synchronizes an XRLabel with a ReportLabel. Passing true to the base makes the initial text and
 * RPT_TEXT updates use the component's TranslatedText. RPT_WORDWRAP is also handled here: WordWrap
 * is copied onto the label and the change service is notified.
 */
using DevExpress.XtraReports.UI;
using CaldaTro.Common.Parts.Layout;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.ReportEditor.Controls
{
	class LabelPropertySynchronizer : PropertySynchronizer
	{
		private readonly XRLabel m_LabelControl;
		private readonly ReportLabel m_LabelComponent;

		public LabelPropertySynchronizer(XRLabel labelControl, ReportLabel labelComponent)
			: base(labelControl, labelComponent, true)
		{
			m_LabelControl = labelControl;
			m_LabelComponent = labelComponent;
		}

		override protected void OnComponentPropertyChanged(object sender, PropertyValueChangedArgs e)
		{
			base.OnComponentPropertyChanged(sender, e);

			if (IsComponentEventPaused(e.Name))
				return;

			switch (e.Name)
			{
				case "RPT_WORDWRAP":
					m_LabelControl.WordWrap = m_LabelComponent.WordWrap;
					FireControlChanged();
					break;
				default:
					break;
			}
		}

	}
}
