/*
 * Runs a page-based reverse engineering wizard, either as a standalone program through Main or
 * hosted as a tool window through the IToolWindow members. Main reads command-line switches into
 * static fields, may write the executable path to the registry, then shows a splash screen and
 * runs the form. The constructor sizes the form, registers it as the runtime listener and adds
 * three fixed pages. When a page finishes, the base wizard raises StepFinished, and the matching
 * handler loads or creates metadata, analyzes and converts it, or writes and consolidates an XPZ
 * file. Each handler clears the shared anyError flag before its work and checks it afterwards,
 * because HandleError sets it during that work; plugin pages are inserted before and after
 * analysis.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.IO;
using System.Threading;

using System.Globalization;

using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Wizard;
using Jalnora.ReverseEngineering.Controls;
using Jalnora.ReverseEngineering.Config;
using Jalnora.ReverseEngineering.Config.Logger;
using Jalnora.ReverseEngineering.Config.Util;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Plugins;
using Jalnora.Packages.ReverseEngineering.Resources;

using Microsoft.Win32;
using Jalnora.Architecture.Common.Objects;


namespace Jalnora.ReverseEngineering
{
    /// <summary>
    /// The COM Guid attribute carries the same value as GUID, which Id reports as the tool window
    /// identifier and Main uses when closing the tool window.
    /// </summary>
    [System.Runtime.InteropServices.Guid("78C0A9AE-621C-42fe-A2A9-C6CB6CCBD9B2")]
	public class DVGWizard : Wizard.Wizard, IRuntimeListener, IToolWindow
	{
        public static Guid GUID = new Guid("78C0A9AE-621C-42fe-A2A9-C6CB6CCBD9B2");
        /// <summary>
        /// Default caption comes from the resource messages; ToolName can replace it.
        /// </summary>
        private string toolName = MessagesGx.ReverseEngineeringToolWindow;

        /// <summary>
        /// FULL_SIZE is 65 pixels taller than DEFAULT_SIZE; the constructor picks one from
        /// fullLayout.
        /// </summary>
        private static Size DEFAULT_SIZE = new Size(750, 590);
        private static Size FULL_SIZE = new Size(750, 655);

        /// <summary>
        /// Set from the first page's data; true means saved metadata is loaded instead of being
        /// created from connInfo.
        /// </summary>
        private bool usingMetadata;
        /// <summary>
        /// Shared between the step handlers and HandleError: cleared when a step starts, set by
        /// HandleError, then read after the step's calls to decide whether to cancel.
        /// </summary>
        private bool anyError;
        
        /// <summary>
        /// Passed to FirstPage when the pages are built; Step2Finished hands it to CreateMetadata
        /// and then reads its MetadataPath.
        /// </summary>
        private ConnectionInfo connInfo;
        
        /// <summary>
        /// After metadata loads, its Connection is given to the plugins.
        /// </summary>
        private MetadataCreator mdataCreator;
        
		/// <summary>
		/// Evaluated once, when the type is initialized: only the value "full" (in any case) under
		/// section "app", key "WizardLayout" selects the taller layout.
		/// </summary>
		public static bool fullLayout = StringUtil.EqualsIgnoreCase(Config.Config.Get("app", "WizardLayout"), "full");
        /// <summary>
        /// Set just before Application.Run so that ApplicationExit cleans up temp files only for a
        /// run that actually showed the wizard.
        /// </summary>
        private static bool appInitialized = false;

        private Bitmap m_Bitmap;

		//////////////////////Command Line Parms////////////////////
        private static bool onlyRegister = false;
        /// <summary>
        /// True only when the switch is exactly /registerall; selects LocalMachine instead of
        /// CurrentUser in RegisterProduct.
        /// </summary>
        private static bool registerAllUsers = false;
        private static bool silentReg = false;
        /// <summary>
        /// Empty means the thread's UI culture is left unchanged.
        /// </summary>
        private static string cultureParm = "";

        /// <summary>
        /// Filled from /kbpath: and then overwritten by the constructor's kbPath argument.
        /// </summary>
        private static string gxKBPath		= "";
        /// <summary>
        /// Holds the last argument that matched no switch.
        /// </summary>
        private static string mdataParmPath = "";
        /// <summary>
        /// Once set by any argument naming an existing file, it stays true for the rest of the
        /// parse.
        /// </summary>
        private static bool validMDataFile = false;

        /// <summary>
        /// Arguments are compared by prefix after lowercasing, so /registerall is caught by the
        /// REGISTER branch, and any argument beginning with /s counts as SILENT.
        /// </summary>
        private const string REGISTER			= "/register";
		private const string REGISTER_ALL		= "/registerall";
        private const string SILENT				= "/s";
		private const string KBPATH				= "/kbpath:";
        private const string CULTURE            = "/c";
		////////////////////////////////////////////////////////////
		
		public Bitmap Bitmap
		{
			// Converted lazily and cached; returns null while Icon is null, and an Icon set after
			// the first call is not reconverted.
			get
			{
				if (m_Bitmap == null && Icon != null)
				{
					m_Bitmap = Icon.ToBitmap();
				}
				return m_Bitmap;
			}
		}

        /// <summary>
        /// kbPath must not be null, because it is trimmed below; a non-blank value triggers the
        /// deletion of leftover XPZ files.
        /// </summary>
        public DVGWizard(string kbPath, string mdataPath)
            : base(DVGSystemClass.AppName + " - " + DVGSystemClass.AppVersion)
        {
            if (fullLayout)
            {
                Size = FULL_SIZE;
            }
            else
            {
                Size = DEFAULT_SIZE;
            }

            if (Log.IsDebugEnabled)
				Log.Debug("Start DVGWizard.");

            // The icon is read from this type's embedded resources; DECKARDT uses a separate icon
            // and loses the minimize button.
            ResourceManager resources = new ResourceManager(typeof(DVGWizard));
            if (DVGSystemClass.Product != DVGSystemClass.Products.DECKARDT)
            {
                Icon = ((Icon)(resources.GetObject("$this.Icon")));
            }
            else
            {
                Icon = ((Icon)(resources.GetObject("$this.DKIcon")));
                MinimizeBox = false;
            }

            // Cleanup at process exit is gated by appInitialized.
            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);

            // Registration routes progress, report and error callbacks (the IRuntimeListener
            // members below) to this form.
            DVGSystemClass.Instance.AddRuntimeListener(this);

            this.Layout += new LayoutEventHandler(DVGWizard_Layout);
            this.StartPosition = FormStartPosition.CenterScreen;
            // The working directory is set to the executable's folder, so relative paths resolve
            // there.
            System.IO.Directory.SetCurrentDirectory(Application.StartupPath);

            usingMetadata = false;
            anyError = false;

            gxKBPath = kbPath;
            mdataParmPath = mdataPath;

            // Only a supplied KB path causes the fixed XPZ names to be deleted before a new run.
            if (!gxKBPath.Trim().Equals(""))
            {
                DeleteTemporariesXPZs();
            }

            // Both must exist before CreateWizardControls, because FirstPage receives connInfo.
            connInfo = new ConnectionInfo();
            mdataCreator = new MetadataCreator();
            CreateWizardControls();

            MessageWidth = 350;

            Config.Config.AppLoaded = true;

            if (Log.IsDebugEnabled)
				Log.Debug("End DVGWizard.");
        }

		/// <summary>
		/// Windows Forms and COM interop require the UI thread to be single-threaded apartment.
		/// </summary>
		[STAThread]
        public static void Main(string[] args)
		{
			try
			{
				if (Log.IsDebugEnabled)
					Log.Debug("Start Main args.");

				// Parsing runs first because the culture, registration and metadata checks below
				// read the static fields it sets.
				ParseCommandLineArgs(args);
                if (cultureParm.Length > 0)
                {
                    // An unknown culture name throws here, and the outer catch shows it in the
                    // error dialog.
                    CultureInfo culture = new CultureInfo(cultureParm);
                    if (culture != null)
                    {
                        Thread.CurrentThread.CurrentUICulture = culture;
                    }
                }
                // The argument is silent unless the run is register-only without /s. For example,
                // no arguments registers quietly on every launch, /register shows the result box,
                // and /register /s stays quiet.
                if (DVGSystemClass.Product == DVGSystemClass.Products.DVGENEXUS)
				{
					if (Log.IsDebugEnabled)
						Log.Debug("RegisterProduct");
					RegisterProduct(silentReg || !onlyRegister);
				}
				
                if (!onlyRegister)
				{
                    
                    // Equivalent to: no metadata argument, or an argument that named an existing
                    // file; any other argument only produces the not-found error.
                    if (mdataParmPath.Equals("") || (validMDataFile && !mdataParmPath.Equals("")))
                    {

                        if (DVGSystemClass.Product == DVGSystemClass.Products.DVGENEXUS)
                        {
                            if (Log.IsDebugEnabled)
                                Log.Debug("ShowSplashScreen");
                            // The splash is closed later by the Layout handler or by the catch
                            // block.
                            SplashScreen.ShowSplashScreen();
                            SplashScreen.SetStatus(Messages.msgldasmbs);
                        }

                        appInitialized = true;

                        if (Log.IsDebugEnabled)
                            Log.Debug("Run DVGWizard");

                        // Blocks until the form closes; ApplicationExit then runs the cleanup.
                        Application.Run(new DVGWizard(gxKBPath, mdataParmPath));
                    }
                    else
                    {
                        MessageBox.Show(Messages.errmdnotf, Messages.uiError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
				}
				else
				{
                    // A register-only run shows no wizard and closes the tool window registered
                    // under GUID.
                    UIServices.ToolWindows.CloseToolWindow(GUID);
				}
				if (Log.IsDebugEnabled)
					Log.Debug("End Main args.");
			}
			catch(Exception ex)
			{
				// The splash is closed first so it cannot cover the error dialog.
				SplashScreen.CloseForm();
                using (ShowException frmEx = new ShowException("Unexpected error",ex))
                {
                    frmEx.ShowDialog();
                }
			}
		}

		/// <summary>
		/// Switch values keep their original case because they are sliced from arg rather than
		/// argLw. For example, given "a.xml missing.xml" where only a.xml exists, mdataParmPath
		/// ends as "missing.xml" with validMDataFile true.
		/// </summary>
		private static void ParseCommandLineArgs(string[] args)
		{
            for (int i = 0; i < args.Length; i++)
            {
                string arg = args[i].Trim();
                string argLw = arg.ToLower();
                if (!argLw.StartsWith(KBPATH) && !argLw.StartsWith(REGISTER) && !argLw.StartsWith(SILENT) && !argLw.StartsWith(REGISTER_ALL) && !argLw.StartsWith(CULTURE))
                {
                    mdataParmPath = arg;
                    if (File.Exists(mdataParmPath))
                    {
                        validMDataFile = true;
                    }
                }
				else if (argLw.StartsWith(REGISTER))
                {
                    registerAllUsers = argLw.Equals(REGISTER_ALL);
                    onlyRegister = true;
                }
                else if (argLw.StartsWith(SILENT))
                {
                    silentReg = true;
                }
                else if (argLw.StartsWith(KBPATH) )
                {
                    // Takes the text after "/kbpath:" and drops a trailing double quote.
                    gxKBPath = arg.Substring(KBPATH.Length).Trim();
                    if (gxKBPath.EndsWith("\""))
                    {
                        gxKBPath = gxKBPath.Substring(0, gxKBPath.Length - 1);
                    }
                }
                else if (argLw.StartsWith(CULTURE))
                {
                    // Accepts both "/c:es-ES" and "/ces-ES"; after the "/c" prefix is removed, a
                    // leading colon is stripped, so both give "es-ES".
                    cultureParm = arg.Substring(CULTURE.Length).Trim();
                    if (cultureParm.StartsWith(":"))
                    {
                        cultureParm = cultureParm.Substring(1);
                    }
                }
            }
		}

        /// <summary>
        /// Writes the executable path as AppPath under a fixed subkey; CreateSubKey opens the key
        /// if it exists. LocalMachine normally needs administrator rights, and any failure ends in
        /// the catch.
        /// </summary>
        private static void RegisterProduct(bool silent)
        {
            try
            {
                RegistryKey rKey = null;
                if (registerAllUsers)
                {
                    rKey = Registry.LocalMachine.CreateSubKey(@"Software\JalnoRa\ReverseEngineering");
                }
                else
                {
                    rKey = Registry.CurrentUser.CreateSubKey(@"Software\JalnoRa\ReverseEngineering");
                }
                rKey.SetValue("AppPath", Application.ExecutablePath);
                if (!silent)
                {
                    MessageBox.Show(Messages.msgregok, Messages.msgTitRev, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Silent mode hides both the success box and the error box; the failure is still
                // logged.
                if (!silent)
                {
                    MessageBox.Show(String.Format(Messages.errregmsg, ex.Message), Messages.uiError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (Log.IsDebugEnabled)
                    Log.Error(Messages.errreg, ex);
            }
        }
		
		//Esto es para evitar chocar con el XPZ que haya en la carpeta del GX mientras se estÈ
		//haciendo ling
        private void DeleteTemporariesXPZs()
        {
            // These are the same fixed names that Step4Finished writes to in the trial, DECKARDT
            // and DVGFEATURES cases.
            DVGSystemClass.Instance.FilesManager.DeleteFile(gxKBPath + "\\dbret.xpz");
            DVGSystemClass.Instance.FilesManager.DeleteFile(gxKBPath + "\\GXW.xpz");
            DVGSystemClass.Instance.FilesManager.DeleteFile(Application.StartupPath + "\\GXW.xpz");
        }

        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            // Resetting the flag keeps the cleanup from running a second time.
            if (appInitialized)
            {
                DVGSystemClass.Instance.FilesManager.DeleteTempFiles();
                DVGSystemClass.Instance.FilesManager.SaveRecentFile();
            }
            appInitialized = false;
        }

        /// <summary>
        /// Page order matters: UpdateSystemState indexes pages by State minus one. Step2Finished
        /// has no page of its own and runs from Step1Finished. InitializeWizard is called only
        /// after all three pages have been added.
        /// </summary>
        private void CreateWizardControls()
        {
            if (Log.IsDebugEnabled)
				Log.Debug("Start CreateWizardControls.");

            this.AddPage(new FirstPage(connInfo, mdataParmPath,gxKBPath));
            
            if (Log.IsDebugEnabled)
				Log.Debug("After FirstPage.");

            this.AddPage(new WizardThirdPage());
            if (Log.IsDebugEnabled)
				Log.Debug("After WizardThirdPage.");

            this.AddPage(new WizardFourthPage());
            if (Log.IsDebugEnabled)
				Log.Debug("After WizardFourthPage.");

            InitializeWizard();
            if (Log.IsDebugEnabled)
				Log.Debug("After InitializeWizard.");

            SplashScreen.SetStatus(Messages.msgstrtwzd, false);

            if (Log.IsDebugEnabled)
				Log.Debug("End CreateWizardControls.");
        }

        /// <summary>
        /// Closing the wizard returns it to its start state through Reset.
        /// </summary>
        protected override void WizardClosing()
        {
            Reset();
        }

        /// <summary>
        /// Runs on every layout pass, so the splash close and the Activate call repeat; DECKARDT
        /// builds no splash here.
        /// </summary>
        private void DVGWizard_Layout(object sender, LayoutEventArgs e)
        {
            if (DVGSystemClass.Product != DVGSystemClass.Products.DECKARDT)
            {
                SplashScreen.CloseForm();
                this.Activate();
            }
        }

        /// <summary>
        /// State is numbered from 1 and pages from 0, so State 1 activates page 0 (FirstPage).
        /// </summary>
        public void UpdateSystemState()
        {
            SetActivePage((int)DVGSystemClass.State - 1);
        }
        
        /// <summary>
        /// Dispatch matches exact page types, so plugin pages and subclasses fall through without a
        /// handler.
        /// </summary>
        protected override void WizardPage_StepFinished(object sender, WizardPage.StepFinishedEventArgs e)
        {
            if (sender.GetType().Equals(typeof(FirstPage)))
            {
                Step1Finished(e);
            }
            else if (sender.GetType().Equals(typeof(WizardThirdPage)))
            {
                Step3Finished(e);
            }
            else if (sender.GetType().Equals(typeof(WizardFourthPage)))
            {
                Step4Finished(e);
            }
        }

		/// <summary>
		/// EventData layout is [0] bool usingMetadata, [1] bool checkKB, [2] metadata path, [3] KB
		/// path; the casts throw if the first two are not bools.
		/// </summary>
		private void Step1Finished(WizardPage.StepFinishedEventArgs e)
        {
            anyError = false;
            usingMetadata = (bool)e.EventData[0];
            bool checkKB = (bool)e.EventData[1];

            DVGSystemClass.Instance.MetadataPath = e.EventData[2].ToString();
            DVGSystemClass.Instance.KBPath = e.EventData[3].ToString();

            if (Log.IsDebugEnabled)
                Log.Debug("Checking KB path....");

            // Reduces to: skip the KB check, or the KB path passes KBPathOK.
            if (!checkKB || (checkKB && DVGSystemClass.Instance.KBPathOK()))
            {
                if (Log.IsDebugEnabled)
                    Log.Debug("KB path -> OK");
                
                if (usingMetadata)
                {
                    try
                    {
                        if (Log.IsDebugEnabled)
                            Log.Debug("Using saved medatata: " + DVGSystemClass.Instance.MetadataPath);

                        DVGSystemClass.Instance.LoadMetadata();
                        
                        // anyError can only have been set here by HandleError during LoadMetadata.
                        if (anyError)
                        {
                            e.Canceled = true;
                        }
                        else
                        {
                            // Plugins receive the connection before their pre-analysis pages are
                            // inserted.
                            PluginsManager.Instance.SetPluginsConnection(mdataCreator.Connection);
                            BeforeAnalisisEvents();
                        }                      
                    }
                    catch (Exception ex)
                    {
                        e.Canceled = true;

                        MessageBox.Show(this, String.Format(Messages.errldmd, ex.Message),
                           Messages.uiError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // No saved metadata was chosen, so it is created from connInfo.
                    Step2Finished(e);
                }
            }
            else
            {
                // Cancelling keeps the wizard on the first page.
                e.Canceled = true;
                string msgEr = "There is no " + Core.Util.ProductData.Project + " in:\n";
                MessageBox.Show(this, msgEr + DVGSystemClass.Instance.KBPath, Messages.uiError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When CreateMetadata returns false, the step is cancelled without a message from this
        /// method; a thrown exception is shown as a load error.
        /// </summary>
        private void Step2Finished(WizardPage.StepFinishedEventArgs e)
        {
            anyError = false;
            try
            {
                if (mdataCreator.CreateMetadata(connInfo))
                {
                    DVGSystemClass.Instance.MetadataPath = connInfo.MetadataPath;

                    if (Log.IsDebugEnabled)
                        Log.Debug("Using metadata: " + DVGSystemClass.Instance.MetadataPath);

                    DVGSystemClass.Instance.LoadMetadata();
                    if (anyError)
                    {
                        e.Canceled = true;
                    }
                    else
                    {
                        PluginsManager.Instance.SetPluginsConnection(mdataCreator.Connection);
                        BeforeAnalisisEvents();
                    }
                }
                else
                {
                   e.Canceled = true;
                }
            }
            catch (Exception ex)
            {
                e.Canceled = true;

                MessageBox.Show(this, String.Format(Messages.errldmd, ex.Message),
                    Messages.uiError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		/// <summary>
		/// Conversion runs even if analysis has set anyError; the flag is checked only once both
		/// calls have returned.
		/// </summary>
		private void Step3Finished(WizardPage.StepFinishedEventArgs e)
        {
            anyError = false;

            if (Log.IsDebugEnabled)
                Log.Debug("Starting analysis...");

            DVGSystemClass.Instance.Analyze();

            if (Log.IsDebugEnabled)
                Log.Debug("Generating GeneXus Objects...");

            DVGSystemClass.Instance.ConvertMetadata();

            if (Log.IsDebugEnabled)
                Log.Debug("GeneXus Objects Created...");

            if (anyError)
            {
                e.Canceled = true;
                return;
            }

            // Post-analysis plugin pages are added only after a run without errors.
            AfterAnalisisEvents();
        }

        /// <summary>
        /// The output location is chosen by precedence. An empty choice becomes dbret_file.xpz in
        /// the KB folder when a KB is connected, otherwise in the startup folder. A connected trial
        /// KB then forces KBPath\dbret.xpz, a connected DECKARDT forces KBPath\GXW.xpz, and
        /// DVGFEATURES forces startup\GXW.xpz.
        /// </summary>
        private void Step4Finished(WizardPage.StepFinishedEventArgs e)
        {
            anyError = false;
            if (DVGSystemClass.Instance.RedoAnalysisFlag)
            {
                DVGSystemClass.Instance.ReAnalyze();
            }

            string xpzLocation = (string)e.EventData[0];

            if (xpzLocation.Trim().Equals(""))
            {
                if (!DVGSystemClass.Instance.KBConnected)
                {
                    //Se genera en dbret_file.xpz en la carpeta de la aplicacion
                    xpzLocation = Application.StartupPath + "\\dbret_file.xpz";
                }
                else
                {
                    xpzLocation = DVGSystemClass.Instance.KBPath + "\\dbret_file.xpz";
                }
            }
            
            if (DVGSystemClass.Instance.KBConnected && DVGSystemClass.Instance.KBLoader.IsTrialVersion())
            {
                xpzLocation = DVGSystemClass.Instance.KBPath + "\\dbret.xpz";
            }
            else if (DVGSystemClass.Instance.KBConnected && DVGSystemClass.Product == DVGSystemClass.Products.DECKARDT)
            {
                xpzLocation = DVGSystemClass.Instance.KBPath + "\\GXW.xpz";
            }
            else if (DVGSystemClass.Product == DVGSystemClass.Products.DVGFEATURES)
            {
                xpzLocation = Application.StartupPath + "\\GXW.xpz";
            }
            
            if (Log.IsDebugEnabled)
                Log.Debug("Generating XPZ...");

            // Consolidation runs on the same path that was just generated.
            DVGSystemClass.Instance.GenerateXPZ(xpzLocation);

            // Se invoca al consolidador de XPZs
            DVGSystemClass.Instance.ConsolidateXPZ(xpzLocation);

            // Always cancelled, so the wizard never moves past this page; a run without errors
            // resets it to the start.
            e.Canceled = true;
            if (!anyError)
            {
                Reset();
            }         
        }

        //IRuntimeListener members

        public void Start()
        {
            // Start shows the progress bar and message that Stop later hides.
            ShowHideProgressBar(true);
            ShowHideProgressMessage(true);
        }

        /// <summary>
        /// Report requests are ignored unless the fourth page is the one on screen.
        /// </summary>
        public void ObjectSelectedForReport(string objPreffix, string objName)
        {
            if (CurrentWizardPage.GetType().Equals(typeof(WizardFourthPage)))
            {
                Jalnora.ReverseEngineering.Core.GX.GXObject gxObject = DVGSystemClass.Instance.GetGXObject(objPreffix, objName);
                ((WizardFourthPage)CurrentWizardPage).ShowObjectReport(gxObject);
            }
        }

        public void AttributeSelectedForReport(string attName)
        {
            if (CurrentWizardPage.GetType().Equals(typeof(WizardFourthPage)))
            {
                ((WizardFourthPage)CurrentWizardPage).ShowAttributeReport(attName);
            }
        }

        /// <summary>
        /// Each object advances the bar by one; SetObjectsQuantity sets the maximum.
        /// </summary>
        public void UpdateObject(string message)
        {
            SetProgressMessage(message);
            ProgressStepCompleted(1);
        }
        
        /// <summary>
        /// The step handler that made the failing call checks anyError after the call returns and
        /// cancels the step.
        /// </summary>
        public void HandleError(string errorMessage, Exception innerException)
        {
            Stop();
            anyError = true;          
            MessageBox.Show(this, errorMessage + "\n" + innerException.Message, Messages.uiError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void HandleError(string errorMessage)
        {
            Stop();
            anyError = true;
         
            // Shown with no owner window, unlike the overload above.
            MessageBox.Show(null, errorMessage, Messages.uiError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        
        public void SetProcessName(string processName)
        {
            this.Cursor = Cursors.Arrow;
            SetProgressMessage(processName);
        }

        /// <summary>
        /// For work with no measurable progress: only the message is shown, and the wait cursor
        /// stays until SetProcessName or Stop restores the arrow.
        /// </summary>
        public void SetProcessNoProgress(string processName)
        {
            SetProgressMessage(processName);
            ShowHideProgressBar(false);
            ShowHideProgressMessage(true);
            this.Cursor = Cursors.WaitCursor;
        }

        public void SetObjectsQuantity(int objsQty)
        {
            SetBarMaximum(objsQty);
        }

        public void Stop()
        {
            ShowHideProgressBar(false);
            ShowHideProgressMessage(false);
            this.Cursor = Cursors.Arrow;
        }

		///////////////////////////////////////////////////////////////////////////////////
		//NO BORRAR ESTE METODO, pues el designer tiene problemas 
		//si el metodo InitializeComponent se crea mediante un #REGION	
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVGWizard));
			this.SuspendLayout();
			// 
			// ContainerPanel
			// 
			resources.ApplyResources(this.ContainerPanel, "ContainerPanel");
            resources.ApplyResources(this, "$this");
			this.Name = "DVGWizard";
			this.ResumeLayout(false);

		}
        //////////////////////////////////////////////////////////////////



        public void UpdateAfterReAnalysis()
        {
            // Refreshes whichever page is current, so it shows the re-analysis results.
            CurrentWizardPage.Reload();
        }

        /// <summary>
        /// Plugin pages are added at CurrentStep, CurrentStep+1 and so on, in collection order, so
        /// they keep their relative order.
        /// </summary>
        private void BeforeAnalisisEvents()
        {
            WizardPageCollection pCol = PluginsManager.Instance.CallPluginsBeforeAnalisis();

            int currentStep = this.CurrentStep;
            foreach(WizardPage phase in pCol)
            {
                this.AddPage(phase, currentStep++);
            }
        }

        /// <summary>
        /// Uses the same insertion scheme as BeforeAnalisisEvents, at the step current after
        /// analysis.
        /// </summary>
        private void AfterAnalisisEvents()
        {
            WizardPageCollection pCol = PluginsManager.Instance.CallPluginsAfterAnalisis();

            int currentStep = this.CurrentStep;
            foreach (WizardPage phase in pCol)
            {
                this.AddPage(phase, currentStep++);
            }
        }

        /// <summary>
        /// Clears the analysis state and rebuilds the wizard from its first page.
        /// </summary>
        private void ResetWizardState()
        {
            DVGSystemClass.Instance.ResetSituation();
            this.InitializeWizard();
        }

        #region IToolWindow Members
        public Guid Id
        {
            get { return GUID; }
        }

        /// <summary>
        /// The host embeds the content panel rather than the form, so the pages appear without the
        /// form's frame.
        /// </summary>
        public System.Windows.Forms.Control Control
        {
            get { return this.ContainerPanel; }
        }

        public string ToolName
        {
            get
            {
                return toolName;
            }
            set
            {
                toolName = value;
            }
        }

        public System.Windows.Forms.Shortcut Shortcut
        {
            get { return System.Windows.Forms.Shortcut.None; }
        }

        /// <summary>
        /// Called from WizardClosing and after an XPZ is generated without errors.
        /// </summary>
        public void Reset()
        {
       
            ResetWizardState();
            // Only the IDE's reverse engineering package sets the interop class, and only the IDE
            // shows the wizard as a tool window; the wizard run on its own has no IDE services.
            if (Jalnora.ReverseEngineering.Core.GX.Rocha.GXKnowledgeBaseLoaderRocha.Instance.InteropClass != null)
                UIServices.ToolWindows.CloseToolWindow(Id);
        }

        /// <summary>
        /// The tool window is not offered in the View menu.
        /// </summary>
        public bool ShowInViewMenu
        {
            get { return false; }
        }

        /// <summary>
        /// The explicit interface member returns the form's own icon.
        /// </summary>
        Icon IToolWindow.Icon
        {
            get { return base.Icon; }
        }

        #endregion
    }
}
