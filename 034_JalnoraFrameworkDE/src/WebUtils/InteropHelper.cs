/*
 * Runs browser commands on an HtmlDocument. Copy and select-all go through
 * HtmlDocument.ExecCommand by name. The other values are sent as numeric command IDs to the DOM
 * document's IOleCommandTarget.
 */
using System;
using Jalnora.FrameworkDE.WebUtils.BrowserCustomization;
using System.Windows.Forms;
using Jalnora.Common.Exceptions;

namespace Jalnora.FrameworkDE.WebUtils
{
    public class InteropHelper
    {
        public enum MiscCommandTarget
        {
            Find = 1,
            ViewSource = 2,
            Options = 3,
            Copy = 4,
            SellectAll = 5
        }

        public static bool ExecCmd(HtmlDocument document, MiscCommandTarget cmd)
        {
            if (document == null)
                return false;
            // Copy and SellectAll return before the OLE path, so their numeric values never reach
            // Exec.
            if (cmd == MiscCommandTarget.Copy)
            {
                document.ExecCommand("Copy", false, null);
                return true;
            }
            else if (cmd == MiscCommandTarget.SellectAll)
            {
                document.ExecCommand("SelectAll", false, null);
                return true;
            }
            Object ptrObj = new Object();
            // A fixed command-group GUID; the enum's integer value is passed as the command ID
            // within it.
            Guid cmdGroup = new Guid("ED016940-BD5B-11CF-BA4E-00C04FD70816");
            try
            {
                // If the cast or Exec throws, the catch below handles it, and a null DomDocument
                // returns false.
                IOleCommandTarget ctrg = (IOleCommandTarget)document.DomDocument;
                if (ctrg != null)
                    ctrg.Exec(ref cmdGroup, (uint)cmd, 0, ref ptrObj, ref ptrObj);
                else
                    return false;
            }
            catch (Exception ex)
            {
                // A failure on Options is neither logged nor reported and still returns true. For
                // every other command, the failure is logged and false is returned.
                if (cmd != MiscCommandTarget.Options)
                {
                    ExceptionManager.LogException(ex);
                    return false;
                }
            }
            return true;
        }
    }

}
