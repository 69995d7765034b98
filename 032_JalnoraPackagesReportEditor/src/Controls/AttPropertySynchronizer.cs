/*
 * Extends the base synchronizer for a label bound to a ReportAttribute. Besides the base handling,
 * changes to GxFormat, AttID or FieldSpecifier on the component only notify the designer's change
 * service, and no value is copied onto the label.
 */
using DevExpress.XtraReports.UI;
using CaldaTro.Common.Parts.Layout;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.ReportEditor.Controls
{
	class AttPropertySynchronizer : PropertySynchronizer
	{
		XRLabel _attControl;
		ReportAttribute _attComponent;

		public AttPropertySynchronizer(XRLabel attControl, ReportAttribute attComponent)
			: base(attControl, attComponent)
		{
			this._attControl = attControl;
			this._attComponent = attComponent;
		}

		override protected void OnComponentPropertyChanged(object sender, PropertyValueChangedArgs e)
		{
			base.OnComponentPropertyChanged(sender, e);

			if (IsComponentEventPaused(e.Name))
				return;

			switch (e.Name)
			{
				case "GxFormat":
				case "AttID":
				case "FieldSpecifier":
					FireControlChanged();
					break;
				default:
					break;
			}
		}

	}
}
