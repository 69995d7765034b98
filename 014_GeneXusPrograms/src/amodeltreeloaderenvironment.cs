/*
 * Serves one level of an environment tree. A request names a node id in its Node value, and
 * executePrivate picks a subroutine by matching that id against suffix texts. The subroutine turns
 * the matching environment objects of the current context's model into ModelTreeNode children.
 * Each child id carries a suffix that routes its own expansion to the next level: ROOT, then
 * property nodes, then environments, then generator and data store leaves, whose icons S161 picks.
 * The subroutines share the current environment, the node being built and the result collection as
 * fields. So initialize must run before executePrivate, and cleanup closes every run.
 */
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Utils;
using System;
using System.Security;
using System.Web;
namespace GeneXus.Programs
{
   /// <summary>
   /// Implementing IRequiresSessionState makes ASP.NET give each request access to session state,
   /// which the session cookie handling in webExecute relies on.
   /// </summary>
   public class amodeltreeloaderenvironment : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Each GXV counter is the 1-based index into the collection field declared one number lower.
      /// AV29GXV2 walks AV28GXV1 in S1130, AV31GXV4 walks AV30GXV3 in S1244, AV33GXV6 walks
      /// AV32GXV5 in S1357, AV35GXV8 walks AV34GXV7 in S1588, and AV37GXV10 walks AV36GXV9 in
      /// S17103.
      /// </summary>
      private int AV29GXV2 ;
      private int AV31GXV4 ;
      private int AV33GXV6 ;
      private int AV35GXV8 ;
      private int AV37GXV10 ;
      /// <summary>
      /// Receives the return value of context.SetCookie when webExecute creates the session cookie.
      /// </summary>
      private short gxcookieaux ;
      /// <summary>
      /// While zero, webExecute reads the first web parameter from the request into AV20parm.
      /// </summary>
      private short nGotPars ;
      private short GxWebError ;
      /// <summary>
      /// Session key decrypted from the GX_SESSION_ID cookie with the server key.
      /// </summary>
      private String GXKey ;
      private String gxfirstwebparm ;
      private String AV20parm ;
      /// <summary>
      /// Node id sent by the client; it alone decides which subroutine fills the tree, and S1472,
      /// S1588 and S17103 also read it.
      /// </summary>
      private String AV19node ;
      /// <summary>
      /// Serialized node collection that is written to the response body.
      /// </summary>
      private String AV23tree ;
      /// <summary>
      /// Prefixes before the first underscore, compared in S1588 and S17103: AV24String from an
      /// environment id and AV25String2 from the requested node id.
      /// </summary>
      private String AV24String ;
      private String AV25String2 ;
      /// <summary>
      /// Out-parameter buffer for getcontext-style calls to geticonurl; it is reset to empty before
      /// every call so a previous icon URL is never reused.
      /// </summary>
      private String GXt_char2 ;
      private bool entryPointCalled ;
      /// <summary>
      /// Checked after each subroutine call; when set, the caller stops early instead of writing
      /// the tree.
      /// </summary>
      private bool returnInSub ;
      private GeneXus.Http.Server.GxHttpRequest AV21Request ;
      private GeneXus.Http.Server.GxHttpResponse AV22response ;
      [ObjectCollection(ItemType=typeof( SdtGxEnvironment ))]
      private IGxCollection AV28GXV1 ;
      [ObjectCollection(ItemType=typeof( SdtGxEnvironment ))]
      private IGxCollection AV30GXV3 ;
      [ObjectCollection(ItemType=typeof( SdtGxEnvironment ))]
      private IGxCollection AV32GXV5 ;
      [ObjectCollection(ItemType=typeof( SdtGxEnvironment ))]
      private IGxCollection AV34GXV7 ;
      [ObjectCollection(ItemType=typeof( SdtGxEnvironment ))]
      private IGxCollection AV36GXV9 ;
      [ObjectCollection(ItemType=typeof( SdtModelTreeNode ))]
      private IGxCollection AV18ModelTreeNodeCollection ;
      private SdtGxContext GxContext ;
      /// <summary>
      /// Temporary that receives the out value of getcontext before it is copied into GxContext.
      /// </summary>
      private SdtGxContext GXt_SdtGxContext1 ;
      /// <summary>
      /// Set from the context's model in executePrivate, though the subroutines fetch the
      /// environment objects through GxContext.gxTpr_Model.
      /// </summary>
      private SdtGxKBModel GxKBModel ;
      /// <summary>
      /// Environment object under inspection in the current loop; S161 reads its Icon and Type, so
      /// callers must assign it before calling S161.
      /// </summary>
      private SdtGxEnvironment GxEnvironment ;
      /// <summary>
      /// Node under construction; each subroutine creates a fresh instance per child so nodes
      /// already added to the collection are not overwritten.
      /// </summary>
      private SdtModelTreeNode AV17ModelTreeNode ;

