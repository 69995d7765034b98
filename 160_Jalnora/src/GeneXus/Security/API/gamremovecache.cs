using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Removes one entry from a GAM cache: the cache's full name comes from gamgetcachename (the
   /// tenant and repository suffixes, or the key of the connection and application file caches),
   /// and the entry under the key is dropped from the security API's cache; with no key (the cache
   /// keeps no entry under an empty key) the whole named cache is emptied.
   /// </summary>
   public class gamremovecache : GXProcedure
   {
      public gamremovecache( )
      {
         context = new GxContext( ) ;
         IsMain = true;
      }

      public gamremovecache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_GAMCacheName ,
                           string aP2_GAMCacheAdditionalName ,
                           string aP3_CacheKey )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9GAMCacheName = aP1_GAMCacheName;
         this.AV10GAMCacheAdditionalName = aP2_GAMCacheAdditionalName;
         this.AV11CacheKey = aP3_CacheKey;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         new gamgetcachename(context ).execute(  AV8CacheRepository,  AV9GAMCacheName,  AV10GAMCacheAdditionalName, ref  AV11CacheKey, out  AV12CacheName) ;
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11CacheKey)) )
         {
            global::Jalnora.Security.API.Cache.GAMCache.restartCache(AV12CacheName);
         }
         else
         {
            global::Jalnora.Security.API.Cache.GAMCache.removeCache(AV12CacheName, AV11CacheKey);
         }
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV12CacheName = "";
      }

      private string AV9GAMCacheName ;
      private string AV10GAMCacheAdditionalName ;
      private string AV11CacheKey ;
      private string AV12CacheName ;
      private SdtCacheRepository AV8CacheRepository ;
   }

}
