/*
 * Runs the packager wizard and the connection-file dialog, and performs the package export in the
 * background. A single lazily created instance keeps the wizard position in _CurrentStep, which
 * indexes _StepControlsOrder. NextStep and PrevStep move that index, check or skip some steps, and
 * build a fresh control for the step they land on. Initialize must succeed before either window
 * opens. BeginPackage builds PackageParameters from GlobalConfiguration.Config and the KB info and
 * calls PackageServices on a BackgroundWorker. It relays that service's output as
 * StandardOutput/ErrorOutput and raises PackageCompleted when the work ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Controls.Basic;
using Jalnora.Gam.Common;
using Jalnora.Gam.Helpers;
using Jalnora.Gam.Packager.BL.Services;
using Jalnora.Gam.Packager.UI.Resources;
using Jalnora.Gam.Packager.UI.StepsControls;

namespace Jalnora.Gam.Packager.UI
{
    public class ManagerUI
    {
        /// <summary>
        /// Wizard steps by zero-based index, 0 to 6; a control's visible Step number is its index
        /// plus one. Index 3 (PackagerChoosePlatforms) is jumped over by both NextStep and
        /// PrevStep. Inserting or reordering entries shifts the hard-coded indices checked in
        /// NextStep and PrevStep.
        /// </summary>
        private static Type[] _StepControlsOrder = new Type[]
		{
			typeof(PackagerStepCero),
			typeof(PackagerStepOne),
			typeof(PackagerStepTwo),
            typeof(PackagerChoosePlatforms),
            typeof(PackagerStepThree),
			typeof(PackagerStepFour),
			typeof(PackagerStepFive),
        };

        #region Events

        /// <summary>
        /// Raised from PackageWorker_RunWorkerCompleted once per finished export, whether it failed
        /// or succeeded, but only when a handler is attached.
        /// </summary>
        public event PackageCompletedEventHandler PackageCompleted;
        /// <summary>
        /// Relays PackageServices standard output lines received while GenerateGamPackage runs.
        /// </summary>
        public event OutputHandler StandardOutput;
        public event OutputHandler ErrorOutput;

        #endregion

        #region Enums

        /// <summary>
        /// Selects which text and buttons ShowPopup uses; any other value makes ShowPopup return
        /// DialogResult.Ignore without showing anything.
        /// </summary>
        public enum PopupMessages
        {
            UnavailableGamPlatform,
            UnavailableGamPlatformWantInstall
        }

        #endregion

        #region Class Variables

        /// <summary>
        /// Backing field for Manager; created on the first read of that property and then reused.
        /// </summary>
        private static ManagerUI _Manager = null;

        /// <summary>
        /// Runs PackageWorker_DoWork; BeginPackage starts it only when it is not already busy.
        /// </summary>
        private BackgroundWorker _PackageWorker;
        /// <summary>
        /// Wired to sleep briefly and then call Initialize from its completion handler.
        /// </summary>
        private BackgroundWorker _InitializeWorker;

        /// <summary>
        /// Holds the dialog opened by ShowPackageWindow; the using block disposes it when the
        /// dialog closes, and the field keeps pointing at that disposed window.
        /// </summary>
        private MainWindow _MainWindow;
        #endregion

        /// <summary>
        /// The constructor is private, so this property is the only way to get an instance, and
        /// every caller shares the same wizard position and workers.
        /// </summary>
        public static ManagerUI Manager
        {
            get
            {
                if (_Manager != null)
                    return _Manager;

                return _Manager = new ManagerUI();
            }
        }

        /// <summary>
        /// Muestra la ventana del packager.
        /// </summary>
        public void ShowPackageWindow()
        {

            if (Initialize()) // Si la metadata disponible cumple con los requisitos...
            {
                _CurrentStep = -1; // Solo por si la ventana principal estaba cerrada pero no liberada...

                // ShowDialog blocks until the wizard closes. The configuration reset after it runs
                // only when Initialize succeeded.
                using (_MainWindow = new MainWindow())
                {
                    _MainWindow.ShowDialog(UIServices.Environment.MainWindow);
                }
                //Si genero un paquete, limpio los cambios para que en una proxima instancia no queden guardados los datos.
                GlobalConfiguration.Config.Initialize();
            }
        }
        /// <summary>
        /// Muestra la ventana para generar el archivo de conexiones
        /// </summary>
        public void ShowGenerateConnectionFileWindow()
        {

            if (Initialize()) // Si la metadata disponible cumple con los requisitos...
            {
                // Opens only when Initialize returns true, so the GAM platform and KB metadata
                // checks run here too.
                using (ChoseConnections choseConnections = new ChoseConnections())
                {
                    choseConnections.ShowDialog(UIServices.Environment.MainWindow);
                }
            }
        }
        /// <summary>
        /// Displays a popup based on parameters
        /// </summary>
        /// <param name="popupMessage">The message to be shown</param>
        /// <returns>Dialog result</returns>
        public DialogResult ShowPopup(PopupMessages popupMessage)
        {
            string cap = String.Empty;
            string msg = String.Empty;

            MessageBoxButtons popupButtons;
            MessageBoxIcon popupIcon;

            // Stays true for the two known members and becomes false only in the default branch,
            // which means no box is shown.
            bool specialPopup = true;

            switch (popupMessage)
            {
                case PopupMessages.UnavailableGamPlatform:
                    cap = Strings.GAM_DETAIL_NAME;
                    // Places the download URL in the message template's {0} slot.
                    msg = String.Format(Strings.POPUP_MSG_GAM_NO_INST, Strings.GAM_DOWNLOAD_URL);
                    if (String.IsNullOrEmpty(msg))
                        msg = Strings.POPUP_MSG_GAM_NO_INST;
                    popupButtons = MessageBoxButtons.OK;
                    popupIcon = MessageBoxIcon.Information;
                    break;

                case PopupMessages.UnavailableGamPlatformWantInstall:
                    cap = Strings.GAM_DETAIL_NAME;
                    msg = Strings.POPUP_MSG_GAM_NO_INST_WANT_INST;
                    popupButtons = MessageBoxButtons.YesNo;
                    popupIcon = MessageBoxIcon.Information;
                    break;
                default:
                    popupButtons = MessageBoxButtons.OK;
                    popupIcon = MessageBoxIcon.Information;
                    specialPopup = false;
                    break;
            }

            if (specialPopup)
            {
                if (String.IsNullOrEmpty(cap))
                    cap = Strings.GAM_DETAIL_NAME;

                // Returns the user's choice: OK for the information popup, Yes or No for the
                // install question.
                return StandardMessageBox.Show(msg, cap, popupButtons, popupIcon);
            }

            return DialogResult.Ignore;
        }

        internal bool EventHandlersAttached { get; set; }

        /// <summary>
        /// Current zero-based index into _StepControlsOrder; -1 means no step has been shown yet.
        /// </summary>
        internal int CurrentStep
        {
            get
            {
                return _CurrentStep;
            }
        }

        private int _CurrentStep = -1;

        /// <summary>
        /// Advances the wizard and returns a new control for the resulting step, or null when
        /// already on the last index. Each check below may move the index forward or back before
        /// the control is built. From index 1 with a Full export, for example, the index goes 2,
        /// then 3, then 4, and PackagerStepThree is returned with Step 5.
        /// </summary>
        internal IStepControl NextStep()
        {
            IStepControl stepControl = null;

            // With seven entries the last index is 6, so calling this on step 6 changes nothing
            // and returns null.
            if (_CurrentStep < _StepControlsOrder.Length - 1)
            {
                _CurrentStep++;

                // Entering PackagerStepOne requires the GAM admin name and password stored in the
                // configuration to validate. On failure the errors are shown and the index returns
                // to 0, so a new PackagerStepCero control is returned.
                if (_CurrentStep == 1)
                {
                    ExternalProcResult retVal = null;
                    retVal = KBServices.Instance.ValidateAdministratorCredentials(GlobalConfiguration.Config.GamAdminName,
                                                                        GlobalConfiguration.Config.GamAdminPass);
                    if (retVal.Result != ExternalProcResult.OperationResult.Success)
                    {
                        string msg = string.Empty;
                        string messaje = Strings.GRAL_ERROR_CAPTION;
                        // Each error is appended as "message (GAMcode)" with no separator; a
                        // message "Invalid user" with code 12 gives "Invalid user (GAM12)".
                        retVal.Errors.ForEach(e => msg += string.Format("{0} (GAM{1})", e.Message, e.Code));
                        if (String.IsNullOrEmpty(msg))
                            msg = Strings.UNKNOWN_ERROR;

                        if (String.IsNullOrEmpty(messaje))
                            messaje = Strings.GAM_DETAIL_NAME;

                        StandardMessageBox.Show(msg, messaje, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        _CurrentStep--; // Retrocedo un paso.
                    }
                }
                // The repository applications are loaded only while AppsEstablished is false. Each
                // application is added to the configuration with true as AddApp's last argument.
                if (_CurrentStep == 2 && !GlobalConfiguration.Config.AppsEstablished)
                {
                    ExternalProcResult retVal = null;
                    var apps = KBServices.Instance.LoadRepositoryApplications(GlobalConfiguration.Config.GamAdminName,
                                                                        GlobalConfiguration.Config.GamAdminPass,
                                                                        KBServices.Instance.GetKBInfo().RepositoryID,
                                                                        out retVal);

                    if (retVal.Result == ExternalProcResult.OperationResult.Success)
                    {
                        foreach (Jalnora.Gam.Common.Application app in apps)
                        {
                            GlobalConfiguration.Config.AddApp(app.Guid, app.Name, app.Version, app.Description, true);
                        }
                    }
                    else
                    {
                        // On a load failure the errors are shown but the index stays at 2, so the
                        // wizard still moves on.
                        string msg = string.Empty;
                        string messaje = Strings.GRAL_ERROR_CAPTION;
                        // Here each error ends with a newline, giving one error per line in the
                        // message box.
                        retVal.Errors.ForEach(e => msg += String.Format("{0} (GAM{1})\n", e.Message, e.Code));
                        if (String.IsNullOrEmpty(msg))
                            msg = Strings.UNKNOWN_ERROR;

                        if (String.IsNullOrEmpty(messaje))
                            messaje = Strings.GAM_DETAIL_NAME;

                        StandardMessageBox.Show(msg, messaje, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }

                // Segun el tipo de exportacion, omito el paso 2.
                if (_CurrentStep == 2 && GlobalConfiguration.Config.ExportType == GlobalConfiguration.ExportTypes.Full)
                {
                    // A Full export does not show index 2; the index moves to 3, and the next
                    // check moves it on to 4.
                    _CurrentStep++;
                }

                // El paso de eleccion de plataformas no se muestra.
                if (_CurrentStep == 3)
                {
                    // Index 3 is reached only after the increment or the Full-export skip, and it
                    // always becomes 4.
                    _CurrentStep++;
                }

                // Si llega hasta aqui...
                {
                    // Si el nombre del paquete esta vacio, aviso y retrocedo un paso.
                    if (_CurrentStep == 5 && String.IsNullOrEmpty(Path.GetFileName(GlobalConfiguration.Config.ExportFilePath)))
                    {
                        // Path.GetFileName returns an empty string when ExportFilePath is null,
                        // empty or ends in a directory separator. In those cases the user is
                        // warned and the wizard stays on index 4 (PackagerStepThree).
                        string msg = Strings.ERROR_PACKAGE_FILE_NAME_EMPTY_MSG;
                        string cap = Strings.GAM_DETAIL_NAME;

                        if (String.IsNullOrEmpty(msg))
                            msg = Strings.ERROR_PACKAGE_FILE_NAME_EMPTY_MSG;

                        if (String.IsNullOrEmpty(cap))
                            cap = Strings.GAM_DETAIL_NAME;

                        StandardMessageBox.Warning(msg, cap);
                        _CurrentStep--;
                    }

                    // Controls are created by reflection, so each listed type needs a public
                    // parameterless constructor. Without one, GetConstructor returns null and
                    // Invoke throws.
                    Type stepControlType = _StepControlsOrder[_CurrentStep];
                    ConstructorInfo constructorInfo = stepControlType.GetConstructor(new Type[] { });
                    stepControl = ((IStepControl)(constructorInfo.Invoke(new object[] { })));
                    // Step is one-based, so index 4 is shown as step 5.
                    stepControl.Step = _CurrentStep + 1;
                }

            }

            return stepControl;
        }

        /// <summary>
        /// Moves the wizard back one step and returns a fresh control for it, or null when already
        /// at index 0 or before the first step (-1). Only index 3 is skipped: from index 4 the
        /// wizard goes to index 2, even when NextStep skipped index 2 for a Full export.
        /// </summary>
        internal IStepControl PrevStep()
        {
            IStepControl stepControl = null;

            if (_CurrentStep > 0)
            {
                _CurrentStep--;

                if (_CurrentStep == 3)
                {
                    _CurrentStep--;
                }

                Type stepControlType = _StepControlsOrder[_CurrentStep];
                ConstructorInfo constructorInfo = stepControlType.GetConstructor(new Type[] { });
                stepControl = ((IStepControl)(constructorInfo.Invoke(new object[] { })));
                stepControl.Step = _CurrentStep + 1;
            }

            return stepControl;
        }

        internal void BeginPackage()
        {
            // A second call while an export is running is ignored, not queued.
            if (!_PackageWorker.IsBusy)
            {
                _PackageWorker.RunWorkerAsync();
            }
        }

        internal void CancelPackage()
        {
        }

        /// <summary>
        /// Returns true only when GAM is available for the current platform and the KB information
        /// refreshes successfully. Every failure path shows at most one message box and returns
        /// false.
        /// </summary>
        internal bool Initialize()
        {
            bool retVal = false;
            bool serviceValid;

            // When the platform check fails and serviceValid comes back true, the method returns
            // false without showing any message.
            if (!KBServices.Instance.IsGamAvailableForCurrentPlatform(out serviceValid))
            {
                // Si existe el error, y se trata de error de plataforma informo el problema y eventualmente la ubicacion del instalador
                if (!serviceValid)
                {
                    // The plain notice has only an OK button. The Yes-or-No question is used only
                    // when an installer is available, so only that case can start the
                    // installation.
                    ManagerUI.PopupMessages popUpMessage = ManagerUI.PopupMessages.UnavailableGamPlatform;

                    // Si el asistente de instalacion (asumo es un error de plataforma a esta altura), esta disponible proceso a preguntar al usuario si quiere instalarlo.
                    if (KBServices.Instance.IsGamSetupAvailable())
                    {
                        popUpMessage = ManagerUI.PopupMessages.UnavailableGamPlatformWantInstall;
                    }

                    if (ShowPopup(popUpMessage) == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            // Even when the installation starts, Initialize still returns false,
                            // so the calling window does not open.
                            KBServices.Instance.StartGamInstallation();
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from starting the installer are shown to the user instead
                            // of being thrown to the caller.
                            StandardMessageBox.Error(ex);
                        }
                    }
                }
            }
            else
            {
                // Si es correcto el modelo especificado, continuo...
                KBServices.UtilityProcResult result = KBServices.Instance.UpdateKbInfo();
                // KB info must refresh successfully here before any wizard step reads it through
                // GetKBInfo.
                if (result == KBServices.UtilityProcResult.Success)
                    retVal = true;
                else
                {
                    string msg = Strings.POPUP_MSG_GAM_METADATA_NOT_FOUND;
                    string cap = Strings.GAM_DETAIL_NAME;

                    if (String.IsNullOrEmpty(msg))
                        msg = Strings.POPUP_MSG_GAM_METADATA_NOT_FOUND;

                    if (String.IsNullOrEmpty(cap))
                        cap = Strings.GAM_DETAIL_NAME;

                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBoxIcon icon = MessageBoxIcon.Information;
                    StandardMessageBox.Show(msg, cap, buttons, icon);

                }
            }

            return retVal;
        }

        internal KBInfo GetKbInfo()
        {
            return KBServices.Instance.GetKBInfo();
        }

        /// <summary>
        /// Never throws. Any exception is logged with its stack trace and turned into an output
        /// whose Status.Code is -1, carrying one error with code 101 and the exception message.
        /// </summary>
        internal WWConnectionFileOutput GetRepositoriesConnections(string adminUser, string adminPass)
        {
            try
            {
                return KBServices.Instance.GetRepositoriesConnections(adminUser, adminPass);
            }
            catch (Exception e)
            {
                Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Packager.UI.ManagerUI.GetRepositoriesConnections()",
                    String.Format("Excepcion caputada al listar las conexiones deisponibles para los distintos repositorios. Msg: {0}. StackTrace: {1}", e.Message, e.StackTrace));
                WWConnectionFileOutput output = new WWConnectionFileOutput()
                {
                    Status = new WWConnectionFileOutput.ResponseStatus()
                    {
                        Code = -1
                    }
                };
                output.Status.Errors.Add(new WWConnectionFileOutput.ResponseStatus.Error()
                {
                    Code = 101,
                    Message = "Exception caught obtaining list of repositories connections: " + e.Message
                });
                return output;

            }

        }

        /// <summary>
        /// Never throws. On an exception it returns Status.Code -1 with no error entries and does
        /// not log, unlike GetRepositoriesConnections.
        /// </summary>
        internal WWConnectionFileOutput GenerateConnectionFile(string adminUser, string adminPass, List<Jalnora.Gam.Common.WWConnectionFileInput.Filter> filters)
        {
            try
            {
                return KBServices.Instance.UpdateConnectionGamFile(adminUser, adminPass, filters);
            }
            catch (Exception)
            {
                return new WWConnectionFileOutput()
                {
                    Status = new WWConnectionFileOutput.ResponseStatus()
                    {
                        Code = -1
                    }
                };
            }
        }

        /// <summary>
        /// Only wires handlers here; no worker is started until BeginPackage runs or a caller
        /// starts the initialize worker.
        /// </summary>
        private ManagerUI()
        {
            _CurrentStep = -1;


            _PackageWorker = new BackgroundWorker();
            _PackageWorker.DoWork += new DoWorkEventHandler(PackageWorker_DoWork);
            _PackageWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(PackageWorker_RunWorkerCompleted);

            _InitializeWorker = new BackgroundWorker();
            _InitializeWorker.DoWork += new DoWorkEventHandler(InitializeWorker_DoWork);
            _InitializeWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(InitializeWorker_RunWorkerCompleted);
        }

        void InitializeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread; the short pause only delays the completion handler,
            // which does the actual work.
            System.Threading.Thread.Sleep(50);
        }

        void InitializeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises this on the thread that started the worker when it has a
            // Windows Forms context, so the popups from Initialize show on the UI thread.
            Initialize();
        }

        /// <summary>
        /// Runs on a thread-pool thread, so everything here reads the configuration and KB info as
        /// they stand when the export begins. pTime is taken before the parameters are built, so
        /// the reported duration covers parameter building as well as generation.
        /// </summary>
        void PackageWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DateTime pTime = DateTime.Now;

            PackageParameters packageParameters = new PackageParameters();
            KBInfo kbInfo = KBServices.Instance.GetKBInfo();
            packageParameters.DBConnections = kbInfo.DBConnections;
            packageParameters.GamVersion = kbInfo.GamVersion;
            packageParameters.KBEnvironmentDbmsVersion = kbInfo.DbmsVersion;
            packageParameters.KBEnvironmentDbms = DbmsTypes.GetByCode(kbInfo.Dbms);
            packageParameters.KBEnvironmentLanguage = kbInfo.Language;
            packageParameters.OverwriteConfig = false;
            packageParameters.WorkingDir = kbInfo.ModelBinDir;
            packageParameters.AdminUserName = GlobalConfiguration.Config.GamAdminName;
            packageParameters.AdminUserPass = GlobalConfiguration.Config.GamAdminPass;
            packageParameters.ExportedUserName = kbInfo.GamAdminName;
            // Only applications marked SelectedToExport are packaged. Each one adds its Guid to
            // AppsIds and a matching Application entry to ExportedApplications.
            foreach (GlobalConfiguration.App app in GlobalConfiguration.Config.Applications)
            {
                if (app.SelectedToExport)
                {
                    packageParameters.AppsIds.Add(app.Guid);
                    packageParameters.ExportedApplications.Add(new Jalnora.Gam.Common.Application()
                        {
                            Description = app.Description,
                            Guid = app.Guid,
                            Name = app.Name,
                            Version = app.Version
                        });
                }
            }

            packageParameters.ExportFilePath = GlobalConfiguration.Config.ExportFilePath;
            packageParameters.ExportRepositoryConf = GlobalConfiguration.Config.ExportRepository;
            packageParameters.ExportAllRoles = GlobalConfiguration.Config.ExportRoles;
            packageParameters.ExportSecurityPolicies = GlobalConfiguration.Config.ExportSecurityPolicies;
            packageParameters.ExportUsers = GlobalConfiguration.Config.ExportUsers;
            packageParameters.RepositoryId = kbInfo.RepositoryID;

            // The target DBMS list is built from scratch from the checked platforms; with none
            // checked it stays empty.
            packageParameters.ToExportDbms.Clear();
            foreach (GlobalConfiguration.Platform pla in GlobalConfiguration.Config.Platforms)
            {
                if (pla.IsChecked)
                {
                    packageParameters.ToExportDbms.Add(pla.Dbms);
                }
            }

            // The handlers stay attached only for this call. Removing them with new delegate
            // instances works because delegates to the same method on the same object compare
            // equal.
            PackageServices.Service.ErrorOutput += new OutputHandler(PackageService_ErrorOutput);
            PackageServices.Service.StandardOutput += new OutputHandler(PackageService_StandardOutput);

            PackageServices.Service.GenerateGamPackage(packageParameters, false);

            PackageServices.Service.ErrorOutput -= new OutputHandler(PackageService_ErrorOutput);
            PackageServices.Service.StandardOutput -= new OutputHandler(PackageService_StandardOutput);

            // The completion handler reads this array by position: index 0 is the start time and
            // index 1 is the parameters.
            e.Result = new object[] { pTime, packageParameters };
        }

        /// <summary>
        /// Forwards each standard output line from PackageServices to this class's StandardOutput
        /// subscribers.
        /// </summary>
        void PackageService_StandardOutput(object sender, DataEventArgs data)
        {
            FireStandardOutput(data.Data);
        }

        void PackageService_ErrorOutput(object sender, DataEventArgs data)
        {
            FireErrorOutput(data.Data);
        }

        /// <summary>
        /// Runs on the thread that started the worker. If DoWork threw, reading e.Result raises the
        /// stored exception, so a failed export is reported without reading it. Otherwise no
        /// outcome of GenerateGamPackage is checked.
        /// </summary>
        void PackageWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // With no subscriber, the outcome is dropped, including any exception from DoWork.
            if (PackageCompleted != null)
            {
                if (e.Error != null)
                {
                    // The failure case reports the configured export path and a zero duration,
                    // because the start time lives only in the missing result.
                    PackageCompleted(this, new PackageCompletedEventArgs()
                        {
                            Canceled = false,
                            FinishMessage = e.Error.Message,
                            OutputFilePath = GlobalConfiguration.Config.ExportFilePath,
                            Success = false,
                            TimeDuration = TimeSpan.Zero,
                        });
                    return;
                }
                DateTime pTime = (DateTime)((object[])(e.Result))[0];
                PackageParameters resultPackageParameters = (PackageParameters)((object[])(e.Result))[1];
                PackageCompleted(this, new PackageCompletedEventArgs()
                    {
                        Canceled = false,
                        FinishMessage = "Export fisinhed",
                        OutputFilePath = resultPackageParameters.ExportFilePath,
                        Success = true,
                        TimeDuration = DateTime.Now - pTime,
                    });
            }
        }

        private void FireStandardOutput(string output)
        {
            // The null check skips raising the event when nothing is subscribed.
            if (StandardOutput != null)
                StandardOutput(this, new DataEventArgs(output));
        }

        private void FireErrorOutput(string output)
        {
            if (ErrorOutput != null)
                ErrorOutput(this, new DataEventArgs(output));
        }

        /// <summary>
        /// Builds a partial parameter set from the KB info (connections, DBMS, language and model
        /// bin directory) without credentials or applications. It then asks PackageServices which
        /// DBMS types it finds from the working directory and returns them in a new list.
        /// </summary>
        internal List<DbmsTypes> GetAvailableDbms()
        {
            PackageParameters packageParameters = new PackageParameters();
            KBInfo kbInfo = KBServices.Instance.GetKBInfo();
            packageParameters.DBConnections = kbInfo.DBConnections;
            packageParameters.KBEnvironmentDbmsVersion = kbInfo.DbmsVersion;
            packageParameters.KBEnvironmentDbms = DbmsTypes.GetByCode(kbInfo.Dbms);
            packageParameters.KBEnvironmentLanguage = kbInfo.Language;
            packageParameters.OverwriteConfig = false;
            packageParameters.WorkingDir = kbInfo.ModelBinDir;
            List<DbmsTypes> finalAvailablesDbms = new List<DbmsTypes>(PackageServices.Service.GetAvailablesDbmsFromDir(packageParameters, false));
            return finalAvailablesDbms;
        }
    }
}
