/*
 * Holds the single shared state of a reverse-engineering run and drives it from start to end.
 * Database metadata is loaded into DBObjects, the caller fills SelectedObjects, and Analyze
 * optionally opens a knowledge base through the loader and then hands the selection to a
 * ConflictAnalyzer that fills the shared actions collection. ConvertMetadata then executes those
 * actions, and ConsolidateXPZ or GenerateXPZ write the result. Progress and errors reach the UI
 * only through the registered IRuntimeListener objects. ResetAnalisis and ResetSituation undo an
 * analysis, so the same instance can be analysed again.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using Jalnora.ReverseEngineering.Core.GX;
using Jalnora.ReverseEngineering.Core.GX.Rocha;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Core.DB.Warnings;
using Jalnora.ReverseEngineering.Core.XPZ;
using Jalnora.ReverseEngineering.Core.Actions;
using Jalnora.ReverseEngineering.Core.Rules;
using Jalnora.ReverseEngineering.Core.Warnings;
using Jalnora.ReverseEngineering.Core.Helpers;
using Jalnora.ReverseEngineering.Core.Prolog;
using Jalnora.ReverseEngineering.Core.Util;
using Jalnora.ReverseEngineering.Config.Util;
using Jalnora.ReverseEngineering.Config;
using Jalnora.ReverseEngineering.Core.Resources;
using Action = Jalnora.ReverseEngineering.Core.Actions.Action;

namespace Jalnora.ReverseEngineering.Core
{
	/// <summary>
	/// This is the main class of the system. It is a singleton class.
	/// </summary>
	public class DVGSystemClass
	{
		/// <summary>
		/// This system can work with GeneXus, with Vallevan or with GXQuery
		/// 
		/// </summary>
		public enum Products
		{
			/// <summary>
			/// GeneXus
			/// </summary>
			GENEXUS=1,
			/// <summary>
			/// Vallevan
			/// </summary>
			VALLEVAN=2,
			/// <summary>
			/// GXQuery
			/// </summary>
			GXQUERY=3,
			// The product names the wizard and its controls also test for; ReadProductFromConfig
			// gives none of them.
			DVGENEXUS, DVGFEATURES, DECKARDT, GBCheck, ArchitectPro, GeneXus, Gx1X, GX10, GX16, PelnoDor20
		}

		/// <summary>
		/// The system have 3 phases in one execution: before connecting to a database, after connecting and before the analisys, after the analisys
		/// 
		/// </summary>
		public enum SituationStates
		{
			/// <summary>
			/// No connect, only select names
			/// </summary>
			INITIAL=1,
			/// <summary>
			/// After connecting, and select names
			/// </summary>
			AFTER_CONNECT=2,
			/// <summary>
			/// After the anlasys phase
			/// </summary>
			AFTER_ANALISYS=4,
			/// <summary>
			/// After selecting the objects
			/// </summary>
			AFTER_SELECT=3
		}


		/// <summary>
		/// DBMSs supported. Read from native ODBC drivers configured.
		/// 
		/// </summary>
		public struct DBMSs
		{
			/// <summary>
			/// More information on http://support.microsoft.com/support/kb/articles/Q254/6/00.ASP
			/// 
			/// </summary>
			public const string SQLSERVER="SQL Server";

			/// <summary>
			/// More information on http://support.microsoft.com/support/kb/articles/Q244/9/09.ASP
			/// 
			/// </summary>
			public const string ORACLE="Oracle";

			/// <summary>
			/// More information on http://www.ibm.com/software/data/bi/downloaddrivers.html
			/// 
			/// </summary>
			public const string DB2="DB2 Universal Database";
			
			/// <summary>
			/// More information on http://www.ibm.com/software/data/bi/downloaddrivers.html
			/// 
			/// </summary>
			public const string DB2400="DB2 UDB for iSeries";

			/// <summary>
			/// More information on http://www.ibm.com/software/data/bi/downloaddrivers.html
			/// 
			/// </summary>
			public const string DB2400NATIVE="iSeries Native";

			/// <summary>
			/// More information on http://www.ibm.com/software/data/informix/
			/// 
			/// </summary>
			public const string INFORMIX="Informix";
			
			/// <summary>
			/// More information on http://www.postgresql.org.
			/// 
			/// </summary>
			public const string POSTGRESQL="PostgreSQL";

			/// <summary>
			/// More information on http://www.mysql.com
			/// 
			/// </summary>
			public const string MYSQL="MySQL";
			
			/// <summary>
			/// More information on http://support.microsoft.com/support/kb/articles/Q286/8/88.ASP
			/// 
			/// </summary>
			public const string ACCESS="Access";

			/// <summary>
			/// More information on http://www.saphana.com
			/// 
			/// </summary>
			public const string HANA="SAP Hana";
		}


		/// <summary>
		///  Delegate for before analisis event handler
		/// 
		/// </summary>
		public delegate void BeforeAnalisisEventHandler(object sender, EventArgs e);
		/// <summary>
		///  Delegate for after analisis event handler
		/// 
		/// </summary>
		public delegate void AfterAnalisisEventHandler(object sender, EventArgs e);

		/// <summary>
		///  Event to be raised  before the analisis
		/// 
		/// </summary>
		public event BeforeAnalisisEventHandler BeforeAnalisisEvent { add { beforeAnalisisHandler += value; } remove { beforeAnalisisHandler -= value; }}
		/// <summary>
		///  Event to be raised  after the analisis
		/// 
		/// </summary>
		public event AfterAnalisisEventHandler AfterAnalisisEvent { add { afterAnalisisHandler += value; } remove{ afterAnalisisHandler -= value; }}


		/// <summary>
		/// Backing delegates for the two public events; they stay null until someone subscribes.
		/// </summary>
		private BeforeAnalisisEventHandler beforeAnalisisHandler;
		private AfterAnalisisEventHandler afterAnalisisHandler;
		private string dbms;
		private string databaseName;
		private string odbcDatasource;
		private string metadataPath;
		private string kbPath;
		/// <summary>
		/// Set only by HandleError and cleared at the start of Analyze; Analyze and ConvertMetadata
		/// read it to skip later steps once an error has been reported.
		/// </summary>
		private bool anyError=false;
		/// <summary>
		/// Obtained again by ClearMetadataLists, so callers should read it through Runtime rather
		/// than keep their own reference.
		/// </summary>
		private PrologRuntime runtime;
		/// <summary>
		/// Built anew on each Analyze; ResetAnalisis asks it to reset only when at least one
		/// analysis has run, since it is null before then.
		/// </summary>
		private ConflictAnalyzer analyzer;
		/// <summary>
		/// Every object read from the metadata file; selections, lookups by name and re-added
		/// masked views are all resolved against this list.
		/// </summary>
		private DBObjectCollection dbObjects;
		private GXObjectCollection syneNor;
		/// <summary>
		/// Searched only by LoadRelated when its fromKB argument is true.
		/// </summary>
		private DBObjectCollection dbObjectsFromKB;
		private GXObjectCollection syneNorFromKB;
		private GXAttributeCollection gxAttributes;
		/// <summary>
		/// The working input of the analysis. MaskViewsAsTables swaps views for table wrappers in
		/// it, and ResetAnalisis swaps them back and drops objects loaded from the KB.
		/// </summary>
		private DBObjectCollection selectedObjects;
		/// <summary>
		/// The settings the analysis actually uses; it is replaced by copies rather than edited in
		/// place by SetSettings and SaveTemporarySettings.
		/// </summary>
		private UserSettings userSettings;
		/// <summary>
		/// An editable copy of the settings; UpdateRedoAnalysisFlag compares it with userSettings,
		/// and ReAnalyze copies it over userSettings.
		/// </summary>
		private UserSettings temporarySettings;
		private ActionCollection actions;
		/// <summary>
		/// Each item is cast to IRuntimeListener in every broadcast loop, so anything else placed
		/// here throws InvalidCastException at the next notification.
		/// </summary>
		private ArrayList listeners;
		private FileSystemManager filesManager;
		/// <summary>
		/// The four rule lists are kept apart by RuleScope; AddRule routes each rule, and
		/// DeleteAndUndoRules searches them in the order global, attribute, index, table.
		/// </summary>
		private RuleCollection globalRules;
		private RuleCollection attributeRules;
		private RuleCollection indexRules;
		private RuleCollection tableRules;
		private WarningFixCollection warningFixes;

		/// <summary>
		/// The same loader object is used for opening, reading, consolidating and closing the KB.
		/// </summary>
		private IGXKnowledgeBaseLoader kbLoader=null;

		/// <summary>
		/// Set by KBPathOK or the KBConnected setter; it gates KB loading in Analyze,
		/// LoadSyneNorFromKB, ConsolidateXPZ and MustTruncateNames.
		/// </summary>
		private bool kbConnected;
		/// <summary>
		/// True only while ReAnalyze runs; Analyze then skips opening and reading the KB again.
		/// </summary>
		private bool reAnalyzing;
		private bool redoAnalysisFlag;
		private bool firstTimeLoading;

		/// <summary>
		/// Private so the only instance is the one built by Instance.
		/// </summary>
		private DVGSystemClass()
		{
			//lists
			dbObjects=new DBObjectCollection();
			syneNor=new GXObjectCollection();
			dbObjectsFromKB=new DBObjectCollection();
			syneNorFromKB=new GXObjectCollection();
			gxAttributes=new GXAttributeCollection();
			selectedObjects=new DBObjectCollection();
			actions=new ActionCollection();
			listeners=new ArrayList();
			filesManager=new FileSystemManager();
			runtime=PrologRuntime.GetInstance(3);
			userSettings=new UserSettings();
			// A separate copy, so edits to the temporary settings do not reach userSettings until
			// SaveTemporarySettings.
			temporarySettings=new UserSettings(userSettings);
			globalRules=new RuleCollection();
			attributeRules=new RuleCollection();
			indexRules=new RuleCollection();
			tableRules=new RuleCollection();
			warningFixes=new WarningFixCollection();
			kbLoader=GXKnowledgeBaseLoaderRocha.Instance;

			kbConnected=false;

			//variables
			metadataPath="";
			kbPath="";

			//in read state
			dbms="";
			databaseName="";
			odbcDatasource="";
			anyError=false;
			reAnalyzing=false;
			redoAnalysisFlag=false;
			firstTimeLoading=true;
		}

		/// <summary>
		/// The delegate is null when nobody has subscribed, so it is tested before the call.
		/// </summary>
		private void DoBeforeAnalisis()
		{
			if(beforeAnalisisHandler !=null)
				beforeAnalisisHandler(this, new EventArgs());
		}
		private void DoAfterAnalisis()
		{
			if(afterAnalisisHandler !=null)
				afterAnalisisHandler(this, new EventArgs());
		}

		#region Static members

		/// <summary>
		/// Assembly full names take the form "Name, Version=a.b.c.d, Culture=...,
		/// PublicKeyToken=..."; FullVersion slices the version out of it.
		/// </summary>
		private static string AssemblyFullName = Assembly.GetExecutingAssembly().FullName;
		private static DVGSystemClass dvgSystem=null;
		/// <summary>
		/// Set once during static initialization from configuration, so changing the configured
		/// product needs a restart. Static fields initialize in textual order, so this runs after
		/// the two fields above.
		/// </summary>
		private static Products product=ReadProductFromConfig();
		/// <summary>
		/// 
		/// </summary>
		public static SituationStates State = SituationStates.INITIAL;
		#endregion

		/// <summary>
		/// 
		/// </summary>
		public static DVGSystemClass Instance
		{
			// Built lazily on first access; every later access returns the same object, so all
			// callers share its collections, settings and listeners.
			get
			{
				if(dvgSystem==null) 
				{
					dvgSystem=new DVGSystemClass();
				}
				return dvgSystem;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public static string AppName
		{
			get
			{
				// GENEXUS and every other Products value fall through to the default name.
				if (Product.Equals(Products.VALLEVAN))
					return Messages.AppNameDK;
				if (Product.Equals(Products.GXQUERY))
					return Messages.AppNameQuery;
				return Messages.AppNameGx;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public static string FullVersion
		{
			get
			{
				int start= AssemblyFullName.IndexOf("Version=")+8;
				int end=AssemblyFullName.IndexOf(",",start);

				return AssemblyFullName.Substring(start,end-start);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public static string AppVersion
		{
			get
			{				
				string fullVersion=FullVersion;
				string[] vparts=fullVersion.Split('.');
				return vparts[0]+"."+vparts[1];
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public static string BuildNbr
		{
			get
			{				
				string fullVersion=FullVersion;
				string[] vparts=fullVersion.Split('.');
				return vparts[2];
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public static Products Product
		{
			get
			{
				return product;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public string DBMS	
		{
			set
			{
				this.dbms=value; 
			}
			get
			{
				return this.dbms;
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public string DatabaseName	
		{
			set
			{
				this.databaseName=value; 
			}
			get
			{
				return this.databaseName; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public string ODBCDatasource		
		{
			set
			{
				this.odbcDatasource=value; 
			}
			get
			{
				return this.odbcDatasource;
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public string MetadataPath		
		{
			set
			{
				this.metadataPath=value; 
			}
			get
			{
				return this.metadataPath; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public string KBPath				
		{
			set
			{
				this.kbPath=value; 
			}
			get
			{
				return this.kbPath; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public bool KBConnected
		{
			set
			{
				this.kbConnected=value;
			}
			get
			{
				return this.kbConnected; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public IGXKnowledgeBaseLoader KBLoader
		{
			get
			{
				return this.kbLoader;
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public bool RedoAnalysisFlag
		{
			set
			{
				this.redoAnalysisFlag=value;
			}
			get
			{
				return this.redoAnalysisFlag; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public bool ReAnalyzing	
		{
			get
			{
				return this.reAnalyzing; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public DBObjectCollection DBObjects
		{
			get
			{
				return dbObjects; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public DBObjectCollection DBObjectsFromKB
		{
			get
			{
				return dbObjectsFromKB; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public DBObjectCollection SelectedObjects
		{
			get
			{
				return selectedObjects; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public GXObjectCollection SyneNor
		{
			get
			{
				return syneNor; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public GXObjectCollection SyneNorFromKB
		{
			get
			{
				return syneNorFromKB; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public GXAttributeCollection GXAttributes
		{
			get
			{
				return gxAttributes; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public ActionCollection Actions
		{
			get
			{
				return actions; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public UserSettings Settings
		{ 
			get
			{
				return this.userSettings; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public UserSettings TemporarySettings
		{ 
			set
			{
				this.temporarySettings=value; 
			}
			get
			{
				return this.temporarySettings; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public ArrayList Listeners
		{ 
			get
			{
				return listeners; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public FileSystemManager FilesManager
		{ 
			get
			{
				return this.filesManager; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public string PrologFilesPath	
		{ 
			get
			{
				// This is the system temporary folder, the same folder the serialization methods
				// write to.
				return Path.GetTempPath();
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public WarningFixCollection WarningFixes
		{ 
			get
			{			
				return warningFixes; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public PrologRuntime Runtime
		{ 
			get
			{
				return runtime; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public RuleCollection GlobalRules
		{
			get
			{
				return globalRules; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public RuleCollection AttributeRules
		{ 
			get
			{
				return attributeRules; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public RuleCollection IndexRules
		{ 
			get
			{
				return indexRules; 
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public RuleCollection TableRules
		{ 
			get
			{
				return tableRules; 
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool FirstTimeLoadingObjectSelector
		{ 
			set
			{
				firstTimeLoading=value;
			}
			get
			{
				return firstTimeLoading; 
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sets"></param>
		internal void SetSettings(UserSettings sets)
		{
			// Stores a copy, so later changes to the argument do not affect the system settings.
			this.userSettings = new UserSettings(sets);
		}

		/// <summary>
		/// 
        /// </summary>
		public void LoadMetadata()	
		{
			// The loader fills DBObjects in place from metadataPath, so MetadataPath must be set
			// first. The path is recorded as recent only after Load returns without throwing.
			MetadataLoader loader;
			loader=new MetadataLoader(DBObjects);
			loader.Load(metadataPath);
			filesManager.AddRecentMetadata(metadataPath);
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public bool KBPathOK()
		{
			// The flag is cleared first, so a failed check leaves the KB marked as disconnected.
			kbConnected=false;
			DirectoryInfo di=new DirectoryInfo(kbPath);
			// Only the top folder is searched. At least one *.gxw file marks the folder as a KB;
			// DirectoryInfo.GetFiles throws when the folder does not exist.
			FileInfo[] gxwFiles=di.GetFiles("*.gxw");
			if(gxwFiles.Length>0)
			{
				kbConnected=true;
			}
			return kbConnected;
		}

		/// <summary>
		/// 
		/// </summary>
		public void LoadSyneNorFromKB()
		{
			// Does nothing unless KBPathOK or the KBConnected setter has marked a KB as connected.
			if(kbConnected)
			{
				kbLoader.LoadKBInformation();
			}
		}
	
		/// <summary>
		/// 
		/// </summary>
		public void Analyze()
		{			
			// Cleared first, so an error from a previous run does not block this one.
			this.anyError=false;

			if(product.Equals(Products.GXQUERY))
				userSettings.ReadGXQuerySettings();
			
			// During ReAnalyze the KB opened by the first analysis is reused, so it is neither
			// reopened nor read again.
			if(kbConnected && !reAnalyzing)
			{
				kbLoader.OpenKB(kbPath);
				// anyError changes only through HandleError, so this check stops the later KB
				// steps when a failure has been reported that way while opening.
				if(!anyError)
				{
					this.filesManager.AddRecentKBase(kbPath);
					this.kbLoader.LoadKBInformation();
					if(!anyError)
                    {
                        // For a KB that already holds objects, the name-length limits come from
                        // the KB; for an empty KB they are set in ConvertMetadata instead.
                        if(!kbLoader.IsKBEmpty())
                        {
                            this.userSettings.AttributesName=kbLoader.GetKBAttributeNameLength();
                            this.userSettings.ObjectsName=kbLoader.GetKBObjectNameLength();
                            this.userSettings.TablesName=kbLoader.GetKBTableNameLength();
                            userSettings.RefreshProperties();
                        }
					}
				}
			}

			// Subscribers are notified even when an error has already been reported; only the
			// analysis itself is skipped.
			DoBeforeAnalisis();

			// Masking happens before the analyzer is built, so the analyzer sees the table
			// wrappers and never the original views.
			if(userSettings.GenerateViewsAsTransactions)
			{				
				MaskViewsAsTables();
			}

			if(!this.anyError)
			{
				// The analyzer gets the shared selection and actions collections, which
				// ConvertMetadata later works through.
				analyzer=new ConflictAnalyzer(selectedObjects,actions);
				analyzer.Analyze();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public void ReAnalyze()
		{
			// The order matters. The flag stops Analyze from reopening the KB, the edited settings
			// are adopted before ResetAnalisis clears the previous results, and both flags are
			// cleared only after listeners have been told the reanalysis is done.
			this.reAnalyzing=true;
			SaveTemporarySettings();
			ResetAnalisis();
			Analyze();
			ConvertMetadata();
			NotifyAfterReAnalysis();
			this.redoAnalysisFlag=false;
			this.reAnalyzing=false;
		}

		/// <summary>
		/// 
		/// </summary>
		public void ConvertMetadata()	
		{

			try
			{
				// Instance is this same object, since the class has only one instance.
				Instance.StartListeners();
				Instance.NotifyProcessName("Converting Metadata...");
				//objetos a convertir
				//modificados + objetos creados a partir de los implícitos
				Instance.NotifyObjectsQuantity(actions.Count+1);//1 mas por la asignacion de FKEY a colecciones
				foreach(Action action in actions)
				{
                    if (Config.Logger.Log.IsDebugEnabled) Config.Logger.Log.Debug(action.Message);
					// Actions run in collection order, each announced to listeners right after it
					// executes.
					action.Execute();
					Instance.NotifyListenersAboutObject(action.Message);
				}
				
				Instance.NotifyListenersAboutObject("Saving information...");
				
				// When the KB was empty, Analyze took no name limits from it, so they are computed
				// from the objects just created.
				if(!this.anyError && this.kbConnected && this.kbLoader.IsKBEmpty())
				{
					//se agregaron objetos, asi que se actualiza la info por los objetos nuevos
                    this.userSettings.AttributesName=DVGUtilities.GetAttributeNameLength();
                    this.userSettings.ObjectsName=DVGUtilities.GetObjectNameLength();
                    this.userSettings.TablesName=DVGUtilities.GetTableNameLength();
					userSettings.RefreshProperties();
				}
				Instance.StopListeners();
				// AfterAnalisisEvent fires only on this success path; an exception skips it and
				// goes to HandleError.
				DoAfterAnalisis();
			}
			catch(Exception ex)
			{
                if (Config.Logger.Log.IsDebugEnabled) Config.Logger.Log.Error("Unexpected Error converting metadata", ex);				
                this.HandleError("Unexpected Error", ex);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="fileName"></param>
		public void GenerateXPZ(string fileName)
		{
			// The output file name is passed straight to the writer, which produces the export on
			// its own.
			XPZWriter wr=new XPZWriter(fileName);
			wr.WriteXPZ();
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="xpzPath"></param>
		public void ConsolidateXPZ(string xpzPath)
		{ 
			// Runs only for the GENEXUS product with a connected, non-trial KB; in every other
			// case the method does nothing, not even notify listeners.
			if(kbConnected && product.Equals(Products.GENEXUS) && !kbLoader.IsTrialVersion())
			{
				Instance.StartListeners();

				Instance.NotifyProcessNoProgress("Consolidating Objects...");
				
				// Only an empty KB is given the name-length limits as well, matching
				// ConvertMetadata, which computed them for that case.
				if(kbLoader.IsKBEmpty())
				{
					kbLoader.Consolidate(xpzPath,userSettings.AttributesName,userSettings.TablesName,userSettings.ObjectsName,userSettings.BackupBeforeConsolidate,userSettings.DatastoreOverride,userSettings.Datastore);
				}
				else
				{
					kbLoader.Consolidate(xpzPath,userSettings.BackupBeforeConsolidate,userSettings.DatastoreOverride,userSettings.Datastore);
				}
				// The KB is closed after consolidating, so further KB work needs another OpenKB,
				// which Analyze performs when not reanalyzing.
				kbLoader.CloseKB();              
				Instance.StopListeners();
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="listener"></param>
		public void AddRuntimeListener(IRuntimeListener listener)
		{
			// Duplicates are not checked, so a listener added twice receives every notification
			// twice.
			listeners.Add(listener);
		}

        /// <summary>
		/// 
		/// </summary>
		/// <param name="message"></param>
		public void NotifyListenersAboutObject(string message)
		{
			// Each Notify method below broadcasts the same call to every listener in the order
			// they were added.
			foreach(IRuntimeListener listener in listeners)
			{
				listener.UpdateObject(message);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="processName"></param>
		public void NotifyProcessName(string processName)
		{
			foreach(IRuntimeListener listener in listeners)
			{
				listener.SetProcessName(processName);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="processName"></param>
		public void NotifyProcessNoProgress(string processName)
		{
			foreach(IRuntimeListener listener in listeners)
			{
				listener.SetProcessNoProgress(processName);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public void StartListeners()
		{
			foreach(IRuntimeListener listener in listeners)
			{
				listener.Start();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public void StopListeners()
		{
			foreach(IRuntimeListener listener in listeners)
			{
				listener.Stop();
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="objsQty"></param>
		public void NotifyObjectsQuantity(int objsQty)
		{
			foreach(IRuntimeListener listener in listeners)
			{
				listener.SetObjectsQuantity(objsQty);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="objPreffix"></param>
		/// <param name="objName"></param>
		public void NotifyObjectForReport(string objPreffix,string objName)
		{
			foreach(IRuntimeListener listener in listeners)
			{
				listener.ObjectSelectedForReport(objPreffix,objName);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="attName"></param>
		public void NotifyAttributeForReport(string attName)
		{
			foreach(IRuntimeListener listener in listeners)
			{
				listener.AttributeSelectedForReport(attName);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public void NotifyAfterReAnalysis()
		{
			foreach(IRuntimeListener listener in listeners)
			{
				listener.UpdateAfterReAnalysis();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public void NotifyStateChange()
		{
			foreach(IRuntimeListener listener in listeners)
			{
				listener.UpdateSystemState();
			}
		}

	
		/// <summary>
		/// 
		/// </summary>
		/// <param name="objName"></param>
		/// <returns></returns>
		public DBObject GetDBObject(string objName)
		{
			// Matching is exact and case-sensitive on ExternalName; the first match wins and null
			// means no match.
			DBObject dbObject=null;	
			dbObject=GetDBObjectFromList(DBObjects, objName);
			return dbObject;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="objName"></param>
		/// <returns></returns>
		public DBObject GetSelectedObject(string objName)
		{
			DBObject dbObject=null;	
			dbObject=GetDBObjectFromList(SelectedObjects, objName);
			return dbObject;
		}
		
		#region Temporary Setting methods

		/// <summary>
		/// 
		/// </summary>
		public void SaveTemporarySettings()
		{
			// Copies the temporary settings instead of sharing them, so both can be edited
			// independently afterwards.
			this.userSettings=new UserSettings(this.temporarySettings);
		}

		/// <summary>
		/// Set flag if output settings have changed
		/// 
		/// </summary>
		public void UpdateRedoAnalysisFlag()
		{
			// The comparison relies on UserSettings.Equals; an unchanged copy leaves the flag
			// false.
			redoAnalysisFlag=!this.userSettings.Equals(this.temporarySettings);
		}

		#endregion

		/// <summary>
		/// 
		/// </summary>
		public void UpdateSyneNorProperties()	
		{
			// Blank or whitespace-only folder or datastore settings leave the objects unchanged;
			// the datastore applies only to GXDataView objects.
			foreach(GXObject gxObj in syneNor)
			{
				if(!this.userSettings.Folder.Trim().Equals(""))
				{	
					gxObj.Folder = this.userSettings.Folder;	
				}
				if(!this.userSettings.Datastore.Trim().Equals("") && gxObj is GXDataView)
				{								
					((GXDataView)gxObj).Datastore = this.userSettings.Datastore;
				}
			}
		}

		#region Private util methods

		private void MaskViewsAsTables()	
		{
			// Views and their replacements are collected first and applied after the loop, so
			// selectedObjects is not changed while it is being enumerated.
			DBObjectCollection viewsToRemove=new DBObjectCollection();
			DBObjectCollection tablesToAdd=new DBObjectCollection();
			
			foreach(DBObject dbObj in selectedObjects)
			{
				if(dbObj.IsView())
				{
					viewsToRemove.Add(dbObj);
					tablesToAdd.Add(new DBTable((DBView)dbObj));
				}
			}

			foreach(DBObject delObj in viewsToRemove)
			{
				selectedObjects.Remove(delObj);
			}

			foreach(DBObject addObj in tablesToAdd)
			{
				// The table wrappers are added at the end, so masked views move to the end of the
				// selection; ResetAnalisis finds them through IsViewMask.
				selectedObjects.Add(addObj);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="attName"></param>
		/// <returns></returns>
		public GXAttribute GetGXAttribute(string attName)
		{
			foreach(GXAttribute attr in gxAttributes)
			{
				// Case-insensitive; the first attribute with that name is returned, and null means
				// none.
				if(StringUtil.EqualsIgnoreCase(attr.Name,attName))				
					return attr;
			}
			return null;
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="objPreffix"></param>
		/// <param name="objName"></param>
		/// <returns></returns>
		public GXObject GetGXObject(string objPreffix, string objName)
		{			
			foreach(GXObject gxObj in syneNor)
			{
				// The name match ignores case but the prefix must match exactly. An object with
				// the right name and the wrong kind is passed over and the search goes on.
				if(StringUtil.EqualsIgnoreCase(gxObj.Name,objName))
				{
					if(gxObj.IsTable() && objPreffix.Equals("TBL"))
						return gxObj;
					if(gxObj.IsTransaction() && objPreffix.Equals("TRN"))
						return gxObj;
					if(gxObj.IsDataView() && objPreffix.Equals("DV"))
						return gxObj;
					if(gxObj.IsSubTypeGroup() && objPreffix.Equals("SG"))
						return gxObj;
				}
			}
			return null;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="selObjs"></param>
		/// <returns></returns>
		public DBObjectCollection GetRelatedObjects(DBObjectCollection selObjs)	
		{
			DBObjectCollection relatedObjs=new DBObjectCollection();
			foreach(DBObject selObj in selObjs)
			{
				// Objects from the argument that are not already selected are kept once each;
				// objects already selected still have their foreign keys followed.
				if(GetSelectedObject(selObj.ExternalName)==null)
				{
					if(!relatedObjs.Contains(selObj))
						relatedObjs.Add(selObj);
				}
				if(selObj.IsTable())
				{
					// Related tables are looked up first in SelectedObjects and then in DBObjects,
					// so they can include objects already selected.
					LoadRelated((DBTable)selObj,SelectedObjects,relatedObjs,false);
				}
			}			
			return relatedObjs;
		}
	
		/// <summary>
		/// 
		/// </summary>
		/// <param name="currTbl"></param>
		/// <param name="objectsList"></param>
		/// <param name="relatedObjs"></param>
		/// <param name="fromKB"></param>
		public void LoadRelated(DBTable currTbl,DBObjectCollection objectsList,DBObjectCollection relatedObjs, bool fromKB)
		{
			// Follows foreign keys depth first and fills relatedObjs. The Contains test before
			// recursing keeps cycles finite: with A referencing B and B referencing A, starting at
			// A adds B, then A, then stops because B is already present.
			foreach(DBAttribute attr in currTbl.Attributes)
			{
				if(attr.IsForeignKey)
				{
					foreach(string objName in ((DBFKAttribute)attr).ForeignKeys.RelatedTables)
					{
						DBObject relatedObj=null;
						// Outside the KB mode the given list is searched first and the full
						// metadata list is the fallback; in KB mode only dbObjectsFromKB is
						// searched.
						if(!fromKB)
						{
							relatedObj=GetDBObjectFromList(objectsList,objName);
							//if its a table from metadata that is not on the objectsList
							if(relatedObj==null)
								relatedObj=GetDBObject(objName);
						}
						else
							relatedObj=GetDBObjectFromList(dbObjectsFromKB,objName);
						
						if(relatedObj!=null)
						{
							if(!relatedObjs.Contains(relatedObj))
							{
								relatedObjs.Add(relatedObj);
								if(relatedObj.IsTable())
								{
									LoadRelated((DBTable)relatedObj,objectsList,relatedObjs,fromKB);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="objectsList"></param>
		/// <param name="objName"></param>
		/// <returns></returns>
		private DBObject GetDBObjectFromList(DBObjectCollection objectsList, string objName)	
		{
			// Case-sensitive exact match on ExternalName, unlike the case-insensitive searches
			// over GX objects and attributes.
			foreach(DBObject currObj in objectsList)
			{
				if(currObj.ExternalName.Equals(objName))
					return currObj;
			}
			return null;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="attName"></param>
		/// <returns></returns>
		public GXObjectCollection GetSyneNorWithAttribute(string attName)
		{
			GXObjectCollection syneNorWithAttribute=new GXObjectCollection();
			foreach(GXObject gxObject in syneNor)
			{
				// Tables and transactions share the GXObjectWAttributes lookup; data views and
				// subtype groups are cast to their own types.
				if(gxObject.IsTable() || gxObject.IsTransaction())
				{
					if(((GXObjectWAttributes)gxObject).GetAttribute(attName)!=null)
					{
						syneNorWithAttribute.Add(gxObject);
					}
				}
				if(gxObject.IsDataView())
				{
					if(((GXDataView)gxObject).GetAttribute(attName)!=null)
					{
						syneNorWithAttribute.Add(gxObject);
					}
				}
				if(gxObject.IsSubTypeGroup())
				{
					if(((GXSubTypeGroup)gxObject).GetAttribute(attName)!=null)
					{
						syneNorWithAttribute.Add(gxObject);
					}
					else if(((GXSubTypeGroup)gxObject).IsSupertype(attName))
					{
						syneNorWithAttribute.Add(gxObject);
					}
				}
			}
			return syneNorWithAttribute;
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="newTbl"></param>
		/// <param name="dbObjectName"></param>
		public void FillGXTableSubordinations(GXTable newTbl, string dbObjectName)	
		{
			// Does nothing unless the name is a selected table. Superordinate keys come from this
			// table's own foreign keys; subordinate keys come from every selected table whose
			// foreign key points back at it.
			DBObject dbObj=GetSelectedObject(dbObjectName);
			if(dbObj!=null && dbObj.IsTable())
			{
				foreach(DBForeignKey fk in ((DBTable)dbObj).ForeignKeys)
				{
					//solo se considera superordinado si pertenece a la misma base de datos la superordinada
					if(GetSelectedObject(fk.FKTableName)!=null)
					{
						GXForeignKey gxFK=new GXForeignKey(fk.FKTableName);				
						foreach(DBAttribute fkattr in fk.FKAttributes)
						{
							gxFK.FKAttributes.Add(new GXSubordAttribute(fkattr.AnalysisKeyName));
						}
						newTbl.SuperordTables.Add(gxFK);
					}
				}
				foreach(DBObject dbObjSearch in selectedObjects)
				{
					if(dbObjSearch.IsTable())
					{
						foreach(DBForeignKey fk in ((DBTable)dbObjSearch).ForeignKeys)
						{
							// Here the table names are compared ignoring case.
							if(StringUtil.EqualsIgnoreCase(fk.FKTableName,dbObj.ExternalName))
							{
								GXForeignKey gxFK=new GXForeignKey(dbObjSearch.Name);				
								foreach(DBAttribute fkattr in fk.FKAttributes)
								{
									// For each referencing attribute, the foreign key with this
									// key's DBFKId gives the name of the referenced attribute in
									// this table; names not found in the table are skipped.
									DBAttribute att=dbObj.GetAttribute(((DBFKAttribute)fkattr).ForeignKeys.GetById(fk.DBFKId).FKAttributeName);
									if(att!=null)
									{
										gxFK.FKAttributes.Add(new GXSubordAttribute(att.AnalysisKeyName));
									}
								}
								newTbl.SubordTables.Add(gxFK);
							}
						}
					}
				}
			}				
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public bool MustTruncateNames()	
		{
			// Names need truncating only outside Vallevan and only against a connected KB that
			// already holds objects, the case in which Analyze takes the name lengths from the KB.
			return product!=Products.VALLEVAN && this.kbConnected==true && !this.kbLoader.IsKBEmpty();
		}

		#endregion

		#region Serialization methods

		private void SerializeDBObjects()
		{
			foreach(DBObject dbObject in this.selectedObjects)
			{
				// Files go to the temp folder as Name plus ".xml" and are registered for deletion,
				// so DeleteTempFiles in ResetAnalisis removes them.
				string file=System.IO.Path.GetTempPath()+dbObject.Name+".xml";
				dbObject.Serialize(file);
				Instance.FilesManager.AddFileToDelete(file);
			}
		}
		private void SerializeSyneNor()
		{
			foreach(GXObject gxObject in syneNor)
			{
				// The prefix keeps same-named objects apart, so a table named Customer becomes
				// "TBLCustomer.xml".
				string file=System.IO.Path.GetTempPath()+gxObject.ObjPreffix+gxObject.Name+".xml";
				gxObject.Serialize(file);
				Instance.FilesManager.AddFileToDelete(file);
			}
		}

		#endregion
		
		#region Rules related methods

        /// <summary>
		/// Load rules from an xml file. 
		/// 
		/// </summary>
		/// <param name="fileName"></param>
		public void LoadRulesFromFile(string fileName)	
		{
			XmlTextReader xmlRead=null;

			try 
			{
				xmlRead = new XmlTextReader(fileName);				
				// With no resolver, external resources the file refers to are not fetched.
				xmlRead.XmlResolver = null;
				XmlNodeType nType;
				string name;
				Rule aRule=null;
				
				while( xmlRead.Read() ) 
				{
					nType=xmlRead.NodeType;
					// The rule kind follows the element name; each rule reads its own content
					// through FromXml and is filed by scope. Unknown elements are passed over.
					if( nType.Equals(XmlNodeType.Element) ) 
					{
						name=xmlRead.Name;
						if(name.Equals("AddRelationRule"))
						{
							aRule = new AddRelationRule();
							aRule.FromXml(xmlRead);
							// Loaded rules are added to the existing lists without clearing them,
							// so loading the same file twice duplicates its rules.
							AddRule(aRule);						
						}
						if(name.Equals("RenameRule"))
						{
							aRule = new RenameRule();
							aRule.FromXml(xmlRead);
							AddRule(aRule);								
						}			
						if(name.Equals("ReplaceRule"))
						{
							aRule = new ReplaceRule();
							aRule.FromXml(xmlRead);
							AddRule(aRule);								
						}			
						if(name.Equals("ChangeTypeRule"))
						{
							aRule = new ChangeTypeRule();
							aRule.FromXml(xmlRead);
							AddRule(aRule);								
						}			
					}
					if( nType.Equals(XmlNodeType.EndElement) ) 
					{
						name=xmlRead.Name;
						// Reading stops at the closing Rules element. On an exception, rules read
						// so far stay added and the error goes to HandleError.
						if(name.Equals("Rules"))
							break;
					}
				}
				xmlRead.Close();
			}
			catch(Exception ex)
			{
				this.HandleError("Error reading rules", ex);
			}
		}

        /// <summary>
		/// 
		/// </summary>
		/// <param name="fileName"></param>
		public void SaveRulesToFile(string fileName)
		{
			XmlTextWriter xmlWr=null;

			try
			{
				xmlWr=new XmlTextWriter(fileName, System.Text.Encoding.GetEncoding("UTF-8"));
				xmlWr.Formatting=Formatting.Indented;	
				xmlWr.WriteStartDocument();
				xmlWr.WriteStartElement("Rules");
				
				// Written grouped by list; the order does not matter on reload, since
				// LoadRulesFromFile files each rule by its scope again.
				foreach(Rule rule in attributeRules)
					rule.ToXml(xmlWr);
				foreach(Rule rule in tableRules)
					rule.ToXml(xmlWr);
				foreach(Rule rule in indexRules)
					rule.ToXml(xmlWr);
				foreach(Rule rule in globalRules)
					rule.ToXml(xmlWr);
				
				xmlWr.WriteEndElement();
				xmlWr.Flush();
				xmlWr.Close();
			}
			catch(Exception ex)
			{
				this.HandleError("Error writing rules", ex);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="fileName"></param>
		public void SelectionToFile(string fileName)
		{
			XmlTextWriter xmlWr=null;

			try
			{
				xmlWr=new XmlTextWriter(fileName, System.Text.Encoding.GetEncoding("UTF-8"));
				xmlWr.Formatting=Formatting.Indented;	
				xmlWr.WriteStartDocument();
				// Writes an Objects element holding one Object per selected item, each with its
				// ExternalName in an ObjName child; SelectionFromFile reads this form.
				xmlWr.WriteStartElement("Objects");
				
				foreach(DBObject dbObject in this.SelectedObjects)
				{
					xmlWr.WriteStartElement("Object");
					xmlWr.WriteElementString("ObjName",dbObject.ExternalName);
					xmlWr.WriteEndElement();
				}
				
				xmlWr.WriteEndElement();
				xmlWr.Flush();
				xmlWr.Close();
			}
			catch(Exception ex)
			{

                this.HandleError("Error writing selection", ex);
			}		
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public ArrayList SelectionFromFile(string fileName)
		{
			// Returns names, not objects, and keeps only names present in DBObjects, so metadata
			// must be loaded first. On error the names read so far are returned.
			XmlTextReader xmlRead=null;
			ArrayList selection=new ArrayList();

			try 
			{
				xmlRead = new XmlTextReader(fileName);				
				xmlRead.XmlResolver = null;
				XmlNodeType nType;
				string name;
				string objName="";
				
				while( xmlRead.Read() ) 
				{
					nType=xmlRead.NodeType;
					if( nType.Equals(XmlNodeType.Element) ) 
					{
						name=xmlRead.Name;
						if(name.Equals("ObjName"))
						{
							objName=xmlRead.ReadString();
						}		
					}
					if( nType.Equals(XmlNodeType.EndElement) ) 
					{
						name=xmlRead.Name;
						// A name is taken when its Object element closes, then cleared so it
						// cannot carry over to the next Object.
						if(name.Equals("Object"))
						{
							DBObject dbObject=GetDBObject(objName);
							if(dbObject!=null)
							{
								selection.Add(objName);
							}
							objName="";
						}
						if(name.Equals("Objects"))
							break;
					}
				}
				xmlRead.Close();
			}
			catch(Exception ex)
			{
				this.HandleError("Error reading selection", ex);
			}
			return selection;
		}

		#endregion 

		#region Warning Fixes

		/// <summary>
		/// 
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public WarningFix GetWarningFix(int id)
		{
			// Linear search; the first fix with the id wins and null means none.
			foreach(WarningFix wf in warningFixes)
			{
				if(wf.Id==id)
					return wf;
			}
			return null;
		}

		#endregion 

		/// <summary>
		/// 
		/// </summary>
		/// <param name="newRule"></param>
		public void AddRule(Rule newRule)	
		{		
			// A rule whose scope matches none of the four cases is silently not stored.
			switch(newRule.RuleScope)
			{
				case RuleConstants.SCOPE_GLOBAL:
				{
					this.globalRules.Add(newRule);
					break;
				}
				case RuleConstants.SCOPE_ATTRIBUTE:
				{
					this.attributeRules.Add(newRule);
					break;
				}
				case RuleConstants.SCOPE_INDEX:
				{
					this.indexRules.Add(newRule);
					break;
				}
				case RuleConstants.SCOPE_TABLE:
				{
					this.tableRules.Add(newRule);
					break;
				}
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="delRules"></param>
		public void DeleteAndUndoRules(RuleCollection delRules)	
		{
			// Each rule is removed from the first list that contains it; rules found in no list
			// are ignored.
			foreach(Rule rule in delRules)
			{
				if(this.globalRules.Contains(rule))
				{
					this.globalRules.Remove(rule);
				}
				else if(this.attributeRules.Contains(rule))
				{
					this.attributeRules.Remove(rule);
				}
				else if(this.indexRules.Contains(rule))
				{
					this.indexRules.Remove(rule);
				}
				else if(this.tableRules.Contains(rule))
				{
					this.tableRules.Remove(rule);
				}
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		internal static Products ReadProductFromConfig()
		{
            // Trimmed and case-sensitive: "GX", "DK" and "GXQ" map to the three products, and any
            // other value gives GENEXUS.
            string productName=Config.Config.Get("app" , "Product");			
			if(productName.Trim().Equals("GX"))
			{
				return Products.GENEXUS;
			}
			if(productName.Trim().Equals("DK"))
			{
				return Products.VALLEVAN;
			}
			if(productName.Trim().Equals("GXQ"))
			{
				return Products.GXQUERY;
			}
			//default
			return Products.GENEXUS;
		}

		/// <summary>
		/// Reset preview analysis preserving rules and selections
		/// Before a new analysis we must erase SyneNor, Attributes, Actions 
		/// and clear generated warnings and changes labels. Also to save disk space, 
		/// generated files during analysis are erased too.
        /// 
		/// </summary>
		public void ResetAnalisis()
		{
			// Objects not loaded from the KB get their names, types and keys restored. Masked
			// views go into both lists, so they are removed and then replaced by the object of the
			// same ExternalName from DBObjects. Objects loaded from the KB are removed outright.
			DBObjectCollection deleted=new DBObjectCollection();
			DBObjectCollection added=new DBObjectCollection();

			foreach(DBObject dbobj in SelectedObjects)
			{
				if(!dbobj.LoadedFormKB)
				{
					dbobj.Name=dbobj.ExternalName;
					dbobj.AnalysisKeyName="";
					foreach(DBAttribute attr in dbobj.Attributes)
					{
						attr.AnalysisIsSubtype=false;
						if(attr.TypeChangedByRule)
						{
							// Only types changed by a rule are restored, rebuilt from
							// OriginalType.
							attr.Type=new DBDataType(attr.OriginalType);
							attr.TypeChangedByRule=false;
						}
						attr.AnalysisKeyName="";
						attr.Name=attr.ExternalName;
						if(attr.ForcedPrimaryKey)
						{
							// Only primary keys forced during analysis are undone; keys from the
							// metadata stay.
							attr.IsPrimaryKey=false;
							attr.ForcedPrimaryKey=false;
						}
					}
					if(dbobj.IsTable())
					{
						if(((DBTable)dbobj).IsViewMask)
						{
							deleted.Add(dbobj);
							added.Add(dbobj);
						}
						foreach(DBForeignKey forNew in ((DBTable)dbobj).ForeignKeys)
						{
							forNew.IsSubtypeGroup=false;
						}
						foreach(DBIndex inNew in ((DBTable)dbobj).Indexes)
						{
							inNew.Name=inNew.ExternalName;
						}
					}
					dbobj.Warnings.Clear();
				}
				else
				{
					deleted.Add(dbobj);
				}
			}

            //Se eliminan las tablas cargadas desde la KB y las vistas enmascaradas como tablas
            foreach(DBObject dbobj in deleted)
            {
                SelectedObjects.Remove(dbobj);
            }
            //Se reagregan todas las tablas que son en realidad vistas
			foreach(DBObject dbobj in added)
			{
				// GetDBObject searches DBObjects, which holds the original views, not the masked
				// tables.
				SelectedObjects.Add(GetDBObject(dbobj.ExternalName));
			}

			if(analyzer!=null)
				analyzer.ResetAnalysis();
            
			// Temp files are removed after the analyzer reset; this includes the files the
			// serialization methods registered.
			filesManager.DeleteTempFiles();
			ClearAnalisisLists();

			// Set again so the object selector treats its next load as a first load.
			firstTimeLoading=true;
		}

		private void ClearAnalisisLists()	
		{
			syneNor.Clear();			
			gxAttributes.Clear();
			actions.Clear();				
			// The static situation kept by Action is reset along with the list of actions.
			Action.ResetSituation();
			
		}

		/// <summary>
		/// Reset preview analysis without preserving rules and selections
		/// Before a new analysis we must erase SyneNor, Attributes, Actions 
		/// and clear generated warnings and changes labels. Also to save disk space, 
		/// generated files during analysis are erased too.
        /// 
		/// </summary>
		public void ResetSituation()
		{
			// ResetAnalisis runs first, while the selection still exists, and then the metadata
			// lists, settings and rules are all emptied.
			ResetAnalisis();
			ClearMetadataLists();
		}

		private void ClearMetadataLists()	
		{
			// A fresh runtime is obtained, userSettings goes back to defaults, and
			// temporarySettings is left as it was.
			runtime=PrologRuntime.GetInstance(3);
			dbObjects.Clear();
			dbObjectsFromKB.Clear();
			syneNorFromKB.Clear();
			selectedObjects.Clear();
			userSettings=new UserSettings();
			ClearRules();
		}

		/// <summary>
		/// 
		/// </summary>
		public void ClearRules()
		{
			globalRules.Clear();
			attributeRules.Clear();
			indexRules.Clear();
			tableRules.Clear();
		}

		#region IRuntimeListener Members that call all listeners

		/// <summary>
		/// 
		/// </summary>
		/// <param name="errorMessage"></param>
		/// <param name="innerException"></param>
		public void HandleError(string errorMessage,Exception innerException)
		{
			// The flag is set before listeners are told, so Analyze and ConvertMetadata see the
			// error; it stays set until the next Analyze clears it.
			anyError=true;
			foreach(IRuntimeListener listener in listeners)
			{
				listener.HandleError(errorMessage,innerException);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="errorMessage"></param>
		public void HandleError(string errorMessage)
		{
			// Same as the overload above, for errors without an exception.
			anyError=true;
			foreach(IRuntimeListener listener in listeners)
			{
				listener.HandleError(errorMessage);
			}
		}

		#endregion
	}
}
