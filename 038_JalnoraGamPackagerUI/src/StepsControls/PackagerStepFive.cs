/*
 * Runs the packaging step of the wizard and shows its output as it arrives. The static constructor
 * attaches three static handlers to ManagerUI.Manager events once for the type. Those handlers
 * reach the screen through the static _This, which each new instance overwrites. The first Paint
 * disables the parent and starts a BackgroundWorker that calls BeginPackage off the UI thread.
 * Output lines are marshalled back with Invoke, completion reveals the log link, and
 * RunWorkerCompleted re-enables the parent and reports any error.
 */
using Jalnora.Gam.Helpers;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Jalnora.Gam.Packager.UI.Resources;
using Jalnora.Common.Controls.Basic;
using System.Diagnostics;

namespace Jalnora.Gam.Packager.UI.StepsControls
{
    public partial class PackagerStepFive : UserControl, IStepControl
    {
        /// <summary>
        /// The most recently constructed instance; the static handlers act on it and do nothing
        /// while it is still null.
        /// </summary>
        private static PackagerStepFive _This;
        private BackgroundWorker _ExportWorker;
        /// <summary>
        /// Makes Paint start the export only on the first repaint, not on every later one.
        /// </summary>
        bool _WorkerLaunched = false;

        /// <summary>
        /// A static constructor runs once per type, so each handler is subscribed a single time
        /// however many instances are created.
        /// </summary>
        static PackagerStepFive()
        {
            ManagerUI.Manager.PackageCompleted += new PackageCompletedEventHandler(UIManager_PackageCompleted);
            ManagerUI.Manager.StandardOutput += new OutputHandler(UIManager_StandardOutput);
            ManagerUI.Manager.ErrorOutput += new OutputHandler(UIManager_ErrorOutput);
        }

        public PackagerStepFive()
        {
            InitializeComponent();
            InitializeMyComponents();
        }

        private static void UIManager_StandardOutput(object sender, DataEventArgs data)
        {
            if (_This != null)
            {
                try
                {
                    // Invoke runs the update on the thread that owns the list and waits for it;
                    // selecting the last item keeps the newest line in view.
                    _This.LstBoxOutput.Invoke(new System.Action(() =>
                    {
                        _This.LstBoxOutput.Items.Add(data.Data);
                        _This.LstBoxOutput.SetSelected(_This.LstBoxOutput.Items.Count - 1, true);
                    }));

                    Logger.LoggerInstance.Log(string.Format("[{0}] {1}", Logger.INFO_MESSAGE, data.Data));
                }
                catch (Exception ex)
                {
                    // An exception thrown inside Invoke comes back to this thread, where it is
                    // logged instead of being thrown back into the code raising the event.
                    Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Packager.UI.StepsControls.PackageStepFive.UIManager_StandardOutput(object, DataEventArgs)", string.Format("Excepcion capturada al intentar actualizar la UI. Msg: {0}. StackTrace: {1}", ex.Message, ex.StackTrace));
                }
            }
        }

        private static void UIManager_PackageCompleted(object sender, PackageCompletedEventArgs e)
        {
            if (_This != null)
            {
                try
                {
                    _This.LstBoxOutput.Invoke(new System.Action(() =>
                    {
                        // With an empty list the index is -1, so SetSelected throws; the catch
                        // below then logs it, and the link stays hidden.
                        _This.LstBoxOutput.SetSelected(_This.LstBoxOutput.Items.Count - 1, true);
                        _This.LnkLabelShowLog.Visible = true;
                    }));
                }
                catch (Exception ex)
                {
                    Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Packager.UI.StepsControls.PackageStepFive.UIManager_PackageCompleted(object, DataEventArgs)", string.Format("Excepcion capturada al intentar actualizar la UI. Msg: {0}. StackTrace: {1}", ex.Message, ex.StackTrace));
                }
            }
        }

