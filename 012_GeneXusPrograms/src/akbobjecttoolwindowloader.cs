/*
 * Returns one page of knowledge-base objects of a given type as an XML dataset, filtered by a name
 * or description query. webExecute makes sure a GX_SESSION_ID cookie exists and takes the object
 * type from the first web parameter. executePrivate then loads the model and the grid parameters,
 * counts every match, keeps only those inside the Start/Limit window, and writes the dataset to
 * the response. execute runs the same path with a type supplied by the caller, and executeSubmit
 * runs it on a thread-pool thread in a separate instance.
 */
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GeneXus.Programs {
	public class akbobjecttoolwindowloader : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
	{
		public override void webExecute( )
		{
			context.SetDefaultTheme("IDE_WEB");
			initialize();
			// When the session cookie is missing or blank, it is created from the encrypted key so
			// that the decrypt on the next step has a value to read.
			if ( StringUtil.StrCmp(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID")), "") == 0 )
			{
				gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(System.DateTime.MinValue), "", (short)(0));
			}
			GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			// While no parameters have been consumed, the first web parameter becomes the object
			// type.
			if ( ( nGotPars == 0 ) )
			{
				entryPointCalled = false;
				gxfirstwebparm = GetNextPar( );
				if ( ! entryPointCalled )
				{
					AV17objType = gxfirstwebparm;
				}
			}
			if ( GxWebError == 0 )
			{
				executePrivate();
			}
			cleanup();
		}

      public override bool UseBigStack( )
      {
         return true;
      }

		/// <summary>
		/// Builds its own context and loads the data stores; IsMain makes cleanup close the
		/// connections this instance opened.
		/// </summary>
		public akbobjecttoolwindowloader( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		/// <summary>
		/// Shares the caller's context, so cleanup leaves its connections open.
		/// </summary>
		public akbobjecttoolwindowloader( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Skips the cookie and parameter handling of webExecute and uses the given type directly.
		/// </summary>
		public void execute( string aP0_objType )
		{
			this.AV17objType = aP0_objType;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// The work runs on a fresh instance, configured and initialized before queueing, so the
		/// background run has its own fields; this method returns without waiting.
		/// </summary>
		public void executeSubmit( string aP0_objType )
		{
			akbobjecttoolwindowloader objakbobjecttoolwindowloader;
			objakbobjecttoolwindowloader = new akbobjecttoolwindowloader();
			objakbobjecttoolwindowloader.AV17objType = aP0_objType;
			objakbobjecttoolwindowloader.context.SetSubmitInitialConfig(context);
			objakbobjecttoolwindowloader.initialize();
			ThreadPool.QueueUserWorkItem(new WaitCallback(executePrivateCatch), objakbobjecttoolwindowloader);
		}

		/// <summary>
		/// No caller waits for the background run, so exceptions are logged rather than rethrown.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((akbobjecttoolwindowloader)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 2", e);
			}
		}

		void executePrivate( )
		{
			GXt_SdtGxContext1 = GxContext;
			new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
			GxContext = GXt_SdtGxContext1;
			GxKbModel = GxContext.gxTpr_Model;
			// Supplies Query, Start and Limit, which drive the filter and the paging below.
			new gxuigridgetparams(context ).execute( AV10request, out  AV11params) ;
			AV12set.gxTpr_Total = 0;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12set", AV12set);
			AV12set.gxTpr_Id = (long)(GxKbModel.gxTpr_Id);
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12set", AV12set);
			// Collection items are 1-based, so the loop runs from 1 through Count.
			AV21GXV2 = 1;
			AV20GXV1 = GxKbModel.getbytype(AV17objType);
			while ( AV21GXV2 <= AV20GXV1.Count )
			{
				GxKbObject = ((SdtGxKBObject)AV20GXV1.Item(AV21GXV2));
				// An empty query matches everything; otherwise the query is upper-cased and padded
				// with '%' for LIKE, which acts as a case-insensitive prefix match: "cust" matches
				// "Customer" but not "MyCustomer".
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11params.gxTpr_Query)) || StringUtil.Like( StringUtil.Upper( GxKbObject.gxTpr_Name), StringUtil.PadR( StringUtil.Upper( AV11params.gxTpr_Query), 254, "%") ) || StringUtil.Like( StringUtil.Upper( GxKbObject.gxTpr_Description), StringUtil.PadR( StringUtil.Upper( AV11params.gxTpr_Query), 254, "%") ) )
				{
					// Total counts every match, not just the rows on the page.
					AV12set.gxTpr_Total = (short)(AV12set.gxTpr_Total+1);
					context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12set", AV12set);
					// Adds the matches numbered Start+1 through Start+Limit; with Start 20 and
					// Limit 10, matches 21 to 30 become rows.
					if ( ( AV11params.gxTpr_Start < AV12set.gxTpr_Total ) && ( AV12set.gxTpr_Total <= AV11params.gxTpr_Start + AV11params.gxTpr_Limit ) )
					{
						AV15row = new SdtKBObjectDataset_Item(context);
						AV15row.gxTpr_Name = GxKbObject.gxTpr_Name;
						context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV15row", AV15row);
						AV15row.gxTpr_Desc = GxKbObject.gxTpr_Description;
						context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV15row", AV15row);
						// The key is stored in serialized string form so it can travel in the XML.
						AV15row.gxTpr_Key = GxKbObject.gxTpr_Key.serialize();
						context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV15row", AV15row);
						AV12set.gxTpr_Items.Add(AV15row, 0);
					}
				}
				AV21GXV2 = (int)(AV21GXV2+1);
			}
			if ( ! context.isAjaxRequest( ) )
			{
				// The XML content type is set only for non-Ajax requests.
				AV16response.AppendHeader( context.GetMessage( "Content-Type", ""), context.GetMessage( "text/xml", ""));
			}
			AV16response.AddString(AV12set.ToXml(false, true, "KBObjectDataset", "NormeTra_Manager"));
			// A pending redirect is followed once and then cleared.
			if ( ! string.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
			{
				context.Redirect( context.wjLoc);
				context.wjLoc = "";
			}
			cleanup();
		}

		public void cleanup( )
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

		/// <summary>
		/// Replaces every working object with a fresh instance; it has to run before
		/// executePrivate, which execute and executeSubmit both ensure.
		/// </summary>
		public override void initialize( )
		{
			GXKey = "";
			gxfirstwebparm = "";
			GxContext = new SdtGxContext( context);
			GXt_SdtGxContext1 = new SdtGxContext( context);
			GxKbModel = new SdtGxKBModel(context);
			AV10request = new GeneXus.Http.Server.GxHttpRequest( context);
			AV11params = new SdtgxuiGridParams(context);
			AV12set = new SdtKBObjectDataset(context);
			AV20GXV1 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			GxKbObject = new SdtGxKBObject(context);
			AV15row = new SdtKBObjectDataset_Item(context);
			AV16response = new GeneXus.Http.Server.GxHttpResponse( context);
			context.Gx_err = 0;
		}

		private short gxcookieaux;
		private short nGotPars;
		private short GxWebError;
		private int AV21GXV2;
		private string GXKey;
		private string gxfirstwebparm;
		private string AV17objType;
		private bool entryPointCalled;
		private GeneXus.Http.Server.GxHttpRequest AV10request;
		private GeneXus.Http.Server.GxHttpResponse AV16response;
		[ObjectCollection(ItemType=typeof( SdtGxKBObject ))]
		private IGxCollection AV20GXV1 ;
		private SdtGxContext GxContext ;
		private SdtGxContext GXt_SdtGxContext1 ;
		private SdtGxKBModel GxKbModel ;
		private SdtGxKBObject GxKbObject ;
		private SdtgxuiGridParams AV11params ;
		private SdtKBObjectDataset AV12set ;
		private SdtKBObjectDataset_Item AV15row ;
	}
}
