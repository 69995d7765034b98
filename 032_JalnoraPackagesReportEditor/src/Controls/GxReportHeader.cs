/*
 * Wraps a DevExpress report header band so that the layout model sees it through a lazily created
 * ReportBandAdapter. The adapter is exposed as ReportComponent and carries the Id.
 * SaveLayoutInternal hands the adapter to ReportLayoutConverter. LoadLayoutInternal expects a
 * ReportHeader back and feeds it to UpdateFrom. A LayoutStreamingContext tied to the component's
 * KBObject brackets each conversion.
 */
using System.IO;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Packages.ReportEditor.Controls;
using Jalnora.Packages.ReportEditor;
using Jalnora.Architecture.Common.Portable.Events;
using CaldaTro.Common.Types;
namespace Jalnora.Packages.ReportEditor.Controls
{
	public class GxReportHeader : DevExpress.XtraReports.UI.ReportHeaderBand, IReportControl 
	{
		private ReportBandAdapter adapter;
		protected ReportBandAdapter Adapter
		{
			get
			{
				// The adapter is created once, on the first read, and then reused by Id,
				// ReportComponent and the layout streaming methods.
				if (adapter == null)
				{
					adapter = new ReportBandAdapter(this, RuntimeControlType.DetailBand);
				}
				return adapter;
			}
		}

		public CaldaTro.Common.Parts.Layout.IReportComponent ReportComponent
		{
			get { return this.Adapter; }
		}

		public int Id
		{
			get { return this.Adapter.Id; }
			set { this.Adapter.Id = value; }
		}

		public void OnControlRenamed()
		{
		}

		public bool OnControlAdding(IGxDocument document)
		{
			return true;
		}

		internal void UpdateFrom(CaldaTro.Common.Parts.Layout.ReportHeader reportHeader)
		{
			// Band properties are applied through the shared helper. After that the header's Id
			// and the header model itself are recorded on this band.
			ReportControlHelper.UpdateFromReportBand(this, reportHeader);
			this.Id = reportHeader.Id;
			this.Tag = reportHeader;
		}

		protected override void SaveLayoutInternal(Stream stream)
		{
			using (CaldaTro.Common.Parts.Layout.LayoutStreamingContext context = new CaldaTro.Common.Parts.Layout.LayoutStreamingContext(this.ReportComponent.KBObject))
			{
				CaldaTro.Common.Parts.Layout.ReportLayoutConverter.SerializeToStream(this.ReportComponent, stream, context);
			}
		}

		protected override void LoadLayoutInternal(Stream stream)
		{			
			using (CaldaTro.Common.Parts.Layout.LayoutStreamingContext context = new CaldaTro.Common.Parts.Layout.LayoutStreamingContext(this.ReportComponent.KBObject))
			{
				CaldaTro.Common.Parts.Layout.ReportHeader reportHeader = CaldaTro.Common.Parts.Layout.ReportLayoutConverter.DeserializeFromStream(stream, context) as CaldaTro.Common.Parts.Layout.ReportHeader;
				// A failed cast gives null, and in that case nothing is applied to the header
				// band.
				if (reportHeader != null)
					this.UpdateFrom(reportHeader);
			}
		}

	#region IReportControl
	bool IReportControl.Visible
	{
		get { return base.Visible; }
		set { base.Visible = value; }
	}
	#endregion
	}
}
