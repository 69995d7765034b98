/*
 * Answers one expansion request from a tree view of a model's objects: it reads the "Node" request
 * value, picks a routine by matching that value against fixed node ids or a 36-character key
 * prefix, and returns the child nodes as a serialized collection. Each routine fills the shared
 * AV22ModelTreeNodeCollection, either with fixed nodes or with one node per model object built by
 * S1149 or S141 from the shared GxKBObject field. S191 keeps AV9collection sorted by name, so the
 * routines that use it load that list first and emit nodes second. initialize must run before
 * executePrivate, because every field is created there, and cleanup ends each run.
 */
namespace GeneXus.Programs {
   using System;
   using System.Threading;
   using GeneXus.Application;
   using GeneXus.Data.NTier;
   using GeneXus.Encryption;
   using GeneXus.Http.Server;
   using GeneXus.Procedure;
   using GeneXus.Utils;

   public class amodeltreecategory : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Web entry point: sets the theme and creates all fields, makes sure a session cookie
      /// exists, reads the first request parameter, runs the tree logic only while GxWebError is
      /// zero, and always ends in cleanup.
      /// </summary>
      public override void webExecute( )
      {
         context.SetDefaultTheme("IDE_WEB");
         initialize();
         // An empty or blank cookie gets a fresh one, an encrypted key written with the server
         // key, so the decrypt on the next line always has a value to read.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
         }
         GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         // Parameters are read from the request only when none were supplied yet; the first one is
         // kept in AV24parm.
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetNextPar( );
            if ( ! entryPointCalled )
            {
               AV24parm = (string)gxfirstwebparm;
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
         return true ;
      }

