/*
 * Replaces the print manager's page setup with a standard page setup dialog in metric units. The
 * dialog edits clones of the current page and printer settings, and they are copied back only when
 * the user confirms.
 */
using System;
using System.Windows.Forms;
using Nevron.Diagram;
using Nevron.Diagram.Extensions;
using System.Drawing.Printing;

namespace Jalnora.Packages.Diagram
{
    public class DiagramPrintManager : NPrintManager
    {
        #region Constructor
        public DiagramPrintManager(NDrawingDocument document)
            : base(document)
        {
        }
        #endregion

        #region Overrides
        public override bool ShowPageSetup()
        {
            // Fails with an exception before any dialog opens when no usable printer is
            // configured.
            if (!this.PrinterSettings.IsValid)
            {
                throw new Exception("Printer settings are not valid. Check whether printer is installed");
            }

            using (PageSetupDialog dlg = new PageSetupDialog())
            {
                dlg.EnableMetric = true;
                // setup the dialog with the settings from the current PrintManager
                dlg.PageSettings = (PageSettings)this.PageSettings.Clone();
                dlg.PrinterSettings = (PrinterSettings)this.PrinterSettings.Clone();

                // show it and check the result
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    // Cancelling leaves the manager's settings untouched, because the dialog only
                    // held clones.
                    return false;
                }

                // copy back the settings from the dialog
                this.PageSettings = (PageSettings)dlg.PageSettings.Clone();
                this.PrinterSettings = (PrinterSettings)dlg.PrinterSettings.Clone();
            }
            return true;
        }
        #endregion
    }
}
