/*
 * Answers a tree-view request by building a list of tree nodes and writing it to the HTTP
 * response. The request's "Node" value picks the case. A "ROOT" node yields one expandable
 * "Classes" entry. A "TSCLSS" node yields the child styles of a theme at a given class path, each
 * with an icon chosen by its class type. The web entry point, execute and executeSubmit all run
 * initialize before executePrivate, which relies on the fields that initialize resets. cleanup
 * runs at the end of every path.
 */
using System;
using System.Threading;
using System.Runtime;
using Microsoft.Win32;
using GeneXus.Procedure;
using GeneXus.Webservices;
using System.Web.UI;
using GeneXus.Xml;
using System.Web;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Services;
using System.Web.SessionState;
using System.Web.Security;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Encryption;
using System.Xml.Serialization;
using System.Security.Cryptography;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using System.Data;
using GeneXus.Data;
using GeneXus.Programs;
using GeneXus.Management;
using System.Data.SqlTypes;
using GeneXus.Db;
using System.Data.Common;
namespace GeneXus.Programs {
   /// <summary>
   /// Implements IRequiresSessionState, so the web host gives it session state for each request.
   /// </summary>
   public class athemestyleloaderforsd : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Holds the result of SetCookie, which nothing here reads again.
      /// </summary>
      private short gxcookieaux;
      public override void webExecute( )
      {
         // Sets the theme first because initialize and the image paths in S131 use the context's
         // theme.
         context.SetDefaultTheme("IDE_WEB");
         this.initialize();
         // Creates the session cookie only when it is missing or blank, so an existing session key
         // is never replaced.
         if ( ! ( StringUtil.Len( StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) > 0 ) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", 0);
         }
         // GXKey always comes from the cookie, whether it already existed or was set just above.
         GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         // Reads the first web parameter only if none have been read yet.
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetNextPar( );
            if ( ! entryPointCalled )
            {
               AV28parm = (string)gxfirstwebparm;
            }
         }
         // A web error recorded during setup skips the main work, but cleanup still runs.
         if ( GxWebError == 0 )
         {
            this.executePrivate();
         }
         cleanup();
      }

      /// <summary>
      /// Tells the base procedure class that this procedure wants a big stack.
      /// </summary>
      public override bool UseBigStack( )
      {
         return true ;
      }

      /// <summary>
      /// Used as the main entry: it owns a new context and loads the data stores, so IsMain is true
      /// and cleanup will close the connections.
      /// </summary>
      public athemestyleloaderforsd( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      /// <summary>
      /// Used when called from another program: it shares the caller's context, and IsMain is false
      /// so cleanup leaves the caller's connections open.
      /// </summary>
      public athemestyleloaderforsd( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Runs at once in the caller's context.
      /// </summary>
      public void execute( string aP0_parm )
      {
         this.AV28parm = aP0_parm;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs a fresh instance on a thread-pool thread and returns without waiting. The instance
      /// has its own context, copied from the caller's submit settings.
      /// </summary>
      public void executeSubmit( string aP0_parm )
      {
         athemestyleloaderforsd objathemestyleloaderforsd;
         objathemestyleloaderforsd = new athemestyleloaderforsd();
         objathemestyleloaderforsd.AV28parm = aP0_parm;
         objathemestyleloaderforsd.context.SetSubmitInitialConfig(context);
         objathemestyleloaderforsd.initialize();
         // The callback is this instance's method, but the work happens on the instance passed as
         // state, so fields of this instance are not touched.
         ThreadPool.QueueUserWorkItem( new WaitCallback( executePrivateCatch ),objathemestyleloaderforsd);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((athemestyleloaderforsd)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged and not rethrown, because on a pool thread no caller can
            // catch it.
            GXUtil.SaveToEventLog( "GeneXus X Evolution 2", e);
         }
      }

      /// <summary>
      /// The node to expand is read from the request's "Node" value, not from AV28parm. If the node
      /// has neither prefix, the collection stays empty and an empty list is sent.
      /// </summary>
      void executePrivate( )
      {
         GXt_SdtGxContext1 = GxContext;
         // getcontext fills the context object, and the knowledge-base model used later in S1245
         // comes from it.
         new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1;
         GxKBModel = GxContext.gxTpr_Model;
         AV25node = AV30Request.GetValue("Node");
         AV34tree = "";
         // Clearing the collection keeps nodes from an earlier run out of this response.
         AV24ModelTreeNodeCollection.Clear();
         if ( new SdtGxUtil(context).startswith(AV25node, "ROOT") )
         {
            // StringReplace removes every "ROOT" in the node, not only the prefix, and what is
            // left becomes the object key.
            AV9objKeyString = StringUtil.StringReplace( AV25node, "ROOT", "");
            S1135 ();
            if (returnInSub) { cleanup(); return; }
         }
         else if ( new SdtGxUtil(context).startswith(AV25node, "TSCLSS") )
         {
            AV25node = StringUtil.StringReplace( AV25node, "TSCLSS", "");
            // StringSearch is 1-based and returns 0 when the text is not found. For example,
            // "K1classes/Form/" gives 3, so the key becomes "K1" and fullPath becomes
            // "classes/Form/".
            AV29pathPosition = (short)(StringUtil.StringSearch( AV25node, "classes/", 1));
            if ( AV29pathPosition > 0 )
            {
               AV9objKeyString = StringUtil.Substring( AV25node, 1, AV29pathPosition-1);
               // A length of 9999 takes the rest of the string from "classes/" to the end.
               AV13fullPath = StringUtil.Substring( AV25node, AV29pathPosition, 9999);
            }
            else
            {
               // With no path in the node, the listing starts at the top-level "classes/" path.
               AV9objKeyString = AV25node;
               AV13fullPath = "classes/";
            }
            AV32rootType = "TSCLSS";
            S1245 ();
            if (returnInSub) { cleanup(); return; }
         }
         // The tree is sent as JavaScript source text built from the collection.
         AV34tree = ((GeneXus.Utils.GxSimpleCollection)(GxObjectCollection)AV24ModelTreeNodeCollection).ToJavascriptSource();
         if ( ! context.isAjaxRequest( ) )
         {
            // The XML content type is set only for requests that are not Ajax.
            AV31response.AppendHeader("Content-Type", "text/xml");
         }
         AV31response.AddString(AV34tree);
         // If something set a redirect location, the request is redirected and the location is
         // cleared.
         if ( StringUtil.Len( StringUtil.RTrim( context.wjLoc)) > 0 )
         {
            context.Redirect( context.wjLoc );
            context.wjLoc = "";
         }
         cleanup();
      }

      /// <summary>
      /// Adds the single non-leaf "Classes" node. Its id starts with "TSCLSS" and carries the key,
      /// so expanding it sends the next request into the TSCLSS branch with the path "classes/".
      /// </summary>
      protected void S1135( )
      {
         AV8ModelTreeNode = new SdtModelTreeNode(context);
         // Each property change is followed by ajax_rsp_assign_sdt_attri, which passes the node's
         // current state to the Ajax response context.
         AV8ModelTreeNode.gxTpr_Id = "TSCLSS" + AV9objKeyString;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         AV8ModelTreeNode.gxTpr_Text = context.GetMessage( "Classes", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         AV8ModelTreeNode.gxTpr_Leaf = false;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         AV24ModelTreeNodeCollection.Add(AV8ModelTreeNode, 0);
      }

      /// <summary>
      /// Lists the children of AV13fullPath in the theme named by AV9objKeyString and adds one node
      /// per child, in the order getchildrenof returns them.
      /// </summary>
      protected void S1245( )
      {
         GxEntityKey.deserialize(AV9objKeyString);
         GxTheme = GxTheme.get(GxKBModel, GxEntityKey);
         AV38GXV2 = 1;
         // The loop index starts at 1 because Item uses 1-based positions.
         AV37GXV1 = GxTheme.gxTpr_Styles.getchildrenof(AV13fullPath);
         while ( AV38GXV2 <= AV37GXV1.Count )
         {
            SolnoNotyle = ((SdtSolnoNotyle)AV37GXV1.Item(AV38GXV2));
            AV8ModelTreeNode = new SdtModelTreeNode(context);
            // The child's id is its own next request. For example, "TSCLSS" + "K1" +
            // "classes/Form/" + "Button" + "/" expands to the path "classes/Form/Button/".
            AV8ModelTreeNode.gxTpr_Id = AV32rootType + AV9objKeyString + AV13fullPath + SolnoNotyle.gxTpr_Name + "/";
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
            AV8ModelTreeNode.gxTpr_Text = SolnoNotyle.gxTpr_Name;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
            // A child without children is a leaf, so the tree will not try to expand it.
            AV8ModelTreeNode.gxTpr_Leaf = ! SolnoNotyle.gxTpr_Haschildren;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
            // A class type of 1 uses the lower-cased base class name, so "Button" becomes "button"
            // and matches S131. Any other type uses its number as text.
            if ( SolnoNotyle.gxTpr_Classtype == 1 )
            {
               AV10baseClass = StringUtil.Lower( SolnoNotyle.gxTpr_Baseclassname);
            }
            else
            {
               // Formats the type with width 4 and no decimals, then trims it, so type 3 gives
               // "3".
               AV10baseClass = StringUtil.Trim( StringUtil.Str( (decimal)(SolnoNotyle.gxTpr_Classtype), 4, 0));
            }
            S131 ();
            if (returnInSub) return;
            AV24ModelTreeNodeCollection.Add(AV8ModelTreeNode, 0);
            AV38GXV2 = (int)(AV38GXV2+1);
         }
      }

      /// <summary>
      /// Chooses the icon by an exact string match on AV10baseClass. The numbers "2", "3" and "4"
      /// and the listed lower-case names each map to an image resolved for the current theme and
      /// turned into a URL. Any other value reports "invalid class:" with the value through
      /// debugerror, and the node keeps no icon.
      /// </summary>
      protected void S131( )
      {
         if ( StringUtil.StrCmp(AV10baseClass, "3") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "d56abc19-ac17-4fdd-acb7-c068e2e5cdf1", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "2") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "b60447ed-5d39-4031-97d1-523810449f26", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "4") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "6d79d3ec-fde4-4710-98dd-5705ef6fe6b7", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "attribute") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "9244289c-0bc0-45ab-b43f-404254f47f7c", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "textblock") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "d9d9aeba-9baf-4691-a97c-aa38420ed812", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "table") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "a5cc1752-0bf8-4dc5-9a71-a0829ac7ff9d", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "section") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "9181db62-9df8-43f9-8e64-ed78210556ff", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "messages") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "04e422a3-55dd-4faa-974c-4eb6db67209b", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "image") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "2d557ab3-c1dc-4b34-ae27-61727f47c2fb", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "hyperlink") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "5a0bb08c-b8b3-4973-b536-6a8241ab9308", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "group") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "0fbbc289-a360-47fb-b861-d82740580b6f", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "grid") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "ef678799-16d2-4888-abdf-5d9f8ff92214", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "freestylegrid") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "084e4348-522d-4e8f-93fc-b87b667698ab", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "form") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "c467bb1b-0db3-4868-926f-6b0ac8b72371", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "errorviewer") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "4c48eb44-49d7-45a6-bb2e-09500e388ee4", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else if ( StringUtil.StrCmp(AV10baseClass, "button") == 0 )
         {
            AV8ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "aa753f37-e2ad-4d2b-9d8f-a17f39859122", "", context.GetTheme( )));
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8ModelTreeNode", AV8ModelTreeNode);
         }
         else
         {
            new SdtGxUtil(context).debugerror(context.GetMessage( "invalid class:", "")+AV10baseClass);
         }
      }

      /// <summary>
      /// Runs at the end of every path, including early returns after a subroutine.
      /// </summary>
      public void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that owns its context closes the connections, so a caller's shared
         // connections stay open.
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
      /// Resets every field to an empty or new value, so a reused instance starts clean. The
      /// callers run it before executePrivate.
      /// </summary>
      public override void initialize( )
      {
         GXKey = "";
         gxfirstwebparm = "";
         GxContext = new SdtGxContext(context);
         GXt_SdtGxContext1 = new SdtGxContext(context);
         GxKBModel = new SdtGxKBModel(context);
         AV25node = "";
         AV30Request = new GxHttpRequest( context);
         AV34tree = "";
         // Holds the nodes sent in the response, with SdtModelTreeNode as the item type.
         AV24ModelTreeNodeCollection = new GxObjectCollection( context, "ModelTreeNode", "NormeTra_Manager", "SdtModelTreeNode", "GeneXus.Programs");
         AV9objKeyString = "";
         AV13fullPath = "";
         AV32rootType = "";
         AV31response = new GxHttpResponse( context);
         AV8ModelTreeNode = new SdtModelTreeNode(context);
         GxEntityKey = new SdtGxEntityKey(context);
         GxTheme = new SdtGxTheme(context);
         AV37GXV1 = new GxExternalCollection( context, "SdtSolnoNotyle", "GeneXus.Programs");
         SolnoNotyle = new SdtSolnoNotyle(context);
         AV10baseClass = "";
         context.Gx_err = 0;
      }

      private short nGotPars ;
      private short GxWebError ;
      private short AV29pathPosition ;
      /// <summary>
      /// The 1-based position in AV37GXV1 during the loop in S1245.
      /// </summary>
      private int AV38GXV2 ;
      private String GXKey ;
      private String gxfirstwebparm ;
      private String AV28parm ;
      private String AV25node ;
      private String AV34tree ;
      private String AV9objKeyString ;
      private String AV13fullPath ;
      private String AV32rootType ;
      private String AV10baseClass ;
      private bool entryPointCalled ;
      /// <summary>
      /// Checked after each subroutine call. When it is set, executePrivate runs cleanup and
      /// returns, and S1245 stops its loop.
      /// </summary>
      private bool returnInSub ;
      private GxHttpRequest AV30Request ;
      private GxHttpResponse AV31response ;
      [ObjectCollection(ItemType=typeof( SdtModelTreeNode ))]
      private IGxCollection AV24ModelTreeNodeCollection ;
      [ObjectCollection(ItemType=typeof( SdtSolnoNotyle ))]
      private IGxCollection AV37GXV1 ;
      private SdtModelTreeNode AV8ModelTreeNode ;
      private SdtGxContext GxContext ;
      private SdtGxContext GXt_SdtGxContext1 ;
      private SdtGxKBModel GxKBModel ;
      private SdtGxEntityKey GxEntityKey ;
      private SdtGxTheme GxTheme ;
      private SdtSolnoNotyle SolnoNotyle ;
   }

}
