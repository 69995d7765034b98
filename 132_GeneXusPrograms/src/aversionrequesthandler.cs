/*
 * Handles a web request that acts on one knowledge-base version and writes a JSON list of
 * key/value items to the response. The request's "method" value picks the action and its
 * "versionid" value picks the version. webExecute makes sure a session cookie exists and then runs
 * executePrivate. executePrivate loads the context through getcontext and checks it before
 * dispatching on the method. A branch may add its own result item, and every request then gets a
 * "code" and a "description" item. The "setasactive" branch passes the id to setcurrentversionid,
 * which stores it in the session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Controls;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
namespace GeneXus.Programs
{
	public class aversionrequesthandler : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
	{
		public override void webExecute( )
		{
			context.SetDefaultTheme("IDE_WEB");
			initialize();
			// When the GX_SESSION_ID cookie is missing or blank, one is set holding the encryption
			// key encrypted with the server key, so the decrypt on the next step always has a
			// cookie to read.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
			{
				gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
			}
			GXKey = Crypto.Decrypt64( context.GetCookie("GX_SESSION_ID"), Crypto.GetServerKey( ));
			if ( nGotPars == 0 )
			{
				entryPointCalled = false;
				gxfirstwebparm = GetNextPar( );
			}
			if ( GxWebError == 0 )
			{
				executePrivate();
			}
			cleanup();
		}

		public override bool UseBigStack( )
		{
			return true ;
		}

		/// <summary>
		/// Building its own context sets IsMain, so cleanup closes the connections; the constructor
		/// that takes a context shares the caller's and leaves them open.
		/// </summary>
		public aversionrequesthandler( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		public aversionrequesthandler( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( )
		{
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Runs a new instance, configured from the caller's context, on a thread-pool thread;
		/// exceptions there go to the event log instead of reaching the caller.
		/// </summary>
		public void executeSubmit( )
		{
			aversionrequesthandler objaversionrequesthandler;
			objaversionrequesthandler = new aversionrequesthandler();
			objaversionrequesthandler.context.SetSubmitInitialConfig(context);
			objaversionrequesthandler.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(executePrivateCatch),objaversionrequesthandler);
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((aversionrequesthandler)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 2", e);
			}
		}

		void executePrivate( )
		{
			// getcontext returns the context through an out parameter, so the temporary
			// GXt_SdtGxContext1 carries it into GxContext.
			GXt_SdtGxContext1 = GxContext;
			new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
			GxContext = GXt_SdtGxContext1;
			// Both a selected knowledge base and an authenticated user are required; otherwise
			// invalidoperationexception is called before the method dispatch.
			if ( ! ( GxContext.gxTpr_Kbselected && GxContext.gxTpr_Authenticated ) )
			{
				new SdtGxUtil(context ).invalidoperationexception( ) ;
			}
			AV8method = AV11httpRequest.GetValue("method");
			// NumberUtil.Val parses with "." as the decimal separator and the result is truncated
			// to long; every getversion call below casts it to int.
			AV10versionId = (long)(NumberUtil.Val( AV11httpRequest.GetValue("versionid"), "."));
			// The method name is lowercased before comparing, so "NewVersion" and "newversion"
			// both match.
			if ( StringUtil.StrCmp(StringUtil.Lower( AV8method), "newversion") == 0 )
			{
				AV9newVersionName = AV11httpRequest.GetValue("newversionname");
				GxKBVersion = GxContext.gxTpr_Knowledgebase.getversion((int)(AV10versionId));
				// A frozen version gets a new version through createversion, and an unfrozen one
				// goes through freeze; both take the new name twice and return the new id and any
				// error text through out parameters.
				if ( GxKBVersion.gxTpr_Isfrozen )
				{
					// GXt_int2 bridges the long AV19newVersionId to the int out parameter, then
					// copies the result back.
					GXt_int2 = (int)(AV19newVersionId);
					AV17ok = GxKBVersion.createversion(AV9newVersionName, AV9newVersionName, out  AV18errorDesc, out  GXt_int2) ;
					AV19newVersionId = GXt_int2;
				}
				else
				{
					GXt_int2 = (int)(AV19newVersionId);
					AV17ok = GxKBVersion.freeze(AV9newVersionName, AV9newVersionName, out  AV18errorDesc, out  GXt_int2) ;
					AV19newVersionId = GXt_int2;
				}
				// On success, the version with the returned id is marked unprotected, whichever
				// of the two paths ran.
				if ( AV17ok )
				{
					GxContext.gxTpr_Knowledgebase.getversion((int)(AV19newVersionId)).gxTpr_Protectedversion = false;
				}
				AV14resultItem = new SdtKeyValuePair_KeyValuePairItem(context);
				AV14resultItem.gxTpr_Key = "newversionid";
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
				// On failure the value is "-1"; on success an id of 42 is formatted to width 10
				// and trimmed to "42".
				AV14resultItem.gxTpr_Value = (AV17ok ? StringUtil.Trim( StringUtil.Str( (decimal)(AV19newVersionId), 10, 0)) : "-1");
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
				AV13result.Add(AV14resultItem, 0);
			}
			else if ( StringUtil.StrCmp(StringUtil.Lower( AV8method), "setasactive") == 0 )
			{
				// Activating a version always reports success, since the result of
				// setcurrentversionid is not checked.
				AV17ok = true;
				new setcurrentversionid(context ).execute(  AV10versionId) ;
			}
			else if ( StringUtil.StrCmp(StringUtil.Lower( AV8method), "canremove") == 0 )
			{
				GxKBVersion = GxContext.gxTpr_Knowledgebase.getversion((int)(AV10versionId));
				AV14resultItem = new SdtKeyValuePair_KeyValuePairItem(context);
				AV14resultItem.gxTpr_Key = "canremove";
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
				// The answer is "1" when the version can be removed and "0" otherwise.
				if ( GxKBVersion.canremoveversion() )
				{
					AV14resultItem.gxTpr_Value = "1";
					context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
				}
				else
				{
					AV14resultItem.gxTpr_Value = "0";
					context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
				}
				AV13result.Add(AV14resultItem, 0);
				AV17ok = true;
			}
			else if ( StringUtil.StrCmp(StringUtil.Lower( AV8method), "protectorunprotectversion") == 0 )
			{
				GxKBVersion = GxContext.gxTpr_Knowledgebase.getversion((int)(AV10versionId));
				// Flips the protected flag in place; this branch adds no result item and always
				// reports success.
				if ( GxKBVersion.gxTpr_Protectedversion )
				{
					GxKBVersion.gxTpr_Protectedversion = false;
					context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "GxKBVersion", GxKBVersion);
				}
				else
				{
					GxKBVersion.gxTpr_Protectedversion = true;
					context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "GxKBVersion", GxKBVersion);
				}
				AV17ok = true;
			}
			else if ( StringUtil.StrCmp(StringUtil.Lower( AV8method), "protectedversion") == 0 )
			{
				GxKBVersion = GxContext.gxTpr_Knowledgebase.getversion((int)(AV10versionId));
				AV14resultItem = new SdtKeyValuePair_KeyValuePairItem(context);
				AV14resultItem.gxTpr_Key = "protectedversion";
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
				// A frozen version reports "2" whatever its protected flag; otherwise "1" means
				// protected and "0" unprotected.
				if ( GxKBVersion.gxTpr_Isfrozen )
				{
					AV14resultItem.gxTpr_Value = "2";
					context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
				}
				else
				{
					if ( GxKBVersion.gxTpr_Protectedversion )
					{
						AV14resultItem.gxTpr_Value = "1";
						context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
					}
					else
					{
						AV14resultItem.gxTpr_Value = "0";
						context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
					}
				}
				AV13result.Add(AV14resultItem, 0);
				AV17ok = true;
			}
			else if ( StringUtil.StrCmp(StringUtil.Lower( AV8method), "remove") == 0 )
			{
				GxKBVersion = GxContext.gxTpr_Knowledgebase.getversion((int)(AV10versionId));
				// Parentid is read from the same object after removeversion, and the key comes
				// from GetMessage("parentid") rather than a literal.
				GxKBVersion.removeversion();
				AV17ok = true;
				AV14resultItem = new SdtKeyValuePair_KeyValuePairItem(context);
				AV14resultItem.gxTpr_Key = context.GetMessage( "parentid", "");
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
				AV14resultItem.gxTpr_Value = StringUtil.Trim( StringUtil.Str( (decimal)(GxKBVersion.gxTpr_Parentid), 9, 0));
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
				AV13result.Add(AV14resultItem, 0);
			}
			// These two items are added for every method, including an unmatched one, where AV17ok
			// stays false and the code is "1".
			AV14resultItem = new SdtKeyValuePair_KeyValuePairItem(context);
			AV14resultItem.gxTpr_Key = "code";
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
			// "0" means success and "1" failure.
			AV14resultItem.gxTpr_Value = (AV17ok ? "0" : "1");
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
			AV13result.Add(AV14resultItem, 0);
			AV14resultItem = new SdtKeyValuePair_KeyValuePairItem(context);
			AV14resultItem.gxTpr_Key = "description";
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
			// Only the newversion branch can fill AV18errorDesc, so a failure from any other path
			// has an empty description.
			AV14resultItem.gxTpr_Value = (AV17ok ? "" : AV18errorDesc);
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14resultItem", AV14resultItem);
			AV13result.Add(AV14resultItem, 0);
			// The whole collection is serialized once into the response body after all items are
			// added.
			AV12httpResponse.AddString(AV13result.ToJSonString(false));
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
			{
				context.Redirect( context.wjLoc);
				context.wjLoc = "";
			}
			// executePrivate ends with cleanup, and webExecute calls cleanup again after it
			// returns.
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
		/// Resets the fields for a new run; AV17ok and AV19newVersionId are not reset here.
		/// </summary>
		public override void initialize( )
		{
			GXKey = "";
			gxfirstwebparm = "";
			GxContext = new SdtGxContext(context);
			GXt_SdtGxContext1 = new SdtGxContext(context);
			AV8method = "";
			AV11httpRequest = new GxHttpRequest( context);
			AV9newVersionName = "";
			GxKBVersion = new SdtGxKbVersion(context);
			AV18errorDesc = "";
			AV14resultItem = new SdtKeyValuePair_KeyValuePairItem(context);
			// The result collection holds SdtKeyValuePair_KeyValuePairItem objects and is what
			// gets serialized to JSON.
			AV13result = new GxObjectCollection( context, "KeyValuePair.KeyValuePairItem", "NormeTra_Manager", "SdtKeyValuePair_KeyValuePairItem", "GeneXus.Programs");
			AV12httpResponse = new GxHttpResponse( context);
			context.Gx_err = 0;
		}

		private short gxcookieaux ;
		private short nGotPars ;
		private short GxWebError ;
		private int GXt_int2 ;
		private long AV10versionId ;
		private long AV19newVersionId ;
		private string GXKey ;
		private string gxfirstwebparm ;
		private string AV8method ;
		private string AV9newVersionName ;
		private string AV18errorDesc ;
		private bool entryPointCalled ;
		private bool AV17ok ;
		private GxHttpRequest AV11httpRequest ;
		private GxHttpResponse AV12httpResponse ;
		[ObjectCollection(ItemType=typeof( SdtKeyValuePair_KeyValuePairItem ))]
		private IGxCollection AV13result ;
		private SdtGxContext GxContext ;
		private SdtGxContext GXt_SdtGxContext1 ;
		private SdtGxKbVersion GxKBVersion ;
		private SdtKeyValuePair_KeyValuePairItem AV14resultItem ;
	}

}
