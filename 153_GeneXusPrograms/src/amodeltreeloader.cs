/*
 * Answers a tree control's request to expand one node of a knowledge-base model tree, returning
 * that node's children as a serialized collection of tree nodes. webExecute, execute and
 * executeSubmit all go through initialize and then executePrivate. executePrivate reads the "Node"
 * request value and picks one routine by matching it against fixed ids or an id prefix. Each
 * routine fills the shared AV15ModelTreeNodeCollection, mostly through S1150 or S141, which read
 * the current object from the GxKBObject field. The sorted listings first build a name-ordered
 * list in AV23collection through S181, then emit it.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Notifications;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web.Notifications;
using GeneXus.Web.Security;
using GeneXus.WebControls;
using GeneXus.XML;
using System.Threading;
namespace GeneXus.Programs
{
	/// <summary>
	/// Implementing IRequiresSessionState makes ASP.NET load session state before this handler
	/// runs.
	/// </summary>
	public class amodeltreeloader : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// HTTP entry point. Session-cookie setup and parameter reading happen before
		/// executePrivate runs, and cleanup always runs last.
		/// </summary>
		public override void webExecute( )
		{
			this.context.SetDefaultTheme("IDE_WEB");
			initialize();
			// A missing or blank GX_SESSION_ID cookie counts as not ready, and a fresh encrypted
			// key is stored in it first.
			bool isCryptoReady = !string.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID")));
			if ( ! (isCryptoReady) )
			{
				gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (short)(0));
			}
			// Decrypted only after the cookie is known to exist, so GXKey holds the key from
			// either an existing cookie or the one just set.
			GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			// When nGotPars is zero, the first web parameter is read into AV17parm. The tree
			// itself is chosen by the "Node" request value, not by this parameter.
			bool OutputEnabled = (bool)(!(nGotPars==0));
			if ( ! ( OutputEnabled ) )
			{
				entryPointCalled = false;
				gxfirstwebparm = GetNextPar( );
				if ( ! entryPointCalled )
				{
					AV17parm = gxfirstwebparm;
				}
			}
			// Output is produced only when no web error was recorded during parameter handling.
			OutputEnabled = (bool)(GxWebError==0);
			if ( OutputEnabled )
			{
				executePrivate();
			}
			cleanup();
		}

		public override bool UseBigStack()
		{
			return true;
		}

		/// <summary>
		/// Standalone use: builds its own context and data stores, and IsMain makes cleanup close
		/// the connections at the end.
		/// </summary>
		public amodeltreeloader( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("IDE_WEB");
		}

		/// <summary>
		/// Nested use: shares the caller's context, and IsMain false leaves the connections open
		/// for the caller.
		/// </summary>
		public amodeltreeloader( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous call from other code. initialize must run first because executePrivate uses
		/// the request, response and collections it creates.
		/// </summary>
		public void execute( string aP0_parm )
		{
			AV17parm = aP0_parm;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Runs the tree build on a fresh instance on a thread-pool worker and returns at once. The
		/// new instance gets its own context, seeded with the caller's submit settings.
		/// </summary>
		public void executeSubmit( string aP0_parm )
		{
			amodeltreeloader objamodeltreeloader;
			objamodeltreeloader = new amodeltreeloader();
			objamodeltreeloader.AV17parm = aP0_parm;
			objamodeltreeloader.context.SetSubmitInitialConfig(context);
			objamodeltreeloader.initialize();
			ThreadPool.QueueUserWorkItem(executePrivateCatch, objamodeltreeloader);
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((amodeltreeloader)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{				
				// The exception is logged and not rethrown: nothing catches it on the worker thread.
				GXUtil.SaveToEventLog("GeneXus X Evolution 2", e);
			}
		}

		/// <summary>
		/// Builds the reply for one node. The result goes to the response instead of being
		/// returned, so a caller sees nothing unless the response is written out.
		/// </summary>
		void executePrivate( )
		{
			// Refreshes GxContext from getcontext so GxKBModel reflects the current model before
			// any routine reads it.
			GXt_SdtGxContext1 = GxContext;
			new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
			GxContext = GXt_SdtGxContext1;
			GxKBModel = GxContext.gxTpr_Model;
			// The node id sent by the tree control decides which branch below runs.
			AV16node = AV18Request.GetValue("Node");
			AV20tree = "";
			// Cleared so only this request's children are sent back.
			AV15ModelTreeNodeCollection.Clear();
			// The root reply holds category folders (S20172) first, then the model's root object
			// (S1150), then the fixed group nodes from S1584, in that order.
			if ( StringUtil.StrCmp(AV16node, "ROOT") == 0 )
			{
				/* Execute user subroutine: S20172 */
				S20172 ();
				// If a subroutine set returnInSub, cleanup runs and the request ends without
				// writing any output.
				if (returnInSub) 
				{
					cleanup();
					if (true) return;
				}
				GxKBObject = GxKBModel.getroot();
				/* Execute user subroutine: S1150 */
				S1150 ();
				if (returnInSub) 
				{
					cleanup();
					if (true) return;
				}
				/* Execute user subroutine: S1584 */
				S1584 ();
				if (returnInSub) 
				{
					cleanup();
					if (true) return;
				}
			}
			else
			{
				// CustomizationNode, LocalizationNode and ThemesNode are fixed ids handed out by
				// S1584 and S16126.
				if ( StringUtil.StrCmp(AV16node, "CustomizationNode") == 0 )
				{
					/* Execute user subroutine: S16126 */
					S16126 ();
					if (returnInSub) 
					{
						cleanup();
						if (true) return;
					}
				}
				else
				{
					if ( StringUtil.StrCmp(AV16node, "LocalizationNode") == 0 )
					{
						/* Execute user subroutine: S17152 */
						S17152 ();
						if (returnInSub) 
						{
							cleanup();
							if (true) return;
						}
					}
					else
					{
						if ( StringUtil.StrCmp(AV16node, "ThemesNode") == 0 )
						{
							/* Execute user subroutine: S19162 */
							S19162 ();
							if (returnInSub) 
							{
								cleanup();
								if (true) return;
							}
						}
						else
						{
							// Only the first 36 characters are compared, so ids that start with
							// this key and go on further still match. S1369 then deserializes the
							// whole id.
							if ( StringUtil.StrCmp(StringUtil.Substring( AV16node, 1, 36), "00000000-0000-0000-0000-000000000006") == 0 )
							{
								/* Execute user subroutine: S1369 */
								S1369 ();
								if (returnInSub) 
								{
									cleanup();
									if (true) return;
								}
							}
							else
							{
								if ( StringUtil.StrCmp(AV16node, "TablesNode") == 0 )
								{
									/* Execute user subroutine: S21200 */
									S21200 ();
									if (returnInSub) 
									{
										cleanup();
										if (true) return;
									}
								}
								else
								{
									// S1584 uses exactly this key as the documentation node's id,
									// so expanding that node lands here.
									if ( StringUtil.StrCmp(StringUtil.Substring( AV16node, 1, 36), "faeb588c-dcce-4dad-9af3-cdd11b961a32") == 0 )
									{
										/* Execute user subroutine: S22226 */
										S22226 ();
										if (returnInSub) 
										{
											cleanup();
											if (true) return;
										}
									}
									else
									{
										// Any id not matched above falls to S1261, which treats it
										// as a serialized entity key and lists that entity's
										// children.
										if ( StringUtil.StrCmp(AV16node, "OrphenDocumentsNode") == 0 )
										{
											/* Execute user subroutine: S23249 */
											S23249 ();
											if (returnInSub) 
											{
												cleanup();
												if (true) return;
											}
										}
										else
										{
											/* Execute user subroutine: S1261 */
											S1261 ();
											if (returnInSub) 
											{
												cleanup();
												if (true) return;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// The whole collection is turned into JavaScript source and sent as the response body.
			AV20tree = ((GeneXus.Utils.GxSimpleCollection)(AV15ModelTreeNodeCollection)).ToJavascriptSource();
			// Ajax requests keep their default content type. Other requests are labeled text/xml.
			if ( ! context.isAjaxRequest( ) )
			{
				AV19response.AppendHeader("Content-Type", "text/xml");
			}
			AV19response.AddString(AV20tree);
			// A redirect queued in wjLoc during the build is issued and then cleared so it is not
			// repeated.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
			{
				context.Redirect( context.wjLoc );
				context.wjLoc = "";
			}
			cleanup();
		}

		/// <summary>
		/// Turns the current GxKBObject into a tree node and appends it. Callers must set
		/// GxKBObject and GxKBModel beforehand.
		/// </summary>
		protected void S1150( )
		{
			/* 'ADDOBJECT' Routine */
			AV14ModelTreeNode = new SdtModelTreeNode(context);
			// The serialized key becomes the node id, so expanding this node sends the key back
			// and S1261 can deserialize it.
			AV14ModelTreeNode.gxTpr_Id = GxKBObject.gxTpr_Key.serialize();
			// Each property change is pushed into the ajax response state, which is why this call
			// follows every assignment in these routines.
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Text = GxKBObject.gxTpr_Name;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			// A node is marked as a leaf when the model reports no children for its key.
			AV14ModelTreeNode.gxTpr_Leaf = ! GxKBModel.haschildren(GxKBObject.gxTpr_Key);
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			// The icon is looked up for every type except one fixed type key. For that type it is
			// set only when the node is a leaf, so non-leaf nodes of that type get no icon here.
			if ( ( StringUtil.StrCmp(StringUtil.Lower( GxKBObject.gxTpr_Type), "00000000-0000-0000-0000-000000000008") != 0 ) || AV14ModelTreeNode.gxTpr_Leaf )
			{
				GXt_char2 = "";
				new geticonurl(context ).execute( GxKBObject.gxTpr_Type, out  GXt_char2) ;
				AV14ModelTreeNode.gxTpr_Icon = GXt_char2;
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			}
			// Position 0 appends, so nodes keep the order in which they were added.
			AV15ModelTreeNodeCollection.Add(AV14ModelTreeNode, 0);
		}

		/// <summary>
		/// Lists the direct children of the entity whose serialized key is the requested node id,
		/// in the order getchildren returns them.
		/// </summary>
		protected void S1261( )
		{
			/* 'CHILDREN' Routine */
			GxEntityKey.deserialize( AV16node);
			// GX collections are 1-based, so the loop runs from 1 through Count. An empty result
			// adds nothing.
			AV30GXV1 = GxKBModel.getchildren(GxEntityKey);
			AV31GXV2 = 1;
			while ( AV31GXV2 <= AV30GXV1.Count )
			{
				GxKBObject = ((SdtGxKBObject)AV30GXV1.Item(AV31GXV2));
				AV14ModelTreeNode = new SdtModelTreeNode(context);
				/* Execute user subroutine: S1150 */
				S1150 ();
				if (returnInSub) return;
				AV31GXV2 = (int)(AV31GXV2+1);
			}
		}

		/// <summary>
		/// Lists the members of the category object named by the node id. Members of the same fixed
		/// type as the category become folders through S141, and all other members go through
		/// S1150.
		/// </summary>
		protected void S1369( )
		{
			/* 'CHILDRENCATEGORY' Routine */
			GXt_SdtGxContext1 = GxContext;
			new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
			GxContext = GXt_SdtGxContext1;
			GxKBModel = GxContext.gxTpr_Model;
			// The full node id, not just its 36-character prefix, is deserialized into the key.
			GxEntityKey.deserialize( AV16node);
			GxKBObject = GxKBObject.get(GxKBModel,  GxEntityKey);
			GxCategory = GxCategory.get(GxKBObject, GxKBModel);
			AV32GXV3 = GxCategory.getmembers();
			AV33GXV4 = 1;
			while ( AV33GXV4 <= AV32GXV3.Count )
			{
				GxKBObject = ((SdtGxKBObject)AV32GXV3.Item(AV33GXV4));
				// Nested folders of this type get their leaf flag from their own membership, not
				// from haschildren.
				if ( StringUtil.StrCmp(GxKBObject.gxTpr_Type, "00000000-0000-0000-0000-000000000006") == 0 )
				{
					/* Execute user subroutine: S141 */
					S141 ();
					if (returnInSub) return;
				}
				else
				{
					/* Execute user subroutine: S1150 */
					S1150 ();
					if (returnInSub) return;
				}
				AV33GXV4 = (int)(AV33GXV4+1);
			}
		}

		/// <summary>
		/// Adds five fixed group nodes after the root object: Domains, Tables, Customization, the
		/// documentation node and Files. Domains and Files are leaves.
		/// </summary>
		protected void S1584( )
		{
			/* 'DOMAIN' Routine */
			AV14ModelTreeNode = new SdtModelTreeNode(context);
			// These fixed ids are matched again in executePrivate when the client expands the
			// node.
			AV14ModelTreeNode.gxTpr_Id = "DomainsNode";
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Text = context.GetMessage( "Domains", "");
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Leaf = true;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			GXt_char2 = "";
			new geticonurl(context ).execute( "00972a17-9975-449e-aab1-d26165d51393", out  GXt_char2) ;
			AV14ModelTreeNode.gxTpr_Icon = GXt_char2;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV15ModelTreeNodeCollection.Add(AV14ModelTreeNode, 0);
			AV14ModelTreeNode = new SdtModelTreeNode(context);
			AV14ModelTreeNode.gxTpr_Id = "TablesNode";
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Text = context.GetMessage( "Tables", "");
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Leaf = false;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			// This icon comes from a themed image path instead of geticonurl.
			AV14ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "5e8ea873-4111-4f1b-89ab-9fe9ae47e605", "", context.GetTheme( )));
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV15ModelTreeNodeCollection.Add(AV14ModelTreeNode, 0);
			AV14ModelTreeNode = new SdtModelTreeNode(context);
			AV14ModelTreeNode.gxTpr_Id = "CustomizationNode";
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Text = context.GetMessage( "Customization", "");
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Leaf = false;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV15ModelTreeNodeCollection.Add(AV14ModelTreeNode, 0);
			AV14ModelTreeNode = new SdtModelTreeNode(context);
			// This id doubles as the prefix that executePrivate tests to route expansion to
			// S22226.
			AV14ModelTreeNode.gxTpr_Id = "faeb588c-dcce-4dad-9af3-cdd11b961a32";
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Text = context.GetMessage( "DocumentationTranslated", "");
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Leaf = false;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			GXt_char2 = "";
			new geticonurl(context ).execute( "babf62c5-0111-49e9-a1c3-cc004d90900a", out  GXt_char2) ;
			AV14ModelTreeNode.gxTpr_Icon = GXt_char2;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV15ModelTreeNodeCollection.Add(AV14ModelTreeNode, 0);
			AV14ModelTreeNode = new SdtModelTreeNode(context);
			AV14ModelTreeNode.gxTpr_Id = "FilesNode";
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Text = context.GetMessage( "Files", "");
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Leaf = true;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			GXt_char2 = "";
			new geticonurl(context ).execute( "1132ac08-290f-4fd1-bd18-64777b7329d1", out  GXt_char2) ;
			AV14ModelTreeNode.gxTpr_Icon = GXt_char2;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV15ModelTreeNodeCollection.Add(AV14ModelTreeNode, 0);
		}

		/// <summary>
		/// Children of CustomizationNode: Localization and Themes, which can be expanded, and
		/// Images, which is a leaf.
		/// </summary>
		protected void S16126( )
		{
			/* 'CUSTOMIZATION' Routine */
			AV14ModelTreeNode = new SdtModelTreeNode(context);
			AV14ModelTreeNode.gxTpr_Id = "LocalizationNode";
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Text = context.GetMessage( "Localization", "");
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Leaf = false;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "cd691159-4597-4e45-8b68-c9f23bb2b569", "", context.GetTheme( )));
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV15ModelTreeNodeCollection.Add(AV14ModelTreeNode, 0);
			AV14ModelTreeNode = new SdtModelTreeNode(context);
			AV14ModelTreeNode.gxTpr_Id = "ThemesNode";
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Text = context.GetMessage( "Themes", "");
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Leaf = false;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			GXt_char2 = "";
			new geticonurl(context ).execute( "c804fdbd-7c0b-440d-8527-4316c92649a6", out  GXt_char2) ;
			AV14ModelTreeNode.gxTpr_Icon = GXt_char2;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV15ModelTreeNodeCollection.Add(AV14ModelTreeNode, 0);
			AV14ModelTreeNode = new SdtModelTreeNode(context);
			AV14ModelTreeNode.gxTpr_Id = "ImagesNode";
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Text = context.GetMessage( "Images", "");
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Leaf = true;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			GXt_char2 = "";
			new geticonurl(context ).execute( "9fb193d9-64a4-4d30-b129-ff7c76830f7e", out  GXt_char2) ;
			AV14ModelTreeNode.gxTpr_Icon = GXt_char2;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV15ModelTreeNodeCollection.Add(AV14ModelTreeNode, 0);
		}

		/// <summary>
		/// Sorts all objects of one fixed type by name through S181, then emits them with S1150.
		/// AV23collection is cleared first because other routines use it too.
		/// </summary>
		protected void S17152( )
		{
			/* 'LANGUAGES' Routine */
			AV23collection.Clear();
			AV34GXV5 = GxKBModel.getbytype("88313f43-5eb2-0000-0028-e8d9f5bf9588");
			AV35GXV6 = 1;
			while ( AV35GXV6 <= AV34GXV5.Count )
			{
				GxKBObject = ((SdtGxKBObject)AV34GXV5.Item(AV35GXV6));
				/* Execute user subroutine: S181 */
				S181 ();
				if (returnInSub) return;
				AV35GXV6 = (int)(AV35GXV6+1);
			}
			// The second loop emits in sorted order. Emitting inside the first loop would follow
			// getbytype's order instead.
			AV36GXV7 = 1;
			while ( AV36GXV7 <= AV23collection.Count )
			{
				GxKBObject = ((SdtGxKBObject)AV23collection.Item(AV36GXV7));
				/* Execute user subroutine: S1150 */
				S1150 ();
				if (returnInSub) return;
				AV36GXV7 = (int)(AV36GXV7+1);
			}
		}

		/// <summary>
		/// Same two-pass sort-then-emit as S17152, over another fixed type key.
		/// </summary>
		protected void S19162( )
		{
			/* 'THEMES' Routine */
			AV23collection.Clear();
			AV37GXV8 = GxKBModel.getbytype("c804fdbd-7c0b-440d-8527-4316c92649a6");
			AV38GXV9 = 1;
			while ( AV38GXV9 <= AV37GXV8.Count )
			{
				GxKBObject = ((SdtGxKBObject)AV37GXV8.Item(AV38GXV9));
				/* Execute user subroutine: S181 */
				S181 ();
				if (returnInSub) return;
				AV38GXV9 = (int)(AV38GXV9+1);
			}
			AV39GXV10 = 1;
			while ( AV39GXV10 <= AV23collection.Count )
			{
				GxKBObject = ((SdtGxKBObject)AV23collection.Item(AV39GXV10));
				/* Execute user subroutine: S1150 */
				S1150 ();
				if (returnInSub) return;
				AV39GXV10 = (int)(AV39GXV10+1);
			}
		}

		/// <summary>
		/// Collects the categories for a fixed key, sorts them by name into AV23collection, then
		/// emits each as a folder through S141.
		/// </summary>
		protected void S20172( )
		{
			/* 'CATEGORIES' Routine */
			GXt_SdtGxContext1 = GxContext;
			new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
			GxContext = GXt_SdtGxContext1;
			GxKBModel = GxContext.gxTpr_Model;
			AV23collection.Clear();
			AV40GXV11 = GxKBModel.getcategories("00000000-0000-0000-0000-000000000006");
			AV41GXV12 = 1;
			while ( AV41GXV12 <= AV40GXV11.Count )
			{
				GxKBObject = ((SdtGxKBObject)AV40GXV11.Item(AV41GXV12));
				/* Execute user subroutine: S181 */
				S181 ();
				if (returnInSub) return;
				AV41GXV12 = (int)(AV41GXV12+1);
			}
			// GxKBObject is reassigned for each folder. executePrivate sets it to the model root
			// only after this routine returns.
			AV42GXV13 = 1;
			while ( AV42GXV13 <= AV23collection.Count )
			{
				GxKBObject = ((SdtGxKBObject)AV23collection.Item(AV42GXV13));
				/* Execute user subroutine: S141 */
				S141 ();
				if (returnInSub) return;
				AV42GXV13 = (int)(AV42GXV13+1);
			}
		}

		/// <summary>
		/// Adds the current GxKBObject as a folder node. Its leaf flag depends on the category's
		/// settings, not on haschildren.
		/// </summary>
		protected void S141( )
		{
			/* 'ADDFOLDER' Routine */
			GxCategory = GxCategory.get(GxKBObject, GxKBModel);
			AV14ModelTreeNode = new SdtModelTreeNode(context);
			AV14ModelTreeNode.gxTpr_Id = GxKBObject.gxTpr_Key.serialize();
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Text = GxKBObject.gxTpr_Name;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			// A category shown in the tree can be expanded only when it has members. A category
			// not shown there is always a leaf.
			if ( GxCategory.gxTpr_Showinmodeltree )
			{
				AV14ModelTreeNode.gxTpr_Leaf = GxCategory.getmembers().Count == 0;
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			}
			else
			{
				AV14ModelTreeNode.gxTpr_Leaf = true;
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			}
			GXt_char2 = "";
			new geticonurl(context ).execute( GxKBObject.gxTpr_Type, out  GXt_char2) ;
			AV14ModelTreeNode.gxTpr_Icon = GXt_char2;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV15ModelTreeNodeCollection.Add(AV14ModelTreeNode, 0);
		}

		/// <summary>
		/// Sorted listing for TablesNode, the same two-pass pattern over the type key passed to
		/// getbytype.
		/// </summary>
		protected void S21200( )
		{
			/* 'TABLES' Routine */
			AV23collection.Clear();
			AV43GXV14 = GxKBModel.getbytype("857ca50e-7905-0000-0007-c5d9ff2975ec");
			AV44GXV15 = 1;
			while ( AV44GXV15 <= AV43GXV14.Count )
			{
				GxKBObject = ((SdtGxKBObject)AV43GXV14.Item(AV44GXV15));
				/* Execute user subroutine: S181 */
				S181 ();
				if (returnInSub) return;
				AV44GXV15 = (int)(AV44GXV15+1);
			}
			AV45GXV16 = 1;
			while ( AV45GXV16 <= AV23collection.Count )
			{
				GxKBObject = ((SdtGxKBObject)AV23collection.Item(AV45GXV16));
				/* Execute user subroutine: S1150 */
				S1150 ();
				if (returnInSub) return;
				AV45GXV16 = (int)(AV45GXV16+1);
			}
		}

		/// <summary>
		/// Inserts GxKBObject into AV23collection, keeping it sorted by lower-cased name. For
		/// example, with Alpha and Delta present, "beta" passes Alpha, and at counter 2 "beta" &lt;
		/// "delta", so it goes in at position 2, giving Alpha, beta, Delta.
		/// </summary>
		protected void S181( )
		{
			/* 'INSERTELEMENT' Routine */
			AV25counter = 1;
			AV26found = false;
			while ( AV25counter <= AV23collection.Count && ! AV26found )
			{
				// The test is strict. An equal name does not stop the scan, so duplicates go after
				// existing items with the same name.
				if ( StringUtil.StrCmp(StringUtil.Lower( GxKBObject.gxTpr_Name), StringUtil.Lower( ((SdtGxKBObject)AV23collection.Item(AV25counter)).gxTpr_Name)) < 0 )
				{
					AV26found = true;
					AV23collection.Add(GxKBObject, (int)(AV25counter));
				}
				AV25counter = (short)(AV25counter+1);
			}
			// On an empty list, or when the name sorts after every item, the loop finds no spot
			// and position 0 appends to the end.
			if ( ! AV26found )
			{
				AV23collection.Add(GxKBObject, 0);
			}
		}

		/// <summary>
		/// Children of the documentation node: a leaf for the main document and an expandable
		/// OrphenDocumentsNode.
		/// </summary>
		protected void S22226( )
		{
			/* 'DOCUMENTATIONNODE' Routine */
			AV14ModelTreeNode = new SdtModelTreeNode(context);
			GxKBObject = new SdtGxDocument(context).maindocument(GxContext.gxTpr_Model);
			// With no main document, the fixed id DocumentationNode is used in place of a
			// serialized key.
			if ( GxKBObject.gxTpr_Isnull )
			{
				AV14ModelTreeNode.gxTpr_Id = "DocumentationNode";
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			}
			else
			{
				AV14ModelTreeNode.gxTpr_Id = GxKBObject.gxTpr_Key.serialize();
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			}
			AV14ModelTreeNode.gxTpr_Text = context.GetMessage( "Main Document", "");
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Leaf = true;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			GXt_char2 = "";
			new geticonurl(context ).execute( "faeb588c-dcce-4dad-9af3-cdd11b961a32", out  GXt_char2) ;
			AV14ModelTreeNode.gxTpr_Icon = GXt_char2;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV15ModelTreeNodeCollection.Add(AV14ModelTreeNode, 0);
			AV14ModelTreeNode = new SdtModelTreeNode(context);
			// Expanding this id runs S23249 in executePrivate.
			AV14ModelTreeNode.gxTpr_Id = "OrphenDocumentsNode";
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Text = context.GetMessage( "Orphan Documents", "");
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV14ModelTreeNode.gxTpr_Leaf = false;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			GXt_char2 = "";
			new geticonurl(context ).execute( "faeb588c-dcce-4dad-9af3-cdd11b961a32", out  GXt_char2) ;
			AV14ModelTreeNode.gxTpr_Icon = GXt_char2;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV14ModelTreeNode", AV14ModelTreeNode);
			AV15ModelTreeNodeCollection.Add(AV14ModelTreeNode, 0);
		}

		/// <summary>
		/// Lists the model's orphan documents in the order getorphandocuments returns them, each
		/// added through S1150.
		/// </summary>
		protected void S23249( )
		{
			/* 'ORPHENDOCUMENTSNODE' Routine */
			AV46GXV17 = GxKBModel.getorphandocuments();
			AV47GXV18 = 1;
			while ( AV47GXV18 <= AV46GXV17.Count )
			{
				GxKBObject = ((SdtGxKBObject)AV46GXV17.Item(AV47GXV18));
				AV14ModelTreeNode = new SdtModelTreeNode(context);
				/* Execute user subroutine: S1150 */
				S1150 ();
				if (returnInSub) return;
				AV47GXV18 = (int)(AV47GXV18+1);
			}
		}

		/// <summary>
		/// Shared exit path. Connections are closed only when this instance owns its context
		/// (IsMain), then the application exit runs.
		/// </summary>
		public void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets every field to a fresh empty value. This must run before executePrivate, which
		/// reads the request and appends to these collections.
		/// </summary>
		public override void initialize( )
		{
			GXKey = "";
			gxfirstwebparm = "";
			GxContext = new SdtGxContext( context);
			GxKBModel = new SdtGxKBModel( context);
			AV16node = "";
			AV18Request = new GxHttpRequest(context);
			AV20tree = "";
			// The output collection holds SdtModelTreeNode items. These strings identify its item
			// type to the runtime.
			AV15ModelTreeNodeCollection = new GxObjectCollection( context, "ModelTreeNode", "NormeTra_Manager", "SdtModelTreeNode", "GeneXus.Programs");
			GxKBObject = new SdtGxKBObject( context);
			AV19response = new GxHttpResponse(context);
			AV14ModelTreeNode = new SdtModelTreeNode( context);
			GxEntityKey = new SdtGxEntityKey( context);
			AV30GXV1 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			GxCategory = new SdtGxCategory(context);
			AV32GXV3 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			AV23collection = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			AV34GXV5 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			AV37GXV8 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			GXt_SdtGxContext1 = new SdtGxContext(context);
			AV40GXV11 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			AV43GXV14 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			GXt_char2 = "";
			AV46GXV17 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			// Clears any error code left on the context before the run.
			context.Gx_err = 0;
		}

		private short gxcookieaux ;
		private short nGotPars ;
		private short GxWebError ;
		/// <summary>
		/// 1-based scan position used only by S181.
		/// </summary>
		private short AV25counter ;
		private int AV31GXV2 ;
		private int AV33GXV4 ;
		private int AV35GXV6 ;
		private int AV36GXV7 ;
		private int AV38GXV9 ;
		private int AV39GXV10 ;
		private int AV41GXV12 ;
		private int AV42GXV13 ;
		private int AV44GXV15 ;
		private int AV45GXV16 ;
		private int AV47GXV18 ;
		private string GXKey ;
		private string gxfirstwebparm ;
		private string AV17parm ;
		private string AV16node ;
		private string AV20tree ;
		/// <summary>
		/// Scratch out-argument for geticonurl, reset to empty before each call.
		/// </summary>
		private string GXt_char2 ;
		private bool entryPointCalled ;
		/// <summary>
		/// Checked after every subroutine call. When true, the caller stops at once.
		/// </summary>
		private bool returnInSub ;
		private bool AV26found ;
		private GxHttpRequest AV18Request ;
		private GxHttpResponse AV19response ;
		[ObjectCollection(ItemType=typeof( SdtGxKBObject ))]
		private IGxCollection AV30GXV1 ;
		[ObjectCollection(ItemType=typeof( SdtGxKBObject ))]
		private IGxCollection AV32GXV3 ;
		/// <summary>
		/// Scratch sorted list shared by S17152, S19162, S20172 and S21200 through S181. Each of
		/// them clears it before filling it.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtGxKBObject ))]
		private IGxCollection AV23collection ;
		[ObjectCollection(ItemType=typeof( SdtGxKBObject ))]
		private IGxCollection AV34GXV5 ;
		[ObjectCollection(ItemType=typeof( SdtGxKBObject ))]
		private IGxCollection AV37GXV8 ;
		[ObjectCollection(ItemType=typeof( SdtGxKBObject ))]
		private IGxCollection AV40GXV11 ;
		[ObjectCollection(ItemType=typeof( SdtGxKBObject ))]
		private IGxCollection AV43GXV14 ;
		[ObjectCollection(ItemType=typeof( SdtGxKBObject ))]
		private IGxCollection AV46GXV17 ;
		/// <summary>
		/// The reply being built. executePrivate serializes it into the response.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtModelTreeNode ))]
		private IGxCollection AV15ModelTreeNodeCollection ;
		/// <summary>
		/// Current object passed implicitly to S1150, S141 and S181. Loops assign it before each
		/// call.
		/// </summary>
		private SdtGxKBObject GxKBObject ;
		private SdtGxEntityKey GxEntityKey ;
		private SdtGxCategory GxCategory ;
		private SdtGxKBModel GxKBModel ;
		private SdtGxContext GxContext ;
		private SdtGxContext GXt_SdtGxContext1 ;
		/// <summary>
		/// Node under construction. The adder routines replace it with a new instance before
		/// filling it in.
		/// </summary>
		private SdtModelTreeNode AV14ModelTreeNode ;

	}

}
