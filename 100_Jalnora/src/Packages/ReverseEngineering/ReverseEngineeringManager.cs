/*
 * Keeps one lazily created manager that opens and focuses a single DVGWizard tool window.
 * ShowToolWindow first gives the Rocha knowledge-base loader an interop object if it has none. On
 * the first call it builds the wizard from the current KB location and registers it as an MDI tool
 * window; later calls reuse it.
 */
using System;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.ReverseEngineering;
using Jalnora.ReverseEngineering.Core.GX.Rocha;

namespace Jalnora.Packages.ReverseEngineering
{
    public class ReverseEngineeringManager
    {
        private static ReverseEngineeringManager instance;
        private DVGWizard toolWindow;

        private ReverseEngineeringManager()
        {
            toolWindow = null;
        }

        public static ReverseEngineeringManager Instance
        {
            get
            {
                // Created on first access and kept afterwards.
                if (instance == null)
                {
                    instance = new ReverseEngineeringManager();
                }

                return instance;
            }
        }

        public void ShowToolWindow()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // An interop object that is already set is kept.
            if (Jalnora.ReverseEngineering.Core.GX.Rocha.GXKnowledgeBaseLoaderRocha.Instance.InteropClass == null)
            {
                Jalnora.ReverseEngineering.Core.GX.Rocha.GXKnowledgeBaseLoaderRocha.Instance.InteropClass = new GXKnowledgeBaseInterop();
            }

            if (toolWindow == null)
            {
                // The KB location is read only here, so later calls keep the wizard built for the
                // first KB.
                toolWindow = new DVGWizard(UIServices.KB.CurrentKB.Location, String.Empty);
                UIServices.ToolWindows.AddMdiToolWindow(toolWindow);
            }

            // Brings the tool window forward by its GUID, then gives keyboard focus to its
            // control.
            UIServices.ToolWindows.FocusToolWindow(DVGWizard.GUID);
            this.toolWindow.Control.Focus();
            
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
    }
}
