/*
 * Provides a DevExpress page-footer band for the report designer, whose report-component view is a
 * ReportBandAdapter created on first use. The band's Id is stored on that adapter. UpdateFrom
 * copies band settings from a PageFooter model, takes its id and keeps the model in Tag. Layout
 * save serializes through the adapter, and load rebinds from a deserialized PageFooter.
 */
using System.IO;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Handles;
using Jalnora.Architecture.UI.Framework.Objects;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.UI.Resources;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Types;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Architecture.Common.Objects;
using DevExpress.XtraReports.UI;

namespace Jalnora.Packages.ReportEditor.Controls
{
	public class GxPageFooter : PageFooterBand, IReportControl
	{
		#region Member Static Variables
		#endregion

		#region Member Variables
		#endregion

		#region Constructor(s)

    /// <summary>
    /// Created lazily by Adapter, so it exists once ReportComponent or Id is first used.
    /// </summary>
    private ReportBandAdapter adapter;

    protected ReportBandAdapter Adapter
    {
      get
      {
        if (adapter == null)
          adapter = new ReportBandAdapter(this, RuntimeControlType.PageHeader);
        return adapter;
      }
    }
    
    public GxPageFooter()
		{
		}
		#endregion

		#region IReportControl implementation
		public IReportComponent ReportComponent
		{
      get { return Adapter; }
		}

    /// <summary>
    /// Reading or writing Id creates the adapter when it does not exist yet.
    /// </summary>
    public int Id { get { return Adapter.Id; } set { Adapter.Id = value; } }

    /// <summary>
    /// Renaming needs no synchronization for this band.
    /// </summary>
    public void OnControlRenamed()
		{
		}

		public bool OnControlAdding(IGxDocument document)
		{
			return true;
		}

		bool IReportControl.Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}
		#endregion

	  /// <summary>
	  /// The model is kept in Tag, while ReportComponent still returns the adapter and not this
	  /// PageFooter.
	  /// </summary>
	  internal void UpdateFrom(PageFooter pageFooter)
	  {
			ReportControlHelper.UpdateFromReportBand(this, pageFooter);
      Id = (pageFooter as ReportComponent).Id;
	    this.Tag = pageFooter;
	  }

    protected override void SaveLayoutInternal(Stream stream)
    {
      KBObject kbObject = this.ReportComponent.KBObject;
      using (LayoutStreamingContext streamingContext =
          new LayoutStreamingContext(kbObject))
      {
        CaldaTro.Common.Parts.Layout.ReportLayoutConverter.SerializeToStream(this.ReportComponent, stream, streamingContext);
      }
    }

    /// <summary>
    /// A stream that does not yield a PageFooter leaves the band unchanged.
    /// </summary>
    protected override void LoadLayoutInternal(Stream stream)
    {
      KBObject kbObject = this.ReportComponent.KBObject;
      using (LayoutStreamingContext streamingContext =
        new LayoutStreamingContext(kbObject))
      {
        PageFooter serializableElement =
            CaldaTro.Common.Parts.Layout.ReportLayoutConverter.DeserializeFromStream(stream,
                streamingContext) as PageFooter;
        if (serializableElement != null)
        {
          this.UpdateFrom(serializableElement);
        }
      }
    }
  }
}
