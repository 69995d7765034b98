/*
 * Reads or writes one entry of a named cache through GAMCache, keyed by the caller's
 * SdtCacheRepository GUID with surrounding spaces trimmed. execute copies its arguments into
 * fields, runs initialize and executePrivate, then hands back the same repository object and a
 * fresh error list. Every branch of executePrivate ends in cleanup.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace Jalnora.Security.API
{
   /// <summary>
   /// The repository cache of the security API (the named cache "RepositoryGAM", keyed by the
   /// repository GUID): "GET" fills the cache repository from its cached JSON form, "SET" stores
   /// it. A blank GUID, or a repository that is not cached, gives error 2 (repository not found).
   /// </summary>
   public class gamapirepositorycache : GXProcedure
   {
      /// <summary>
      /// Standalone use: the procedure gets a context of its own with its data stores loaded, and
      /// IsMain is set so cleanup closes its connections.
      /// </summary>
      public gamapirepositorycache( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context; setting IsMain to false keeps cleanup from closing that
      /// context's connections.
      /// </summary>
      public gamapirepositorycache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_GAMMode ,
                           ref SdtCacheRepository aP1_CacheRepository ,
                           out IGxCollection aP2_Errors )
      {
         this.AV8GAMMode = aP0_GAMMode;
         this.AV14CacheRepository = aP1_CacheRepository;
         // A new list is made on each call, so no error carries over from an earlier call.
         this.AV15Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
         initialize();
         executePrivate();
         aP1_CacheRepository=this.AV14CacheRepository;
         aP2_Errors=this.AV15Errors;
      }

      void executePrivate( )
      {
         AV22CacheName = "RepositoryGAM";
         AV21CacheKey = StringUtil.Trim( AV14CacheRepository.gxTpr_Guid);
         // A GUID of only spaces counts as blank: no cache call is made, and error 2 is the only
         // result.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14CacheRepository.gxTpr_Guid)) )
         {
            AddError( 2);
         }
         else if ( StringUtil.StrCmp(AV8GAMMode, "GET") == 0 )
         {
            AV18String = global::Jalnora.Security.API.Cache.GAMCache.getCached(AV22CacheName, AV21CacheKey);
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18String)) )
            {
               AV14CacheRepository.FromJSonString(AV18String);
            }
            // This test runs after the optional fill: a cached JSON with Id 5 passes, while an
            // object still holding Id 0 gets error 2.
            if ( 0 == AV14CacheRepository.gxTpr_Id )
            {
               AddError( 2);
            }
         }
         else if ( StringUtil.StrCmp(AV8GAMMode, "SET") == 0 )
         {
            // The entry is removed and then added again with the repository's current JSON.
            global::Jalnora.Security.API.Cache.GAMCache.removeCache(AV22CacheName, AV21CacheKey);
            AV18String = AV14CacheRepository.ToJSonString(false);
            global::Jalnora.Security.API.Cache.GAMCache.addCache(AV22CacheName, AV21CacheKey, AV18String);
         }
         // Also reached for a mode other than GET or SET, which leaves both the cache and the
         // error list untouched.
         cleanup();
      }

      protected void AddError( long code )
      {
         // A new SdtErrorSDT per call keeps each added error a separate object.
         AV9Error = new SdtErrorSDT(context);
         AV9Error.gxTpr_Code = code;
         AV9Error.gxTpr_Message = GeneXus.Security.API.gxdomaingamerrormessages.getDescription(context,code);
         AV15Errors.Add(AV9Error, 0);
      }

      public void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AV22CacheName = "";
         AV21CacheKey = "";
         AV18String = "";
         AV9Error = new SdtErrorSDT(context);
         context.Gx_err = 0;
      }

      private string AV8GAMMode ;
      private string AV22CacheName ;
      private string AV21CacheKey ;
      private string AV18String ;
      [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
      private IGxCollection AV15Errors ;
      private SdtCacheRepository AV14CacheRepository ;
      private SdtErrorSDT AV9Error ;
   }

}
