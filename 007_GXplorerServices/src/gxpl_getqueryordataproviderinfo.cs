/*
 * Resolves an object name to its type and loads either query or data provider details, reporting
 * failure through an error id and a message from gxpl_getmessage. executePrivate looks the name up
 * with gxpl_getobjectinfo, then calls gxpl_getqueryinfo for objects of type "Query" and
 * gxpl_getdataproviderinfo for any other type. All outputs are reset before each run, so an empty
 * or unknown name returns an empty object type and fresh, unfilled info objects. execute returns
 * everything through out parameters, executeUdp also returns the error id, and executeSubmit
 * queues the work on a thread-pool worker.
 */
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GXplorer.Services {
	public class gxpl_getqueryordataproviderinfo : GXProcedure {
		/// <summary>
		/// Standalone use: builds its own context and data stores and sets IsMain, so cleanup also
		/// closes the connections.
		/// </summary>
		public gxpl_getqueryordataproviderinfo( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}
		/// <summary>
		/// Used from another procedure: shares the caller's context and leaves IsMain false, so the
		/// caller's connections stay open.
		/// </summary>
		public gxpl_getqueryordataproviderinfo( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}
		public void release( )
		{
		}
		/// <summary>
		/// Error ids: 0 success, -1 empty object name, -2 object or its details not found, -3 the
		/// loaded query or data provider info carries its own error description.
		/// </summary>
		public void execute( string aP0_AppNamespace ,
		                     string aP1_BasePath ,
		                     string aP2_ObjectName ,
		                     string aP3_Alt_ObjectType ,
		                     int aP4_Alt_ObjectId ,
		                     out string aP5_ObjectType ,
		                     out Sdtgxpl_QueryInfo aP6_QueryInfo ,
		                     out Sdtgxpl_DataproviderInfo aP7_DataproviderInfo ,
		                     out string aP8_ErrDsc ,
		                     out int aP9_ErrId )
		{
			this.AV15AppNamespace = aP0_AppNamespace;
			this.AV14BasePath = aP1_BasePath;
			this.AV10ObjectName = aP2_ObjectName;
			this.AV18Alt_ObjectType = aP3_Alt_ObjectType;
			this.AV19Alt_ObjectId = aP4_Alt_ObjectId;
			this.AV13ObjectType = "" ;
			this.AV11QueryInfo = new Sdtgxpl_QueryInfo(context);
			this.AV8DataproviderInfo = new Sdtgxpl_DataproviderInfo(context);
			this.AV16ErrDsc = "" ;
			this.AV17ErrId = 0 ;
			initialize();
			executePrivate();
			aP5_ObjectType=this.AV13ObjectType;
			aP6_QueryInfo=this.AV11QueryInfo;
			aP7_DataproviderInfo=this.AV8DataproviderInfo;
			aP8_ErrDsc=this.AV16ErrDsc;
			aP9_ErrId=this.AV17ErrId;
		}
		/// <summary>
		/// Same steps as execute, but the error id is also the return value, so a caller can test
		/// it directly; 0 means success.
		/// </summary>
		public int executeUdp( string aP0_AppNamespace ,
		                       string aP1_BasePath ,
		                       string aP2_ObjectName ,
		                       string aP3_Alt_ObjectType ,
		                       int aP4_Alt_ObjectId ,
		                       out string aP5_ObjectType ,
		                       out Sdtgxpl_QueryInfo aP6_QueryInfo ,
		                       out Sdtgxpl_DataproviderInfo aP7_DataproviderInfo ,
		                       out string aP8_ErrDsc )
		{
			this.AV15AppNamespace = aP0_AppNamespace;
			this.AV14BasePath = aP1_BasePath;
			this.AV10ObjectName = aP2_ObjectName;
			this.AV18Alt_ObjectType = aP3_Alt_ObjectType;
			this.AV19Alt_ObjectId = aP4_Alt_ObjectId;
			this.AV13ObjectType = "" ;
			this.AV11QueryInfo = new Sdtgxpl_QueryInfo(context);
			this.AV8DataproviderInfo = new Sdtgxpl_DataproviderInfo(context);
			this.AV16ErrDsc = "" ;
			this.AV17ErrId = 0 ;
			initialize();
			executePrivate();
			aP5_ObjectType=this.AV13ObjectType;
			aP6_QueryInfo=this.AV11QueryInfo;
			aP7_DataproviderInfo=this.AV8DataproviderInfo;
			aP8_ErrDsc=this.AV16ErrDsc;
			aP9_ErrId=this.AV17ErrId;
			return AV17ErrId ;
		}
		public void executeSubmit( string aP0_AppNamespace ,
		                           string aP1_BasePath ,
		                           string aP2_ObjectName ,
		                           string aP3_Alt_ObjectType ,
		                           int aP4_Alt_ObjectId ,
		                           out string aP5_ObjectType ,
		                           out Sdtgxpl_QueryInfo aP6_QueryInfo ,
		                           out Sdtgxpl_DataproviderInfo aP7_DataproviderInfo ,
		                           out string aP8_ErrDsc ,
		                           out int aP9_ErrId )
		{
			gxpl_getqueryordataproviderinfo objgxpl_getqueryordataproviderinfo;
			objgxpl_getqueryordataproviderinfo = new gxpl_getqueryordataproviderinfo();
			objgxpl_getqueryordataproviderinfo.AV15AppNamespace = aP0_AppNamespace;
			objgxpl_getqueryordataproviderinfo.AV14BasePath = aP1_BasePath;
			objgxpl_getqueryordataproviderinfo.AV10ObjectName = aP2_ObjectName;
			objgxpl_getqueryordataproviderinfo.AV18Alt_ObjectType = aP3_Alt_ObjectType;
			objgxpl_getqueryordataproviderinfo.AV19Alt_ObjectId = aP4_Alt_ObjectId;
			objgxpl_getqueryordataproviderinfo.AV13ObjectType = "" ;
			objgxpl_getqueryordataproviderinfo.AV11QueryInfo = new Sdtgxpl_QueryInfo(context);
			objgxpl_getqueryordataproviderinfo.AV8DataproviderInfo = new Sdtgxpl_DataproviderInfo(context);
			objgxpl_getqueryordataproviderinfo.AV16ErrDsc = "" ;
			objgxpl_getqueryordataproviderinfo.AV17ErrId = 0 ;
			objgxpl_getqueryordataproviderinfo.context.SetSubmitInitialConfig(context);
			objgxpl_getqueryordataproviderinfo.initialize();
			// The lookup runs on a worker thread with the new instance as state; this call does
			// not wait for it.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgxpl_getqueryordataproviderinfo);
			aP5_ObjectType=this.AV13ObjectType;
			aP6_QueryInfo=this.AV11QueryInfo;
			aP7_DataproviderInfo=this.AV8DataproviderInfo;
			aP8_ErrDsc=this.AV16ErrDsc;
			aP9_ErrId=this.AV17ErrId;
		}

		/// <summary>
		/// A failure on the worker thread is written to the event log and not rethrown.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxpl_getqueryordataproviderinfo)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// Cleared again here so a reused instance starts each run from success.
			AV17ErrId = 0 ;
			// An empty name is rejected before any lookup, giving -1 and the message keyed
			// "NotAssigned".
			if ( StringUtil.StrCmp(AV10ObjectName, "") == 0 )
			{
				AV17ErrId = -1 ;
				GXt_char1 = AV16ErrDsc;
				new gxpl_getmessage(context ).execute(  "NotAssigned", out  GXt_char1) ;
				AV16ErrDsc = GXt_char1;
			}
			else
			{
				GXt_boolean2 = AV12Found;
				// gxpl_getobjectinfo receives the namespace, base path, name and the alternate
				// type and id, fills AV9ObjectInfo and reports in the boolean whether an object
				// was found.
				new gxpl_getobjectinfo(context ).execute(  AV15AppNamespace,  AV14BasePath,  AV10ObjectName,  AV18Alt_ObjectType,  AV19Alt_ObjectId, out  AV9ObjectInfo, out  GXt_boolean2) ;
				AV12Found = GXt_boolean2;
				if ( AV12Found )
				{
					// The type is reported even when loading the details below fails.
					AV13ObjectType = AV9ObjectInfo.gxTpr_Type;
					// Only the exact type "Query" takes the query path; every other type is
					// treated as a data provider, whose lookup is not given the namespace.
					if ( StringUtil.StrCmp(AV9ObjectInfo.gxTpr_Type, "Query") == 0 )
					{
						GXt_boolean2 = AV12Found;
						// The name taken from the object info is passed on, not the name the
						// caller supplied.
						new gxpl_getqueryinfo(context ).execute(  AV15AppNamespace,  AV14BasePath,  AV9ObjectInfo.gxTpr_Name, out  AV11QueryInfo, out  GXt_boolean2) ;
						AV12Found = GXt_boolean2;
					}
					else
					{
						GXt_boolean2 = AV12Found;
						new gxpl_getdataproviderinfo(context ).execute(  AV14BasePath,  AV9ObjectInfo.gxTpr_Name, out  AV8DataproviderInfo, out  GXt_boolean2) ;
						AV12Found = GXt_boolean2;
					}
				}
				// AV12Found covers both lookups, so a missing object and an object whose details
				// cannot be loaded both end as -2; %1 in the "NotFound" message becomes the
				// requested name, so ObjectName "Sales" puts "Sales" into the text.
				if ( ! AV12Found )
				{
					AV17ErrId = -2 ;
					GXt_char1 = AV16ErrDsc;
					new gxpl_getmessage(context ).execute(  "NotFound", out  GXt_char1) ;
					AV16ErrDsc = GXt_char1;
					AV16ErrDsc = StringUtil.StringReplace( AV16ErrDsc, "%1", AV10ObjectName);
				}
				else
				{
					// The description comes from whichever info object was loaded; a non-empty one
					// turns the result into -3 while the loaded info is still returned.
					if ( StringUtil.StrCmp(AV13ObjectType, "Query") == 0 )
					{
						AV16ErrDsc = AV11QueryInfo.gxTpr_Errdsc;
					}
					else
					{
						AV16ErrDsc = AV8DataproviderInfo.gxTpr_Errdsc;
					}
					if ( StringUtil.StrCmp(AV16ErrDsc, "") != 0 )
					{
						AV17ErrId = -3 ;
					}
				}
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			// A fresh object info is allocated on every run, so nothing from a previous lookup
			// remains.
			AV9ObjectInfo = new Sdtgxpl_ObjectInfo(context);
			GXt_char1 = "" ;
			context.Gx_err = 0;
		}

		private int AV19Alt_ObjectId ;
		private int AV17ErrId ;
		private string AV15AppNamespace ;
		private string AV14BasePath ;
		private string AV10ObjectName ;
		private string AV18Alt_ObjectType ;
		private string AV16ErrDsc ;
		private string AV13ObjectType ;
		private string GXt_char1 ;
		private bool AV12Found ;
		private bool GXt_boolean2 ;
		private string aP5_ObjectType ;
		private Sdtgxpl_QueryInfo aP6_QueryInfo ;
		private Sdtgxpl_DataproviderInfo aP7_DataproviderInfo ;
		private string aP8_ErrDsc ;
		private int aP9_ErrId ;
		private Sdtgxpl_DataproviderInfo AV8DataproviderInfo ;
		private Sdtgxpl_ObjectInfo AV9ObjectInfo ;
		private Sdtgxpl_QueryInfo AV11QueryInfo ;
	}

}
