/*
 * Resolves a query or data provider description and its field list from posted information. If no
 * object name is posted but the posted query info has a name, that query is returned as a Query.
 * Otherwise gxpl_getqueryordataproviderinfo is called with the namespace, base path, object name
 * and alternate type and id. On success, the fields come from whichever info object matches the
 * returned type. Each entry point sets every output to an empty or zero default before
 * executePrivate, so outputs a path does not touch keep those defaults.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Utils;
namespace GXplorer.Services
{
	public class gxpl_getqueryordataproviderinfomain : GXProcedure
	{
		/// <summary>
		/// This constructor creates a private context and sets IsMain, so cleanup closes that
		/// context's connections.
		/// </summary>
		public gxpl_getqueryordataproviderinfomain( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// This constructor shares the caller's context and leaves IsMain false, so cleanup does
		/// not close the caller's connections.
		/// </summary>
		public gxpl_getqueryordataproviderinfomain( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_PostInfo_ApplicationNamespace ,
							string aP1_PostInfo_ObjectName ,
							string aP2_PostInfo_Alt_ObjectType ,
							int aP3_PostInfo_Alt_ObjectId ,
							Sdtgxpl_QueryInfo aP4_PostInfo_QueryInfo ,
							string aP5_BasePath ,
							out string aP6_ObjectType ,
							out Sdtgxpl_QueryInfo aP7_QueryInfo ,
							out Sdtgxpl_DataproviderInfo aP8_DataproviderInfo ,
							out IGxCollection aP9_Fields ,
							out int aP10_ErrId ,
							out string aP11_ErrDsc )
		{
			this.AV16PostInfo_ApplicationNamespace = aP0_PostInfo_ApplicationNamespace;
			this.AV17PostInfo_ObjectName = aP1_PostInfo_ObjectName;
			this.AV15PostInfo_Alt_ObjectType = aP2_PostInfo_Alt_ObjectType;
			this.AV14PostInfo_Alt_ObjectId = aP3_PostInfo_Alt_ObjectId;
			this.AV18PostInfo_QueryInfo = aP4_PostInfo_QueryInfo;
			this.AV8BasePath = aP5_BasePath;
			this.AV13ObjectType = "";
			this.AV19QueryInfo = new Sdtgxpl_QueryInfo(context) ;
			this.AV9DataproviderInfo = new Sdtgxpl_DataproviderInfo(context) ;
			this.AV12Fields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services") ;
			this.AV11ErrId = 0 ;
			this.AV10ErrDsc = "" ;
			initialize();
			executePrivate();
			aP6_ObjectType=this.AV13ObjectType;
			aP7_QueryInfo=this.AV19QueryInfo;
			aP8_DataproviderInfo=this.AV9DataproviderInfo;
			aP9_Fields=this.AV12Fields;
			aP10_ErrId=this.AV11ErrId;
			aP11_ErrDsc=this.AV10ErrDsc;
		}

		/// <summary>
		/// executeUdp has the same inputs and outputs as execute, except that the error description
		/// is returned instead of being passed out through a parameter.
		/// </summary>
		public string executeUdp( string aP0_PostInfo_ApplicationNamespace ,
								  string aP1_PostInfo_ObjectName ,
								  string aP2_PostInfo_Alt_ObjectType ,
								  int aP3_PostInfo_Alt_ObjectId ,
								  Sdtgxpl_QueryInfo aP4_PostInfo_QueryInfo ,
								  string aP5_BasePath ,
								  out string aP6_ObjectType ,
								  out Sdtgxpl_QueryInfo aP7_QueryInfo ,
								  out Sdtgxpl_DataproviderInfo aP8_DataproviderInfo ,
								  out IGxCollection aP9_Fields ,
								  out int aP10_ErrId )
		{
			this.AV16PostInfo_ApplicationNamespace = aP0_PostInfo_ApplicationNamespace;
			this.AV17PostInfo_ObjectName = aP1_PostInfo_ObjectName;
			this.AV15PostInfo_Alt_ObjectType = aP2_PostInfo_Alt_ObjectType;
			this.AV14PostInfo_Alt_ObjectId = aP3_PostInfo_Alt_ObjectId;
			this.AV18PostInfo_QueryInfo = aP4_PostInfo_QueryInfo;
			this.AV8BasePath = aP5_BasePath;
			this.AV13ObjectType = "";
			this.AV19QueryInfo = new Sdtgxpl_QueryInfo(context) ;
			this.AV9DataproviderInfo = new Sdtgxpl_DataproviderInfo(context) ;
			this.AV12Fields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services") ;
			this.AV11ErrId = 0 ;
			this.AV10ErrDsc = "" ;
			initialize();
			executePrivate();
			aP6_ObjectType=this.AV13ObjectType;
			aP7_QueryInfo=this.AV19QueryInfo;
			aP8_DataproviderInfo=this.AV9DataproviderInfo;
			aP9_Fields=this.AV12Fields;
			aP10_ErrId=this.AV11ErrId;
			aP11_ErrDsc=this.AV10ErrDsc;
			return AV10ErrDsc ;
		}

		public void executeSubmit( string aP0_PostInfo_ApplicationNamespace ,
								  string aP1_PostInfo_ObjectName ,
								  string aP2_PostInfo_Alt_ObjectType ,
								  int aP3_PostInfo_Alt_ObjectId ,
								  Sdtgxpl_QueryInfo aP4_PostInfo_QueryInfo ,
								  string aP5_BasePath ,
								  out string aP6_ObjectType ,
								  out Sdtgxpl_QueryInfo aP7_QueryInfo ,
								  out Sdtgxpl_DataproviderInfo aP8_DataproviderInfo ,
								  out IGxCollection aP9_Fields ,
								  out int aP10_ErrId ,
								  out string aP11_ErrDsc )
		{
			gxpl_getqueryordataproviderinfomain objgxpl_getqueryordataproviderinfomain;
			objgxpl_getqueryordataproviderinfomain = new gxpl_getqueryordataproviderinfomain();
			objgxpl_getqueryordataproviderinfomain.AV16PostInfo_ApplicationNamespace = aP0_PostInfo_ApplicationNamespace;
			objgxpl_getqueryordataproviderinfomain.AV17PostInfo_ObjectName = aP1_PostInfo_ObjectName;
			objgxpl_getqueryordataproviderinfomain.AV15PostInfo_Alt_ObjectType = aP2_PostInfo_Alt_ObjectType;
			objgxpl_getqueryordataproviderinfomain.AV14PostInfo_Alt_ObjectId = aP3_PostInfo_Alt_ObjectId;
			objgxpl_getqueryordataproviderinfomain.AV18PostInfo_QueryInfo = aP4_PostInfo_QueryInfo;
			objgxpl_getqueryordataproviderinfomain.AV8BasePath = aP5_BasePath;
			objgxpl_getqueryordataproviderinfomain.AV13ObjectType = "";
			objgxpl_getqueryordataproviderinfomain.AV19QueryInfo = new Sdtgxpl_QueryInfo(context) ;
			objgxpl_getqueryordataproviderinfomain.AV9DataproviderInfo = new Sdtgxpl_DataproviderInfo(context) ;
			objgxpl_getqueryordataproviderinfomain.AV12Fields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services") ;
			objgxpl_getqueryordataproviderinfomain.AV11ErrId = 0 ;
			objgxpl_getqueryordataproviderinfomain.AV10ErrDsc = "" ;
			objgxpl_getqueryordataproviderinfomain.context.SetSubmitInitialConfig(context);
			objgxpl_getqueryordataproviderinfomain.initialize();
			// The queued instance runs executePrivate on a thread-pool thread. Exceptions there
			// are only written to the event log by executePrivateCatch.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_getqueryordataproviderinfomain);
			aP6_ObjectType=this.AV13ObjectType;
			aP7_QueryInfo=this.AV19QueryInfo;
			aP8_DataproviderInfo=this.AV9DataproviderInfo;
			aP9_Fields=this.AV12Fields;
			aP10_ErrId=this.AV11ErrId;
			aP11_ErrDsc=this.AV10ErrDsc;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_getqueryordataproviderinfomain)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// Example: an empty object name with posted query info named "Sales" takes this
			// branch. An empty object name with unnamed query info goes to the lookup below, and
			// so does any non-empty object name, even when query info is also posted.
			if ( (GeneXus.Utils.StringUtil.StrCmp(AV17PostInfo_ObjectName, "")==0) && (GeneXus.Utils.StringUtil.StrCmp(AV18PostInfo_QueryInfo.gxTpr_Name, "")!=0) )
			{
				// The posted QueryInfo object is assigned by reference. Fields is that same
				// object's own field collection, and no lookup call is made.
				AV19QueryInfo = AV18PostInfo_QueryInfo;
				AV13ObjectType = "Query";
				AV12Fields = AV18PostInfo_QueryInfo.gxTpr_Fields;
				AV11ErrId = 0;
				AV10ErrDsc = "";
			}
			else
			{
				// GXt_int1 carries the error id through the call's last out argument and is copied
				// back into AV11ErrId afterwards.
				GXt_int1 = AV11ErrId;
				// The out arguments replace the defaults set by the entry point: object type,
				// query info, data provider info and error description all come from the callee.
				new gxpl_getqueryordataproviderinfo(context ).execute(  AV16PostInfo_ApplicationNamespace,  AV8BasePath,  AV17PostInfo_ObjectName,  AV15PostInfo_Alt_ObjectType,  AV14PostInfo_Alt_ObjectId, out  AV13ObjectType, out  AV19QueryInfo, out  AV9DataproviderInfo, out  AV10ErrDsc, out  GXt_int1) ;
				AV11ErrId = GXt_int1;
				// Fields are taken only on success. With a non-zero error id, AV12Fields keeps the
				// empty collection created by the entry point.
				if ( AV11ErrId == 0 )
				{
					// Any object type other than exactly "Query" takes the data provider branch,
					// so the data provider info's fields are used.
					if ( GeneXus.Utils.StringUtil.StrCmp(AV13ObjectType, "Query") == 0 )
					{
						AV12Fields = AV19QueryInfo.gxTpr_Fields;
					}
					else
					{
						AV12Fields = AV9DataproviderInfo.gxTpr_Fields;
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private int AV14PostInfo_Alt_ObjectId ;
		private int AV11ErrId ;
		private int GXt_int1 ;
		private string AV16PostInfo_ApplicationNamespace ;
		private string AV17PostInfo_ObjectName ;
		private string AV15PostInfo_Alt_ObjectType ;
		private string AV8BasePath ;
		private string AV10ErrDsc ;
		private string AV13ObjectType ;
		private string aP6_ObjectType ;
		private Sdtgxpl_QueryInfo aP7_QueryInfo ;
		private Sdtgxpl_DataproviderInfo aP8_DataproviderInfo ;
		private IGxCollection aP9_Fields ;
		private int aP10_ErrId ;
		/// <summary>
		/// Only executeUdp assigns this field, because it has no out parameter for the error
		/// description and returns the description instead.
		/// </summary>
		private string aP11_ErrDsc ;
		/// <summary>
		/// Holds Sdtgxpl_Field items. On success the reference is replaced by the chosen info
		/// object's own field collection.
		/// </summary>
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		private IGxCollection AV12Fields ;
		private Sdtgxpl_DataproviderInfo AV9DataproviderInfo ;
		private Sdtgxpl_QueryInfo AV18PostInfo_QueryInfo ;
		private Sdtgxpl_QueryInfo AV19QueryInfo ;
	}

}