      /// <summary>
      /// Standalone constructor: owns a new context and loads its data stores, and IsMain = true
      /// makes cleanup close that context's connections.
      /// </summary>
      public amodeltreecategory( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      /// <summary>
      /// Constructor for a call from another program: it shares the caller's context, and IsMain =
      /// false keeps cleanup from closing the caller's connections.
      /// </summary>
      public amodeltreecategory( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous call: stores the parameter, creates the fields, then runs the same logic as a
      /// web request on the current thread.
      /// </summary>
      public void execute( string aP0_parm )
      {
         this.AV24parm = aP0_parm;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Queues the work and returns at once: a separate instance with its own context takes the
      /// submit settings from this context and runs on a thread-pool thread, so this instance's
      /// fields are not shared with that run.
      /// </summary>
      public void executeSubmit( string aP0_parm )
      {
         amodeltreecategory objamodeltreecategory;
         objamodeltreecategory = new amodeltreecategory();
         objamodeltreecategory.AV24parm = aP0_parm;
         objamodeltreecategory.context.SetSubmitInitialConfig(context);
         objamodeltreecategory.initialize();
         ThreadPool.QueueUserWorkItem( new WaitCallback(executePrivateCatch), objamodeltreecategory);
      }

      /// <summary>
      /// Exceptions are written to the event log and not rethrown on the worker thread.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((amodeltreecategory)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 2", e);
         }
      }

      /// <summary>
      /// Fetches the model from the current context, reads the requested node id, runs exactly one
      /// routine chosen by that id, then writes the collected nodes to the response.
      /// </summary>
      void executePrivate( )
      {
         GXt_SdtGxContext1 = GxContext;
         new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1;
         GxKBModel = GxContext.gxTpr_Model;
         // The node id comes from the "Node" request value, not from AV24parm; it is compared
         // case-sensitively with StrCmp below.
         AV23node = AV25Request.GetValue("Node");
         AV27tree = "";
         // Cleared so that only the nodes added by the chosen routine reach the response.
         AV22ModelTreeNodeCollection.Clear();
         // "ROOT" yields the single top node; that node's Id is the localized "All" message, so
         // expanding it sends that same text back and it matches the branch at the next test.
         if ( StringUtil.StrCmp(AV23node, "ROOT") == 0 )
         {
            /* Execute user subroutine: 'NODES.ROOT' */
            S1583 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(AV23node, context.GetMessage( "All", "")) == 0 )
            {
               /* Execute user subroutine: 'NODES.ALL' */
               S21180 ();
               if ( returnInSub )
               {
                  cleanup();
                  return;
               }
            }
            else
            {
               if ( StringUtil.StrCmp(AV23node, "CustomizationNode") == 0 )
               {
                  /* Execute user subroutine: 'CUSTOMIZATION' */
                  S17134 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return;
                  }
               }
               else
               {
                  if ( StringUtil.StrCmp(AV23node, "LocalizationNode") == 0 )
                  {
                     /* Execute user subroutine: 'LOCALIZATION' */
                     S18160 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        return;
                     }
                  }
                  else
                  {
                     if ( StringUtil.StrCmp(AV23node, "ThemesNode") == 0 )
                     {
                        /* Execute user subroutine: 'THEMES' */
                        S20170 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           return;
                        }
                     }
                     else
                     {
                        // Only the first 36 characters are compared, so any node id that starts
                        // with this key, as serialized keys of category objects may, takes this
                        // branch; a shorter id simply fails the test.
                        if ( StringUtil.StrCmp(StringUtil.Substring( AV23node, 1, 36), "00000000-0000-0000-0000-000000000006") == 0 )
                        {
                           /* Execute user subroutine: 'CATEGORYINCATEGORY' */
                           S1368 ();
                           if ( returnInSub )
                           {
                              cleanup();
                              return;
                           }
                        }
                        else
                        {
                           if ( StringUtil.StrCmp(AV23node, "TablesNode") == 0 )
                           {
                              /* Execute user subroutine: 'TABLESNODE' */
                              S22204 ();
                              if ( returnInSub )
                              {
                                 cleanup();
                                 return;
                              }
                           }
                           else
                           {
                              // Also a 36-character prefix test; S1692 uses exactly this key as
                              // the Id of its documentation node, so expanding that node lands
                              // here.
                              if ( StringUtil.StrCmp(StringUtil.Substring( AV23node, 1, 36), "faeb588c-dcce-4dad-9af3-cdd11b961a32") == 0 )
                              {
                                 /* Execute user subroutine: 'DOCUMENTSNODE' */
                                 S23230 ();
                                 if ( returnInSub )
                                 {
                                    cleanup();
                                    return;
                                 }
                              }
                              else
                              {
                                 // Id given to the orphan documents node by S23230.
                                 if ( StringUtil.StrCmp(AV23node, "OrphenDocumentsNode") == 0 )
                                 {
                                    /* Execute user subroutine: 'ORPHENDOCUMENTS' */
                                    S24253 ();
                                    if ( returnInSub )
                                    {
                                       cleanup();
                                       return;
                                    }
                                 }
                                 else
                                 {
                                    /* Execute user subroutine: 'CATEGORYMEMBERS' */
                                    S1260 ();
                                    if ( returnInSub )
                                    {
                                       cleanup();
                                       return;
                                    }
                                 }
                              }
                           }
                        }
                     }
                  }
               }
            }
         }
         // The whole collection becomes one string; with no match or no members it is the
         // serialization of an empty collection.
         AV27tree = ((GxSimpleCollection)AV22ModelTreeNodeCollection).ToJavascriptSource();
         // The Content-Type header is added only for non-Ajax requests.
         if ( ! context.isAjaxRequest( ) )
         {
            AV26response.AppendHeader("Content-Type", "text/xml");
         }
         AV26response.AddString(AV27tree);
         // When a redirect target was set during the run, the client is sent there and the target
         // is cleared so it is not reused.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
         {
            context.Redirect( context.wjLoc) ;
            context.wjLoc = "";
         }
         cleanup();
      }

      /// <summary>
      /// Builds a node from the current GxKBObject and appends it: Id is the serialized key (the
      /// same form S1260 and S1368 deserialize on the next expansion), Text is the name, and Leaf
      /// holds when the model reports no children for the key.
      /// </summary>
      protected void S1149( )
      {
         /* 'NEWNODE' Routine */
         AV21ModelTreeNode = new SdtModelTreeNode(context);
         AV21ModelTreeNode.gxTpr_Id = GxKBObject.gxTpr_Key.serialize();
         // Each property change is followed by an Ajax assignment of the whole node, so a client
         // sees the node in its latest state.
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Text = GxKBObject.gxTpr_Name;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Leaf = (bool)(!GxKBModel.haschildren(GxKBObject.gxTpr_Key));
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         // The icon is skipped only when the lowercased type equals this fixed key and the node
         // has children; every other node gets the icon for its type, e.g. a leaf of that type
         // still gets one.
         if ( ! ( StringUtil.StrCmp(StringUtil.Lower( GxKBObject.gxTpr_Type), "00000000-0000-0000-0000-000000000008") == 0 && ! AV21ModelTreeNode.gxTpr_Leaf ) )
         {
            GXt_char2 = "";
            new geticonurl(context ).execute(  GxKBObject.gxTpr_Type, out  GXt_char2) ;
            AV21ModelTreeNode.gxTpr_Icon = GXt_char2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         }
         // Position 0 appends, so nodes keep the order in which callers visit objects.
         AV22ModelTreeNodeCollection.Add(AV21ModelTreeNode, 0);
      }

      /// <summary>
      /// Lists the direct children of the object whose serialized key is the node id, in the order
      /// getchildren returns them, one S1149 node each.
      /// </summary>
      protected void S1260( )
      {
         /* 'CATEGORYMEMBERS' Routine */
         GxEntityKey.deserialize(AV23node);
         AV31GXV2 = 1;
         AV30GXV1 = GxKBModel.getchildren(GxEntityKey);
         // Collections here are 1-based: the index runs from 1 to Count inclusive, and an empty
         // result skips the loop.
         while ( AV31GXV2 <= AV30GXV1.Count )
         {
            GxKBObject = ((SdtGxKBObject)AV30GXV1.Item(AV31GXV2));
            AV21ModelTreeNode = new SdtModelTreeNode(context);
            /* Execute user subroutine: 'NEWNODE' */
            S1149 ();
            if (returnInSub) return;
            AV31GXV2 = (int)(AV31GXV2+1);
         }
      }

      /// <summary>
      /// Expands a category: the node id is turned into a key, then an object, then a category, and
      /// every member becomes a node.
      /// </summary>
      protected void S1368( )
      {
         /* 'CATEGORYINCATEGORY' Routine */
         GXt_SdtGxContext1 = GxContext;
         new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1;
         GxKBModel = GxContext.gxTpr_Model;
         GxEntityKey.deserialize(AV23node);
         GxKBObject = GxKBObject.get(GxKBModel, GxEntityKey);
         GxCategory = GxCategory.get(GxKBObject, GxKBModel);
         AV33GXV4 = 1;
         AV32GXV3 = GxCategory.getmembers();
         while ( AV33GXV4 <= AV32GXV3.Count )
         {
            GxKBObject = ((SdtGxKBObject)AV32GXV3.Item(AV33GXV4));
            // Members whose type equals the category key are built by S141, whose Leaf depends on
            // that category having members; all others go through S1149. This test is
            // case-sensitive, unlike the lowered test in S1149.
            if ( StringUtil.StrCmp(GxKBObject.gxTpr_Type, "00000000-0000-0000-0000-000000000006") == 0 )
            {
               /* Execute user subroutine: 'GETCATEGORIES' */
               S141 ();
               if (returnInSub) return;
            }
            else
            {
               /* Execute user subroutine: 'NEWNODE' */
               S1149 ();
               if (returnInSub) return;
            }
            AV33GXV4 = (int)(AV33GXV4+1);
         }
      }

      /// <summary>
      /// Emits only the "All" node; it is a leaf when getcategories returns an empty list, so a
      /// model with no categories shows no expand arrow.
      /// </summary>
      protected void S1583( )
      {
         /* 'NODES.ROOT' Routine */
         AV21ModelTreeNode = new SdtModelTreeNode(context);
         AV21ModelTreeNode.gxTpr_Id = context.GetMessage( "All", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Text = context.GetMessage( "All", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         // AV9collection is replaced by the returned list here; the sorting routines clear it
         // before they use it.
         AV9collection = GxKBModel.getcategories("00000000-0000-0000-0000-000000000006");
         AV21ModelTreeNode.gxTpr_Leaf = (bool)(AV9collection.Count==0);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV22ModelTreeNodeCollection.Add(AV21ModelTreeNode, 0);
      }

      /// <summary>
      /// Emits five fixed nodes in a set order: Domains and Files as leaves, and Tables,
      /// Customization and Documentation as expandable nodes whose Ids are the ones executePrivate
      /// tests for.
      /// </summary>
      protected void S1692( )
      {
         /* 'TOPNODES' Routine */
         AV21ModelTreeNode = new SdtModelTreeNode(context);
         AV21ModelTreeNode.gxTpr_Id = "DomainsNode";
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Text = context.GetMessage( "Domains", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Leaf = true;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         GXt_char2 = "";
         new geticonurl(context ).execute(  "00972a17-9975-449e-aab1-d26165d51393", out  GXt_char2) ;
         AV21ModelTreeNode.gxTpr_Icon = GXt_char2;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV22ModelTreeNodeCollection.Add(AV21ModelTreeNode, 0);
         AV21ModelTreeNode = new SdtModelTreeNode(context);
         AV21ModelTreeNode.gxTpr_Id = "TablesNode";
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Text = context.GetMessage( "Tables", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Leaf = false;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         // This icon comes from the theme's image path rather than from geticonurl.
         AV21ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "5e8ea873-4111-4f1b-89ab-9fe9ae47e605", "", context.GetTheme( )));
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV22ModelTreeNodeCollection.Add(AV21ModelTreeNode, 0);
         AV21ModelTreeNode = new SdtModelTreeNode(context);
         AV21ModelTreeNode.gxTpr_Id = "CustomizationNode";
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Text = context.GetMessage( "Customization", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Leaf = false;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV22ModelTreeNodeCollection.Add(AV21ModelTreeNode, 0);
         AV21ModelTreeNode = new SdtModelTreeNode(context);
         // The Id is the same 36-character key tested by prefix in executePrivate, so expanding
         // this node runs S23230.
         AV21ModelTreeNode.gxTpr_Id = "faeb588c-dcce-4dad-9af3-cdd11b961a32";
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Text = context.GetMessage( "Documentation", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Leaf = false;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         GXt_char2 = "";
         new geticonurl(context ).execute(  "babf62c5-0111-49e9-a1c3-cc004d90900a", out  GXt_char2) ;
         AV21ModelTreeNode.gxTpr_Icon = GXt_char2;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV22ModelTreeNodeCollection.Add(AV21ModelTreeNode, 0);
         AV21ModelTreeNode = new SdtModelTreeNode(context);
         AV21ModelTreeNode.gxTpr_Id = "FilesNode";
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Text = context.GetMessage( "Files", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Leaf = true;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         GXt_char2 = "";
         new geticonurl(context ).execute(  "1132ac08-290f-4fd1-bd18-64777b7329d1", out  GXt_char2) ;
         AV21ModelTreeNode.gxTpr_Icon = GXt_char2;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV22ModelTreeNodeCollection.Add(AV21ModelTreeNode, 0);
      }

      /// <summary>
      /// Children of the customization node: Localization and Themes can be expanded, and their Ids
      /// match the branches at 139 and 151; Images is a leaf.
      /// </summary>
      protected void S17134( )
      {
         /* 'CUSTOMIZATION' Routine */
         AV21ModelTreeNode = new SdtModelTreeNode(context);
         AV21ModelTreeNode.gxTpr_Id = "LocalizationNode";
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Text = context.GetMessage( "Localization", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Leaf = false;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Icon = context.convertURL( context.GetImagePath( "cd691159-4597-4e45-8b68-c9f23bb2b569", "", context.GetTheme( )));
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV22ModelTreeNodeCollection.Add(AV21ModelTreeNode, 0);
         AV21ModelTreeNode = new SdtModelTreeNode(context);
         AV21ModelTreeNode.gxTpr_Id = "ThemesNode";
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Text = context.GetMessage( "Themes", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Leaf = false;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         GXt_char2 = "";
         // The same key is the type that S20170 passes to getbytype.
         new geticonurl(context ).execute(  "c804fdbd-7c0b-440d-8527-4316c92649a6", out  GXt_char2) ;
         AV21ModelTreeNode.gxTpr_Icon = GXt_char2;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV22ModelTreeNodeCollection.Add(AV21ModelTreeNode, 0);
         AV21ModelTreeNode = new SdtModelTreeNode(context);
         AV21ModelTreeNode.gxTpr_Id = "ImagesNode";
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Text = context.GetMessage( "Images", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Leaf = true;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         GXt_char2 = "";
         new geticonurl(context ).execute(  "9fb193d9-64a4-4d30-b129-ff7c76830f7e", out  GXt_char2) ;
         AV21ModelTreeNode.gxTpr_Icon = GXt_char2;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV22ModelTreeNodeCollection.Add(AV21ModelTreeNode, 0);
      }

      /// <summary>
      /// Lists every object of one fixed type sorted by name: the objects are first inserted into
      /// AV9collection through S191, then a node is built for each in that order.
      /// </summary>
      protected void S18160( )
      {
         /* 'LOCALIZATION' Routine */
         AV9collection.Clear();
         AV35GXV6 = 1;
         AV34GXV5 = GxKBModel.getbytype("88313f43-5eb2-0000-0028-e8d9f5bf9588");
         while ( AV35GXV6 <= AV34GXV5.Count )
         {
            GxKBObject = ((SdtGxKBObject)AV34GXV5.Item(AV35GXV6));
            /* Execute user subroutine: 'GETCATEGORIESORDERED' */
            S191 ();
            if (returnInSub) return;
            AV35GXV6 = (int)(AV35GXV6+1);
         }
         AV36GXV7 = 1;
         while ( AV36GXV7 <= AV9collection.Count )
         {
            GxKBObject = ((SdtGxKBObject)AV9collection.Item(AV36GXV7));
            /* Execute user subroutine: 'NEWNODE' */
            S1149 ();
            if (returnInSub) return;
            AV36GXV7 = (int)(AV36GXV7+1);
         }
      }

      /// <summary>
      /// Same two-pass pattern as S18160 for another fixed type: sort the objects into
      /// AV9collection by name, then emit one node each.
      /// </summary>
      protected void S20170( )
      {
         /* 'THEMES' Routine */
         AV9collection.Clear();
         AV38GXV9 = 1;
         AV37GXV8 = GxKBModel.getbytype("c804fdbd-7c0b-440d-8527-4316c92649a6");
         while ( AV38GXV9 <= AV37GXV8.Count )
         {
            GxKBObject = ((SdtGxKBObject)AV37GXV8.Item(AV38GXV9));
            /* Execute user subroutine: 'GETCATEGORIESORDERED' */
            S191 ();
            if (returnInSub) return;
            AV38GXV9 = (int)(AV38GXV9+1);
         }
         AV39GXV10 = 1;
         while ( AV39GXV10 <= AV9collection.Count )
         {
            GxKBObject = ((SdtGxKBObject)AV9collection.Item(AV39GXV10));
            /* Execute user subroutine: 'NEWNODE' */
            S1149 ();
            if (returnInSub) return;
            AV39GXV10 = (int)(AV39GXV10+1);
         }
      }

      /// <summary>
      /// Lists all categories from getallcategories sorted by name, using S141 so each node's Leaf
      /// shows whether that category has members.
      /// </summary>
      protected void S21180( )
      {
         /* 'NODES.ALL' Routine */
         GXt_SdtGxContext1 = GxContext;
         new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1;
         GxKBModel = GxContext.gxTpr_Model;
         AV9collection.Clear();
         AV41GXV12 = 1;
         AV40GXV11 = GxKBModel.getallcategories("00000000-0000-0000-0000-000000000006");
         while ( AV41GXV12 <= AV40GXV11.Count )
         {
            GxKBObject = ((SdtGxKBObject)AV40GXV11.Item(AV41GXV12));
            /* Execute user subroutine: 'GETCATEGORIESORDERED' */
            S191 ();
            if (returnInSub) return;
            AV41GXV12 = (int)(AV41GXV12+1);
         }
         AV42GXV13 = 1;
         while ( AV42GXV13 <= AV9collection.Count )
         {
            GxKBObject = ((SdtGxKBObject)AV9collection.Item(AV42GXV13));
            /* Execute user subroutine: 'GETCATEGORIES' */
            S141 ();
            if (returnInSub) return;
            AV42GXV13 = (int)(AV42GXV13+1);
         }
      }

      /// <summary>
      /// Builds a category node from GxKBObject: Id is its serialized key, so expanding it reaches
      /// S1368 by the prefix test, and Leaf holds when the category has no members.
      /// </summary>
      protected void S141( )
      {
         /* 'GETCATEGORIES' Routine */
         GxCategory = GxCategory.get(GxKBObject, GxKBModel);
         AV21ModelTreeNode = new SdtModelTreeNode(context);
         AV21ModelTreeNode.gxTpr_Id = GxKBObject.gxTpr_Key.serialize();
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Text = GxKBObject.gxTpr_Name;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         // getmembers is called just to count; an empty category becomes a leaf and is not
         // expanded further.
         AV21ModelTreeNode.gxTpr_Leaf = (bool)(GxCategory.getmembers().Count==0);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         GXt_char2 = "";
         // Unlike S1149, the icon is always set here.
         new geticonurl(context ).execute(  GxKBObject.gxTpr_Type, out  GXt_char2) ;
         AV21ModelTreeNode.gxTpr_Icon = GXt_char2;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV22ModelTreeNodeCollection.Add(AV21ModelTreeNode, 0);
      }

      /// <summary>
      /// Same two-pass pattern as S18160 for the fixed type passed to getbytype: sort by name, then
      /// emit one node each.
      /// </summary>
      protected void S22204( )
      {
         /* 'TABLESNODE' Routine */
         AV9collection.Clear();
         AV44GXV15 = 1;
         AV43GXV14 = GxKBModel.getbytype("857ca50e-7905-0000-0007-c5d9ff2975ec");
         while ( AV44GXV15 <= AV43GXV14.Count )
         {
            GxKBObject = ((SdtGxKBObject)AV43GXV14.Item(AV44GXV15));
            /* Execute user subroutine: 'GETCATEGORIESORDERED' */
            S191 ();
            if (returnInSub) return;
            AV44GXV15 = (int)(AV44GXV15+1);
         }
         AV45GXV16 = 1;
         while ( AV45GXV16 <= AV9collection.Count )
         {
            GxKBObject = ((SdtGxKBObject)AV9collection.Item(AV45GXV16));
            /* Execute user subroutine: 'NEWNODE' */
            S1149 ();
            if (returnInSub) return;
            AV45GXV16 = (int)(AV45GXV16+1);
         }
      }

      /// <summary>
      /// Inserts GxKBObject into AV9collection at the first position whose name sorts after it,
      /// ignoring case, so the list stays in ascending order; an empty list, or a name not smaller
      /// than any present, is appended.
      /// </summary>
      protected void S191( )
      {
         /* 'GETCATEGORIESORDERED' Routine */
         AV11counter = 1;
         AV12found = false;
         // Example: for names alpha, gamma and new object Beta, position 1 compares beta with
         // alpha (not smaller), position 2 compares beta with gamma (smaller), so Beta is inserted
         // at 2, giving alpha, Beta, gamma.
         while ( ! AV12found && ( AV11counter <= AV9collection.Count ) )
         {
            // Only a strictly smaller name stops the scan, so an object with the same name as one
            // already present lands after it and duplicates keep their arrival order.
            if ( StringUtil.StrCmp(StringUtil.Lower( GxKBObject.gxTpr_Name), StringUtil.Lower( ((SdtGxKBObject)AV9collection.Item(AV11counter)).gxTpr_Name)) < 0 )
            {
               AV12found = true;
               AV9collection.Add(GxKBObject, (int)(AV11counter));
            }
            // AV11counter is a short, so the scan runs in short steps over the list.
            AV11counter = (short)(AV11counter+1);
         }
         if ( ! AV12found )
         {
            AV9collection.Add(GxKBObject, 0);
         }
      }

      /// <summary>
      /// Emits two fixed children: the main document as a leaf, then the orphan documents node,
      /// which can be expanded and whose Id matches the branch at 199.
      /// </summary>
      protected void S23230( )
      {
         /* 'DOCUMENTSNODE' Routine */
         AV21ModelTreeNode = new SdtModelTreeNode(context);
         // The model is read again from GxContext, as set at the top of executePrivate.
         GxKBObject = new SdtGxDocument(context).maindocument(GxContext.gxTpr_Model);
         // With no main document the node still appears, under the fixed Id "DocumentationNode";
         // otherwise its Id is the document's serialized key.
         if ( GxKBObject.gxTpr_Isnull )
         {
            AV21ModelTreeNode.gxTpr_Id = "DocumentationNode";
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         }
         else
         {
            AV21ModelTreeNode.gxTpr_Id = GxKBObject.gxTpr_Key.serialize();
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         }
         AV21ModelTreeNode.gxTpr_Text = context.GetMessage( "Main Document", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Leaf = true;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         GXt_char2 = "";
         new geticonurl(context ).execute(  "faeb588c-dcce-4dad-9af3-cdd11b961a32", out  GXt_char2) ;
         AV21ModelTreeNode.gxTpr_Icon = GXt_char2;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV22ModelTreeNodeCollection.Add(AV21ModelTreeNode, 0);
         AV21ModelTreeNode = new SdtModelTreeNode(context);
         AV21ModelTreeNode.gxTpr_Id = "OrphenDocumentsNode";
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Text = context.GetMessage( "Orphan Documents", "");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV21ModelTreeNode.gxTpr_Leaf = false;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         GXt_char2 = "";
         new geticonurl(context ).execute(  "faeb588c-dcce-4dad-9af3-cdd11b961a32", out  GXt_char2) ;
         AV21ModelTreeNode.gxTpr_Icon = GXt_char2;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV21ModelTreeNode", AV21ModelTreeNode);
         AV22ModelTreeNodeCollection.Add(AV21ModelTreeNode, 0);
      }

      /// <summary>
      /// Lists orphan documents in the order getorphandocuments returns them, with no sorting, one
      /// S1149 node each.
      /// </summary>
      protected void S24253( )
      {
         /* 'ORPHENDOCUMENTS' Routine */
         AV47GXV18 = 1;
         AV46GXV17 = GxKBModel.getorphandocuments();
         while ( AV47GXV18 <= AV46GXV17.Count )
         {
            GxKBObject = ((SdtGxKBObject)AV46GXV17.Item(AV47GXV18));
            AV21ModelTreeNode = new SdtModelTreeNode(context);
            /* Execute user subroutine: 'NEWNODE' */
            S1149 ();
            if (returnInSub) return;
            AV47GXV18 = (int)(AV47GXV18+1);
         }
      }

      /// <summary>
      /// Runs at the end of every path; connections are closed only by an instance that created its
      /// own context, so a caller's shared context stays open.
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
      /// Creates every field anew; executePrivate and the routines use these objects and
      /// collections without null checks, so this must run first.
      /// </summary>
      public override void initialize( )
      {
         GXKey = "";
         gxfirstwebparm = "";
         GxContext = new SdtGxContext(context);
         GxKBModel = new SdtGxKBModel(context);
         AV23node = "";
         AV25Request = new GxHttpRequest( context);
         AV27tree = "";
         // The output collection holds SdtModelTreeNode items and is what executePrivate
         // serializes into the response.
         AV22ModelTreeNodeCollection = new GxObjectCollection( context, "ModelTreeNode", "NormeTra_Manager", "SdtModelTreeNode", "GeneXus.Programs");
         AV26response = new GxHttpResponse( context);
         AV21ModelTreeNode = new SdtModelTreeNode(context);
         GxKBObject = new SdtGxKBObject(context);
         GxEntityKey = new SdtGxEntityKey(context);
         AV30GXV1 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
         GxCategory = new SdtGxCategory(context);
         AV32GXV3 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
         // Shared buffer that S191 keeps sorted; S1583 also replaces it with its own query result.
         AV9collection = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
         AV34GXV5 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
         AV37GXV8 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
         GXt_SdtGxContext1 = new SdtGxContext(context);
         AV40GXV11 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
         AV43GXV14 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
         GXt_char2 = "";
         AV46GXV17 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
         // The context error code is reset so a run starts with no error set.
         context.Gx_err = 0;
      }

      private short gxcookieaux ;
      private short nGotPars ;
      private short GxWebError ;
      /// <summary>
      /// Scan position used by S191; it is 1-based like every loop index here.
      /// </summary>
      private short AV11counter ;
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
      private string AV24parm ;
      private string AV23node ;
      private string AV27tree ;
      private string GXt_char2 ;
      private bool entryPointCalled ;
      /// <summary>
      /// Checked after every subroutine call; when true, executePrivate calls cleanup and returns,
      /// and loops stop early.
      /// </summary>
      private bool returnInSub ;
      private bool AV12found ;
      private GxHttpRequest AV25Request ;
      private GxHttpResponse AV26response ;
      [ObjectCollection(ItemType=typeof( SdtGxKBObject ))]
      private IGxCollection AV30GXV1 ;
      [ObjectCollection(ItemType=typeof( SdtGxKBObject ))]
      private IGxCollection AV32GXV3 ;
      [ObjectCollection(ItemType=typeof( SdtGxKBObject ))]
      private IGxCollection AV9collection ;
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
      /// Nodes collected for the response; each routine appends to it and executePrivate serializes
      /// it.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtModelTreeNode ))]
      private IGxCollection AV22ModelTreeNodeCollection ;
      /// <summary>
      /// Current object shared between loops and the node builders: each loop sets it before
      /// calling S1149, S141 or S191, which read it instead of taking a parameter.
      /// </summary>
      private SdtGxKBObject GxKBObject ;
      private SdtGxEntityKey GxEntityKey ;
      private SdtGxCategory GxCategory ;
      private SdtGxKBModel GxKBModel ;
      private SdtGxContext GxContext ;
      private SdtGxContext GXt_SdtGxContext1 ;
      /// <summary>
      /// Node currently being built; S1149 and S141 create a new one each time, so a node already
      /// appended is not changed afterwards.
      /// </summary>
      private SdtModelTreeNode AV21ModelTreeNode ;
   }

}