      public override void webExecute( )
      {
         // Theme is set before initialize so that image paths resolved later through
         // context.GetTheme use it.
         context.SetDefaultTheme("IDE_WEB");
         initialize();
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
         }
         GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         // Only the first web parameter is taken; it is kept in AV20parm unless the entry point
         // was already called, which GetNextPar may signal through entryPointCalled.
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetNextPar( );
            if ( ! entryPointCalled )
            {
               AV20parm = gxfirstwebparm;
            }
         }
         // A request-level error recorded in GxWebError skips the tree building, but cleanup still
         // runs.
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
      /// Standalone entry: builds its own context and data stores and marks itself main, so cleanup
      /// later closes the connections it opened.
      /// </summary>
      public amodeltreeloaderenvironment( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      /// <summary>
      /// Embedded entry: reuses the caller's context and leaves IsMain false, so cleanup does not
      /// close connections the caller still owns.
      /// </summary>
      public amodeltreeloaderenvironment( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous call from another program. The parameter is stored before initialize, which
      /// does not reset AV20parm. The node id itself still comes from the request's Node value
      /// inside executePrivate.
      /// </summary>
      public void execute( String aP0_parm )
      {
         this.AV20parm = aP0_parm;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs the procedure asynchronously on a fresh instance so the caller's fields are not
      /// shared with the worker thread. The instance copies the caller's submit configuration and
      /// is initialized before it is queued. The caller returns at once and receives no result.
      /// </summary>
      public void executeSubmit( String aP0_parm )
      {
         amodeltreeloaderenvironment objamodeltreeloaderenvironment;
         objamodeltreeloaderenvironment = new amodeltreeloaderenvironment();
         objamodeltreeloaderenvironment.AV20parm = aP0_parm;
         objamodeltreeloaderenvironment.context.SetSubmitInitialConfig(context);
         objamodeltreeloaderenvironment.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback( executePrivateCatch ),objamodeltreeloaderenvironment);
      }

      /// <summary>
      /// Worker for executeSubmit. An exception is written to the event log and not rethrown.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((amodeltreeloaderenvironment)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 2", e);
         }
      }

      /// <summary>
      /// Builds the reply for one node. The context is loaded, the collection cleared, one
      /// subroutine chosen by the node id fills the collection, and the collection is serialized
      /// into the response. A node id that matches no branch still produces a response, containing
      /// the empty collection.
      /// </summary>
      private void executePrivate( )
      {
         // getcontext fills the temporary through an out parameter, and the result then replaces
         // GxContext, which the subroutines read for the model.
         GXt_SdtGxContext1 = GxContext;
         new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1;
         GxKBModel = GxContext.gxTpr_Model;
         AV19node = AV21Request.GetValue("Node");
         AV23tree = "";
         AV18ModelTreeNodeCollection.Clear();
         // ROOT is compared exactly. Every other branch needs the fixed marker string somewhere in
         // the id and then looks for a suffix text. The plain marker test comes last because ids
         // built with a suffix also contain the marker and would otherwise all land in
         // ENVIRONMENTNODECLICKED. If an id held two suffixes, the earlier branch wins, for
         // example _Generator before _DataStores.
         if ( StringUtil.StrCmp(AV19node, "ROOT") == 0 )
         {
            /* Execute user subroutine: 'ENVIRONMENTTYPES' */
            S1130 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( ( StringUtil.StringSearch( AV19node, "00000000-0000-0000-0000-000000000002", 1) > 0 ) && ( StringUtil.StringSearch( AV19node, context.GetMessage( "_Generator", ""), 1) > 0 ) )
         {
            /* Execute user subroutine: 'GENERATORS' */
            S1588 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( ( StringUtil.StringSearch( AV19node, "00000000-0000-0000-0000-000000000002", 1) > 0 ) && ( StringUtil.StringSearch( AV19node, context.GetMessage( "_DataStores", ""), 1) > 0 ) )
         {
            /* Execute user subroutine: 'DATASTORES' */
            S17103 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( ( StringUtil.StringSearch( AV19node, "00000000-0000-0000-0000-000000000002", 1) > 0 ) && ( StringUtil.StringSearch( AV19node, context.GetMessage( "_VersionProperties", ""), 1) > 0 ) )
         {
            /* Execute user subroutine: 'VERSIONS' */
            S1357 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( ( StringUtil.StringSearch( AV19node, "00000000-0000-0000-0000-000000000002", 1) > 0 ) && ( StringUtil.StringSearch( AV19node, context.GetMessage( "_KBProperties", ""), 1) > 0 ) )
         {
            /* Execute user subroutine: 'KBS' */
            S1244 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( StringUtil.StringSearch( AV19node, "00000000-0000-0000-0000-000000000002", 1) > 0 )
         {
            /* Execute user subroutine: 'ENVIRONMENTNODECLICKED' */
            S1472 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         // The collection is serialized even when empty. Content-Type is forced to text/xml only
         // for non-Ajax requests.
         AV23tree = ((GxSimpleCollection)AV18ModelTreeNodeCollection).ToJavascriptSource();
         if ( ! context.isAjaxRequest( ) )
         {
            AV22response.AppendHeader("Content-Type", "text/xml");
         }
         AV22response.AddString(AV23tree);
         // If the run stored a redirect target in wjLoc, the client is redirected and the target
         // is cleared so it does not carry over.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
         {
            context.Redirect( context.wjLoc );
            context.wjLoc = "";
         }
         cleanup();
      }

      /// <summary>
      /// Children of ROOT: one node per environment object whose Type equals the text GetMessage
      /// returns for kbproperties. A model with no such objects yields an empty list.
      /// </summary>
      protected void S1130( )
      {
         /* 'ENVIRONMENTTYPES' Routine */
         AV29GXV2 = 1;
         AV28GXV1 = GxContext.gxTpr_Model.getenvironmentobjects();
         while ( AV29GXV2 <= AV28GXV1.Count )
         {
            GxEnvironment = ((SdtGxEnvironment)AV28GXV1.Item(AV29GXV2));
            if ( StringUtil.StrCmp(GxEnvironment.gxTpr_Type, context.GetMessage( "kbproperties", "")) == 0 )
            {
               AV17ModelTreeNode = new SdtModelTreeNode(context);
               // Appending the _KBProperties text makes the next expansion of this node take the
               // KBS branch, provided the environment id contains the marker string.
               AV17ModelTreeNode.gxTpr_Id = GxEnvironment.gxTpr_Id+context.GetMessage( "_KBProperties", "");
               // After each field is set, the current node is passed again to
               // context.httpAjaxContext under the name AV17ModelTreeNode.
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               AV17ModelTreeNode.gxTpr_Text = GxEnvironment.gxTpr_Description;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               AV17ModelTreeNode.gxTpr_Leaf = false;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               // The icon comes from a fixed image id resolved for the current theme and converted
               // to a URL, unlike the other levels, which use geticonurl.
               AV17ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "2d22a407-c2c0-41ae-abae-90d53d1c0a2e", "", context.GetTheme( )));
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               AV18ModelTreeNodeCollection.Add(AV17ModelTreeNode, 0);
            }
            AV29GXV2 = (int)(AV29GXV2+1);
         }
      }

      /// <summary>
      /// Expansion of a _KBProperties node: lists the objects whose Type matches the
      /// versionproperties text. It does not look at which node was expanded, so every such object
      /// is listed each time.
      /// </summary>
      protected void S1244( )
      {
         /* 'KBS' Routine */
         AV31GXV4 = 1;
         AV30GXV3 = GxContext.gxTpr_Model.getenvironmentobjects();
         while ( AV31GXV4 <= AV30GXV3.Count )
         {
            GxEnvironment = ((SdtGxEnvironment)AV30GXV3.Item(AV31GXV4));
            if ( StringUtil.StrCmp(GxEnvironment.gxTpr_Type, context.GetMessage( "versionproperties", "")) == 0 )
            {
               AV17ModelTreeNode = new SdtModelTreeNode(context);
               // The _VersionProperties suffix routes the next expansion of this node to S1357.
               AV17ModelTreeNode.gxTpr_Id = GxEnvironment.gxTpr_Id+context.GetMessage( "_VersionProperties", "");
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               AV17ModelTreeNode.gxTpr_Text = GxEnvironment.gxTpr_Description;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               AV17ModelTreeNode.gxTpr_Leaf = false;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               GXt_char2 = "";
               // The icon key is the text GetMessage returns for the fixed key shown; geticonurl
               // turns it into the URL placed on the node.
               new geticonurl(context ).execute(  context.GetMessage( "I00000000_0000_0000_0000_000000000010", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               AV18ModelTreeNodeCollection.Add(AV17ModelTreeNode, 0);
            }
            AV31GXV4 = (int)(AV31GXV4+1);
         }
      }

      /// <summary>
      /// Expansion of a _VersionProperties node: lists objects whose Type matches the environment
      /// text, again regardless of the node expanded.
      /// </summary>
      protected void S1357( )
      {
         /* 'VERSIONS' Routine */
         AV33GXV6 = 1;
         AV32GXV5 = GxContext.gxTpr_Model.getenvironmentobjects();
         while ( AV33GXV6 <= AV32GXV5.Count )
         {
            GxEnvironment = ((SdtGxEnvironment)AV32GXV5.Item(AV33GXV6));
            if ( StringUtil.StrCmp(GxEnvironment.gxTpr_Type, context.GetMessage( "environment", "")) == 0 )
            {
               AV17ModelTreeNode = new SdtModelTreeNode(context);
               // The id is the bare environment id with no suffix. When it contains the marker,
               // its expansion falls through to ENVIRONMENTNODECLICKED.
               AV17ModelTreeNode.gxTpr_Id = GxEnvironment.gxTpr_Id;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               AV17ModelTreeNode.gxTpr_Text = GxEnvironment.gxTpr_Description;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               AV17ModelTreeNode.gxTpr_Leaf = false;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "I00000000_0000_0000_0000_000000000010", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               AV18ModelTreeNodeCollection.Add(AV17ModelTreeNode, 0);
            }
            AV33GXV6 = (int)(AV33GXV6+1);
         }
      }

      /// <summary>
      /// Expansion of an environment node: always returns exactly two non-leaf children, Generators
      /// and DataStores. Their ids are the clicked id plus a suffix, so the following request
      /// reaches S1588 or S17103. No environment objects are read here.
      /// </summary>
      protected void S1472( )
      {
         /* 'ENVIRONMENTNODECLICKED' Routine */
         AV17ModelTreeNode = new SdtModelTreeNode(context);
         AV17ModelTreeNode.gxTpr_Id = AV19node+context.GetMessage( "_Generator", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         AV17ModelTreeNode.gxTpr_Text = context.GetMessage( "Generators", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         AV17ModelTreeNode.gxTpr_Leaf = false;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         GXt_char2 = "";
         // Unlike the other levels, the icon keys here are passed as literal strings, not through
         // GetMessage.
         new geticonurl(context ).execute(  "Generators", out  GXt_char2) ;
         AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         AV18ModelTreeNodeCollection.Add(AV17ModelTreeNode, 0);
         AV17ModelTreeNode = new SdtModelTreeNode(context);
         AV17ModelTreeNode.gxTpr_Id = AV19node+context.GetMessage( "_DataStores", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         AV17ModelTreeNode.gxTpr_Text = context.GetMessage( "DataStores", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         AV17ModelTreeNode.gxTpr_Leaf = false;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         GXt_char2 = "";
         new geticonurl(context ).execute(  "DataStores", out  GXt_char2) ;
         AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         AV18ModelTreeNodeCollection.Add(AV17ModelTreeNode, 0);
      }

      /// <summary>
      /// Leaves under a Generators node: objects whose Type matches the generator text and whose id
      /// prefix before the first underscore equals the requested node's prefix. The loop walks the
      /// whole collection, so every matching generator is listed.
      /// </summary>
      protected void S1588( )
      {
         /* 'GENERATORS' Routine */
         AV35GXV8 = 1;
         AV34GXV7 = GxContext.gxTpr_Model.getenvironmentobjects();
         while ( AV35GXV8 <= AV34GXV7.Count )
         {
            GxEnvironment = ((SdtGxEnvironment)AV34GXV7.Item(AV35GXV8));
            // StringSearch is 1-based. For an id ENV_gen1 the underscore is at 4, so Substring(id,
            // 1, 3) gives ENV; a node id ENV_Generator also gives ENV, and the two match.
            AV24String = StringUtil.Substring( GxEnvironment.gxTpr_Id, 1, StringUtil.StringSearch( GxEnvironment.gxTpr_Id, "_", 1) - 1);
            AV25String2 = StringUtil.Substring( AV19node, 1, StringUtil.StringSearch( AV19node, "_", 1) - 1);
            if ( ( StringUtil.StrCmp(GxEnvironment.gxTpr_Type, context.GetMessage( "generator", "")) == 0 ) && ( StringUtil.StrCmp(AV24String, AV25String2) == 0 ) )
            {
               AV17ModelTreeNode = new SdtModelTreeNode(context);
               AV17ModelTreeNode.gxTpr_Id = GxEnvironment.gxTpr_Id;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               AV17ModelTreeNode.gxTpr_Text = GxEnvironment.gxTpr_Description;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               AV17ModelTreeNode.gxTpr_Leaf = true;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               /* Execute user subroutine: 'IMAGENAME' */
               S161 ();
               // An early return here leaves returnInSub set, so executePrivate stops without
               // writing the tree.
               if ( returnInSub )
               {
                  returnInSub = true;
                  if (true) return;
               }
               AV18ModelTreeNodeCollection.Add(AV17ModelTreeNode, 0);
            }
            AV35GXV8 = (int)(AV35GXV8+1);
         }
      }

      /// <summary>
      /// Same prefix matching as S1588, but for objects whose Type matches the datastore text,
      /// listed as leaves under a DataStores node.
      /// </summary>
      protected void S17103( )
      {
         /* 'DATASTORES' Routine */
         AV37GXV10 = 1;
         AV36GXV9 = GxContext.gxTpr_Model.getenvironmentobjects();
         while ( AV37GXV10 <= AV36GXV9.Count )
         {
            GxEnvironment = ((SdtGxEnvironment)AV36GXV9.Item(AV37GXV10));
            // With no underscore in an id, StringSearch returns 0 and the length passed to
            // Substring is -1.
            AV24String = StringUtil.Substring( GxEnvironment.gxTpr_Id, 1, StringUtil.StringSearch( GxEnvironment.gxTpr_Id, "_", 1) - 1);
            AV25String2 = StringUtil.Substring( AV19node, 1, StringUtil.StringSearch( AV19node, "_", 1) - 1);
            if ( ( StringUtil.StrCmp(GxEnvironment.gxTpr_Type, context.GetMessage( "datastore", "")) == 0 ) && ( StringUtil.StrCmp(AV24String, AV25String2) == 0 ) )
            {
               AV17ModelTreeNode = new SdtModelTreeNode(context);
               AV17ModelTreeNode.gxTpr_Id = GxEnvironment.gxTpr_Id;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               AV17ModelTreeNode.gxTpr_Text = GxEnvironment.gxTpr_Description;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               AV17ModelTreeNode.gxTpr_Leaf = true;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
               /* Execute user subroutine: 'IMAGENAME' */
               S161 ();
               if ( returnInSub )
               {
                  returnInSub = true;
                  if (true) return;
               }
               AV18ModelTreeNodeCollection.Add(AV17ModelTreeNode, 0);
            }
            AV37GXV10 = (int)(AV37GXV10+1);
         }
      }

      /// <summary>
      /// Sets the icon of the node under construction from the current environment's Icon text. The
      /// trimmed Icon is searched for each language or database keyword in a fixed order, and the
      /// first hit wins, so a text holding two keywords takes the earlier one. For most language
      /// keywords, a further IsReorGen match picks the Active variant of the icon. With no keyword,
      /// the Type decides: a datastore gets the general database icon and anything else the general
      /// generator icon.
      /// </summary>
      protected void S161( )
      {
         /* 'IMAGENAME' Routine */
         if ( StringUtil.StringSearch( StringUtil.Trim(GxEnvironment.gxTpr_Icon), context.GetMessage( "C#", ""), 1) > 0 )
         {
            // Here and in the similar tests below, IsReorGen is searched in the untrimmed Icon
            // text, unlike the keyword tests.
            if ( StringUtil.StringSearch( GxEnvironment.gxTpr_Icon, context.GetMessage( "IsReorGen", ""), 1) > 0 )
            {
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "CsharpGenActive", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
            }
            else
            {
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "CsharpGen", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
            }
         }
         else if ( StringUtil.StringSearch( StringUtil.Trim(GxEnvironment.gxTpr_Icon), context.GetMessage( "Java", ""), 1) > 0 )
         {
            if ( StringUtil.StringSearch( GxEnvironment.gxTpr_Icon, context.GetMessage( "IsReorGen", ""), 1) > 0 )
            {
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "JavaGenActive", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
            }
            else
            {
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "JavaGen", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
            }
         }
         else if ( StringUtil.StringSearch( StringUtil.Trim(GxEnvironment.gxTpr_Icon), context.GetMessage( "Ruby", ""), 1) > 0 )
         {
            if ( StringUtil.StringSearch( GxEnvironment.gxTpr_Icon, context.GetMessage( "IsReorGen", ""), 1) > 0 )
            {
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "RubyGenActive", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
            }
            else
            {
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "RubyGen", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
            }
         }
         else if ( StringUtil.StringSearch( StringUtil.Trim(GxEnvironment.gxTpr_Icon), context.GetMessage( "RPG", ""), 1) > 0 )
         {
            if ( StringUtil.StringSearch( GxEnvironment.gxTpr_Icon, context.GetMessage( "IsReorGen", ""), 1) > 0 )
            {
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "RPGGenActive", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
            }
            else
            {
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "RPGGen", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
            }
         }
         else if ( StringUtil.StringSearch( StringUtil.Trim(GxEnvironment.gxTpr_Icon), context.GetMessage( "Visual FoxPro", ""), 1) > 0 )
         {
            if ( StringUtil.StringSearch( GxEnvironment.gxTpr_Icon, context.GetMessage( "IsReorGen", ""), 1) > 0 )
            {
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "VisualFoxProGenActive", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
            }
            else
            {
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "VisualFoxProGen", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
            }
         }
         else if ( StringUtil.StringSearch( StringUtil.Trim(GxEnvironment.gxTpr_Icon), context.GetMessage( "iSerie", ""), 1) > 0 )
         {
            GXt_char2 = "";
            new geticonurl(context ).execute(  context.GetMessage( "ISeriesGen", ""), out  GXt_char2) ;
            AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         }
         else if ( StringUtil.StringSearch( StringUtil.Trim(GxEnvironment.gxTpr_Icon), context.GetMessage( "SQL Server", ""), 1) > 0 )
         {
            GXt_char2 = "";
            new geticonurl(context ).execute(  context.GetMessage( "SQLDMBS", ""), out  GXt_char2) ;
            AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         }
         else if ( StringUtil.StringSearch( StringUtil.Trim(GxEnvironment.gxTpr_Icon), context.GetMessage( "Smart Devices", ""), 1) > 0 )
         {
            if ( StringUtil.StringSearch( GxEnvironment.gxTpr_Icon, context.GetMessage( "IsReorGen", ""), 1) > 0 )
            {
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "SDGenActive", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
            }
            else
            {
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "SDGen", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
            }
         }
         else if ( StringUtil.StringSearch( StringUtil.Trim(GxEnvironment.gxTpr_Icon), context.GetMessage( "Postgre", ""), 1) > 0 )
         {
            GXt_char2 = "";
            new geticonurl(context ).execute(  context.GetMessage( "PostgreSQLDMBS", ""), out  GXt_char2) ;
            AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         }
         else if ( StringUtil.StringSearch( StringUtil.Trim(GxEnvironment.gxTpr_Icon), context.GetMessage( "Oracle", ""), 1) > 0 )
         {
            GXt_char2 = "";
            new geticonurl(context ).execute(  context.GetMessage( "OracleDBMS", ""), out  GXt_char2) ;
            AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         }
         else if ( StringUtil.StringSearch( StringUtil.Trim(GxEnvironment.gxTpr_Icon), context.GetMessage( "MySQL", ""), 1) > 0 )
         {
            GXt_char2 = "";
            new geticonurl(context ).execute(  context.GetMessage( "MySQLDMBS", ""), out  GXt_char2) ;
            AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         }
         else if ( StringUtil.StringSearch( StringUtil.Trim(GxEnvironment.gxTpr_Icon), context.GetMessage( "Informix", ""), 1) > 0 )
         {
            GXt_char2 = "";
            new geticonurl(context ).execute(  context.GetMessage( "InformixDMBS", ""), out  GXt_char2) ;
            AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         }
         else if ( StringUtil.StringSearch( StringUtil.Trim(GxEnvironment.gxTpr_Icon), context.GetMessage( "DB2", ""), 1) > 0 )
         {
            GXt_char2 = "";
            new geticonurl(context ).execute(  context.GetMessage( "DB2DBMS", ""), out  GXt_char2) ;
            AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         }
         else if ( StringUtil.StringSearch( StringUtil.Trim(GxEnvironment.gxTpr_Icon), context.GetMessage( "COBOL", ""), 1) > 0 )
         {
            if ( StringUtil.StringSearch( GxEnvironment.gxTpr_Icon, context.GetMessage( "IsReorGen", ""), 1) > 0 )
            {
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "COBOLGenActive", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
            }
            else
            {
               GXt_char2 = "";
               new geticonurl(context ).execute(  context.GetMessage( "COBOLGen", ""), out  GXt_char2) ;
               AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
            }
         }
         else if ( StringUtil.StrCmp(GxEnvironment.gxTpr_Type, context.GetMessage( "datastore", "")) == 0 )
         {
            GXt_char2 = "";
            new geticonurl(context ).execute(  context.GetMessage( "GneralDMBS", ""), out  GXt_char2) ;
            AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         }
         else
         {
            GXt_char2 = "";
            new geticonurl(context ).execute(  context.GetMessage( "GeneralGen", ""), out  GXt_char2) ;
            AV17ModelTreeNode.gxTpr_Icon = GXt_char2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17ModelTreeNode", AV17ModelTreeNode);
         }
      }

      /// <summary>
      /// Closes cursors and, only when this instance owns its context, the connections, then ends
      /// the program. executePrivate calls it on every exit path.
      /// </summary>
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
      /// Creates the request, response, collections and working objects that executePrivate and the
      /// subroutines use. Every entry point calls it before executePrivate, and the subroutines
      /// would fail on unset fields without it. Gx_err is reset to zero so errors from an earlier
      /// run on a shared context are not carried over.
      /// </summary>
      public override void initialize( )
      {
         GXKey = "";
         gxfirstwebparm = "";
         GxContext = new SdtGxContext( context);
         GXt_SdtGxContext1 = new SdtGxContext( context);
         GxKBModel = new SdtGxKBModel( context);
         AV19node = "";
         AV21Request = new GeneXus.Http.Server.GxHttpRequest( context);
         AV23tree = "";
         // The result collection is created empty here; executePrivate clears it again per run.
         AV18ModelTreeNodeCollection = new GxObjectCollection( context, "ModelTreeNode", "NormeTra_Manager", "SdtModelTreeNode", "GeneXus.Programs");
         AV22response = new GeneXus.Http.Server.GxHttpResponse( context);
         AV28GXV1 = new GxExternalCollection( context, "SdtGxEnvironment", "GeneXus.Programs");
         GxEnvironment = new SdtGxEnvironment( context);
         AV17ModelTreeNode = new SdtModelTreeNode(context);
         AV30GXV3 = new GxExternalCollection( context, "SdtGxEnvironment", "GeneXus.Programs");
         AV32GXV5 = new GxExternalCollection( context, "SdtGxEnvironment", "GeneXus.Programs");
         AV34GXV7 = new GxExternalCollection( context, "SdtGxEnvironment", "GeneXus.Programs");
         AV24String = "";
         AV25String2 = "";
         AV36GXV9 = new GxExternalCollection( context, "SdtGxEnvironment", "GeneXus.Programs");
         GXt_char2 = "";
         context.Gx_err = 0;
      }

   }

}