        private static void UIManager_ErrorOutput(object sender, DataEventArgs data)
        {
            if (_This != null)
            {
                try
                {
                    _This.LstBoxOutput.Invoke(new System.Action(() =>
                    {
                        // Error lines are upper-cased only in the list; the log receives the
                        // original text tagged as a warning.
                        _This.LstBoxOutput.Items.Add(data.Data.ToUpper());
                        _This.LstBoxOutput.SetSelected(_This.LstBoxOutput.Items.Count - 1, true);
                    }));

                    Logger.LoggerInstance.Log(string.Format("[{0}] {1}", Logger.WARNING_MESSAGE, data.Data));
                }
                catch (Exception ex)
                {
                    Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Packager.UI.StepsControls.PackageStepFive.UIManager_ErrorOutput(object, DataEventArgs)", string.Format("Excepcion capturada al intentar actualizar la UI, la data recibida fue: {0}. Msg: {1}. StackTrace: {2}.", data == null ? "null" : data.Data, ex.Message, ex.StackTrace));
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread, so the UI keeps repainting while BeginPackage blocks; anything
        /// it throws arrives in RunWorkerCompleted as e.Error.
        /// </summary>
        private void ExportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(100);
            ManagerUI.Manager.BeginPackage();
        }

        private void ExportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The parent is re-enabled before the error check, so the wizard becomes usable
                // again whether packaging succeeded or failed.
                this.Invoke(new System.Action(() =>
                {
                    this.Parent.Enabled = true;
                }));

                if (e.Error != null)
                {
                    // Failures are both logged and shown to the user in an error box.
                    Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Packager.UI.StepsControls.PackageStepFive.ExportWorker_RunWorkerCompleted(object, RunWorkerCompletedEventArgs)", string.Format("Excepcion capturada durante el empaquetado. Msg: {0}. StackTrace: {1}.", e.Error.Message, e.Error.StackTrace));
                    StandardMessageBox.Error(e.Error);
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Packager.UI.StepsControls.PackageStepFive.ExportWorker_RunWorkerCompleted(object, RunWorkerCompletedEventArgs)", string.Format("Excepcion capturada al intentar actualizar la UI. Msg: {0}. StackTrace: {1}.", ex.Message, ex.StackTrace));
            }
        }

        private void PackagerStepFive_Paint(object sender, PaintEventArgs e)
        {
            if (_WorkerLaunched == false)
            {
                _WorkerLaunched = true;
                // Disabling the parent locks the rest of the wizard until RunWorkerCompleted turns
                // it back on.
                this.Parent.Enabled = false;
                _ExportWorker.RunWorkerAsync();
            }
        }

        #region publics

        public string Title
        {
            get { return Strings.STEP_FIVE_TITLE; }
        }

        public string Description
        {
            get { return Strings.STEP_FIVE_DESC; }
        }


        public string NextAction
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// This is the last step, so it offers no next, back or cancel action.
        /// </summary>
        public bool HasNext
        {
            get { return false; }
        }


        public bool HasPrev
        {
            get { return false; }
        }

        public bool AllowCancel
        {
            get { return false; }
        }

        public int Step
        {
            get;
            set;
        }

        public UserControl StepUI
        {
            get { return this; }
        }

        /// <summary>
        /// Nothing on this step feeds back into the configuration.
        /// </summary>
        public void UpdateGlobalConfiguration()
        {

        }

        #endregion

        private void InitializeMyComponents()
        {
            // Each new instance replaces the previous one as the target of the static event
            // handlers.
            _This = this;
            // Stays hidden until PackageCompleted shows it.
            LnkLabelShowLog.Visible = false;
            LnkLabelShowLog.Text = Strings.SHOW_PROGRAM_LOG;
            label1.Text = Strings.EXPORTING_CONF;

            _ExportWorker = new BackgroundWorker();
            _ExportWorker.DoWork += new DoWorkEventHandler(ExportWorker_DoWork);
            _ExportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ExportWorker_RunWorkerCompleted);
        }

        private void LnkLabelShowLog_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the debug log file through the shell; any failure appears in an error box
                // instead of escaping the click handler.
                Process.Start(Logger.DebuggerLogFilePath);
            }
            catch (Exception ex)
            {
                StandardMessageBox.Error(ex);
            }
        }
    }
}
