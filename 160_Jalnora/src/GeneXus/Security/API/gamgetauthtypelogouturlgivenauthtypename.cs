/*
 * Looks up an authentication type by name in a cached repository and returns its type, plus a
 * logout URL and logout endpoint when the type is "Saml20". execute stores the inputs in fields,
 * resets state through initialize, scans the repository's Authentications collection in
 * executePrivate, and hands the result back through its out parameter. executeUdp returns that
 * same result as a value. executeSubmit runs the scan on a separate instance on a thread-pool
 * thread. Each scan ends in cleanup, which closes the context's connections only when the instance
 * built its own context.
 */
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Db;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Cache;
namespace GeneXus.Security.API {
   public class gamgetauthtypelogouturlgivenauthtypename : GXProcedure
   {
      public gamgetauthtypelogouturlgivenauthtypename( )
      {
         // Builds its own context and loads its data stores. IsMain marks this instance as owning
         // the connections, so cleanup closes them.
         context = (IGxContext) new GxContext( );
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("Modern");
      }

      public gamgetauthtypelogouturlgivenauthtypename( IGxContext context )
      {
         // Shares the caller's context. With IsMain false, cleanup leaves the connections open for
         // the caller to manage.
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserAutTypeName ,
                           out SdtAuthenticationTypeGenericSDT aP2_AutType )
      {
         this.AV11CacheRepository = aP0_CacheRepository;
         this.AV8UserAutTypeName = aP1_UserAutTypeName;
         this.AV9AutType = new SdtAuthenticationTypeGenericSDT(context) ;
         // initialize replaces AV9AutType with a fresh object, so the instance created just above
         // is not the one handed back.
         initialize();
         executePrivate();
         aP2_AutType=this.AV9AutType;
      }

      public SdtAuthenticationTypeGenericSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                         string aP1_UserAutTypeName )
      {
         // The out value goes into the field aP2_AutType. The return reads AV9AutType, which holds
         // the same object.
         execute(aP0_CacheRepository, aP1_UserAutTypeName, out aP2_AutType);
         return AV9AutType ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserAutTypeName ,
                                 out SdtAuthenticationTypeGenericSDT aP2_AutType )
      {
         gamgetauthtypelogouturlgivenauthtypename objgamgetauthtypelogouturlgivenauthtypename;
         // A separate instance with its own context does the queued work, so the pool thread does
         // not share this instance's fields. That instance is then configured from the caller's
         // context.
         objgamgetauthtypelogouturlgivenauthtypename = new gamgetauthtypelogouturlgivenauthtypename();
         objgamgetauthtypelogouturlgivenauthtypename.AV11CacheRepository = aP0_CacheRepository;
         objgamgetauthtypelogouturlgivenauthtypename.AV8UserAutTypeName = aP1_UserAutTypeName;
         objgamgetauthtypelogouturlgivenauthtypename.AV9AutType = new SdtAuthenticationTypeGenericSDT(context) ;
         objgamgetauthtypelogouturlgivenauthtypename.context.SetSubmitInitialConfig(context);
         objgamgetauthtypelogouturlgivenauthtypename.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamgetauthtypelogouturlgivenauthtypename);
         // The work has only been queued at this point, so the out value is this instance's
         // AV9AutType and not anything the pool thread computes.
         aP2_AutType=this.AV9AutType;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgetauthtypelogouturlgivenauthtypename)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 17 U6 - Trunk", e);
            // The exception is logged and not rethrown, so it does not escape on the pool thread.
         }
      }

      private void executePrivate( )
      {
         // RTrim runs first, so a name made only of spaces counts as empty and yields a blank
         // result built without a context.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8UserAutTypeName)) )
         {
            AV9AutType = new SdtAuthenticationTypeGenericSDT() ;
         }
         else
         {
            // The collection is indexed from 1, so the loop covers 1..Count. An empty collection
            // or no match leaves AV9AutType as initialize made it.
            AV15GXV1 = 1;
            while ( AV15GXV1 <= AV11CacheRepository.gxTpr_Authentications.Count )
            {
               AV12AuthenticationType = ((SdtCacheRepository_Authentication)AV11CacheRepository.gxTpr_Authentications.Item(AV15GXV1));
               // This is an exact compare against the trimmed, lowercased input. " MyType "
               // becomes "mytype" and matches only an entry whose Name is stored as "mytype".
               if ( StringUtil.StrCmp(AV12AuthenticationType.gxTpr_Name, StringUtil.Trim( StringUtil.Lower( AV8UserAutTypeName))) == 0 )
               {
                  AV9AutType.gxTpr_Type = AV12AuthenticationType.gxTpr_Type;
                  if ( StringUtil.StrCmp(AV9AutType.gxTpr_Type, "Saml20") == 0 )
                  {
                     // The fixed path is appended straight onto the entry's local site URL, with
                     // no separator handling.
                     AV9AutType.gxTpr_Logouturl = AV12AuthenticationType.gxTpr_Saml.gxTpr_Localsiteurl+"/saml/gam/signout";
                     AV9AutType.gxTpr_Logoutendpoint = AV12AuthenticationType.gxTpr_Saml.gxTpr_Singlelogoutendpoint;
                  }
                  // The loop stops at the first matching entry, so any later entries with the same
                  // name are never read.
                  if (true) break;
               }
               AV15GXV1 = (int)(AV15GXV1+1);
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
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // Resets the result and the scratch entry before each run, and clears the context's error
         // code.
         AV9AutType = new SdtAuthenticationTypeGenericSDT(context);
         AV12AuthenticationType = new SdtCacheRepository_Authentication(context);
         context.Gx_err = 0;
      }

      /// <summary>
      /// The 1-based position in Authentications during the scan.
      /// </summary>
      private int AV15GXV1;
      private string AV8UserAutTypeName ;
      private SdtAuthenticationTypeGenericSDT aP2_AutType ;
      private SdtAuthenticationTypeGenericSDT AV9AutType ;
      private SdtCacheRepository AV11CacheRepository ;
      private SdtCacheRepository_Authentication AV12AuthenticationType ;
   }

}
