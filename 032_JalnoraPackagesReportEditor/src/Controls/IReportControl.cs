/*
 * Declares the contracts that designer controls and bands implement, so editor services can reach
 * each control's layout component, numeric id and visibility, and tell bands about height changes
 * and removed controls.
 */
using System.Drawing.Design;
using DevExpress.XtraReports.UI;

using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Services;

namespace Jalnora.Packages.ReportEditor.Controls
{
    /// <summary>
    /// Implemented by bands that can keep a control which is not shown.
    /// </summary>
    public interface IAllowInvisibleBand
    {
        void AddInvisible(IReportControl control);
    }

    public interface IReportBandControl : IReportControl
    {
        void OnHeightChanged();
        void OnControlRemoved(IReportControl control);
    }

    public interface IReportControl
    {
        CaldaTro.Common.Parts.Layout.IReportComponent ReportComponent { get; }
		int Id { get; set; }
		bool Visible { get; set; }
		void OnControlRenamed();
        bool OnControlAdding(IGxDocument document);
    }
}
