/*
 * Builds a cache name, and for two file caches also a cache key, from the requested name. For
 * com.genexus.gam.connectionfile and com.genexus.gam.applicationfile, the key comes from the first
 * segment of the request's script path, or from the working directory's last folder when that path
 * is blank, and the name is returned trimmed. For any other name, the incoming key is returned
 * untouched and the name gets a tenant suffix read from the web session and a repository suffix
 * built from the repository Id. initialize must run before executePrivate because it creates the
 * request and session objects that this logic reads.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Http;
using System.Web;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
using GeneXus.Http.Server;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http.Client;
using System.Threading;
#pragma warning disable GX0100
namespace GeneXus.Security.API
{
   public class gamgetcachename : GXProcedure
   {
      public gamgetcachename( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Unlike the parameterless constructor, this one reuses the caller's context as is, and
      /// IsMain false keeps cleanup from closing its connections.
      /// </summary>
      public gamgetcachename( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// CacheKey goes both in and out. It is copied in before initialize, which clears CacheName
      /// but not the key, so callers get back their own key unless one of the two file names
      /// replaces it.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_GAMCacheName ,
                           string aP2_GAMCacheAdditionalName ,
                           ref string aP3_CacheKey ,
                           out string aP4_CacheName )
      {
         this.AV17CacheRepository = aP0_CacheRepository;
         this.AV8GAMCacheName = aP1_GAMCacheName;
         this.AV20GAMCacheAdditionalName = aP2_GAMCacheAdditionalName;
         this.AV15CacheKey = aP3_CacheKey;
         this.AV10CacheName = "" ;
         initialize();
         executePrivate();
         aP3_CacheKey=this.AV15CacheKey;
         aP4_CacheName=this.AV10CacheName;
      }

      /// <summary>
      /// Returns the cache name instead of passing it out; the out argument of execute is written
      /// into a private field.
      /// </summary>
      public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                string aP1_GAMCacheName ,
                                string aP2_GAMCacheAdditionalName ,
                                ref string aP3_CacheKey )
      {
         execute(aP0_CacheRepository, aP1_GAMCacheName, aP2_GAMCacheAdditionalName, ref aP3_CacheKey, out aP4_CacheName);
         return AV10CacheName ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_GAMCacheName ,
                                 string aP2_GAMCacheAdditionalName ,
                                 ref string aP3_CacheKey ,
                                 out string aP4_CacheName )
      {
         gamgetcachename objgamgetcachename;
         objgamgetcachename = new gamgetcachename();
         objgamgetcachename.AV17CacheRepository = aP0_CacheRepository;
         objgamgetcachename.AV8GAMCacheName = aP1_GAMCacheName;
         objgamgetcachename.AV20GAMCacheAdditionalName = aP2_GAMCacheAdditionalName;
         objgamgetcachename.AV15CacheKey = aP3_CacheKey;
         objgamgetcachename.AV10CacheName = "" ;
         objgamgetcachename.context.SetSubmitInitialConfig(context);
         objgamgetcachename.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamgetcachename);
         aP3_CacheKey=this.AV15CacheKey;
         aP4_CacheName=this.AV10CacheName;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamgetcachename)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         // Only these two names get a path-based key; every other name goes to the tenant and
         // repository suffixes below.
         if ( ( StringUtil.StrCmp(AV8GAMCacheName, "com.genexus.gam.connectionfile") == 0 ) || ( StringUtil.StrCmp(AV8GAMCacheName, "com.genexus.gam.applicationfile") == 0 ) )
         {
            AV16CachePath = StringUtil.Trim( AV9HttpRequest.ScriptPath);
            if ( (StringUtil.StrCmp(StringUtil.RTrim( AV16CachePath), "")==0) )
            {
               // With a blank script path, the working directory is used and its last folder is
               // kept. For example, in C:\sites\app the last backslash is at position 9, so
               // Substring from position 10 gives app; positions here are 1-based.
               AV16CachePath = System.IO.Directory.GetCurrentDirectory( );
               AV13pos = (short)(StringUtil.StringSearchRev( AV16CachePath, "\\", -1));
               // With no backslash the whole directory is kept; otherwise at most 100 characters
               // after the backslash are taken.
               if ( AV13pos > 0 )
               {
                  AV16CachePath = StringUtil.Substring( AV16CachePath, AV13pos+1, 100);
               }
            }
            else
            {
               // One leading slash or backslash is dropped, then the text up to the first slash is
               // kept, or else up to the first backslash. For /myapp/servlet the slash is
               // stripped, the next slash is at 6, and Substring(1, 5) yields myapp. A path with
               // neither separator is kept whole, capped at 100 characters after the strip.
               if ( ( StringUtil.StrCmp(StringUtil.Substring( AV16CachePath, 1, 1), "/") == 0 ) || ( StringUtil.StrCmp(StringUtil.Substring( AV16CachePath, 1, 1), "\\") == 0 ) )
               {
                  AV16CachePath = StringUtil.Substring( AV16CachePath, 2, 100);
               }
               AV12EndDirVir = (short)(StringUtil.StringSearch( AV16CachePath, "/", 1));
               if ( AV12EndDirVir > 0 )
               {
                  AV16CachePath = StringUtil.Substring( AV16CachePath, 1, AV12EndDirVir-1);
               }
               else
               {
                  AV12EndDirVir = (short)(StringUtil.StringSearch( AV16CachePath, "\\", 1));
                  if ( AV12EndDirVir > 0 )
                  {
                     AV16CachePath = StringUtil.Substring( AV16CachePath, 1, AV12EndDirVir-1);
                  }
               }
            }
            // Both outputs are trimmed here, so surrounding spaces never reach the key or the
            // name.
            AV15CacheKey = StringUtil.Trim( AV16CachePath);
            AV10CacheName = StringUtil.Trim( AV8GAMCacheName);
         }
         else
         {
            AV10CacheName = StringUtil.Trim( AV8GAMCacheName);
            // A blank GAMTenantId session value leaves the name without a tenant part.
            AV19GAMTenantID = AV14WebSession.Get("GAMTenantId");
            if ( (StringUtil.StrCmp(StringUtil.RTrim( AV19GAMTenantID), "")!=0) )
            {
               // The tenant id is trimmed and lower-cased, so name X with tenant ABC becomes
               // X.tenant_abc.
               AV10CacheName = StringUtil.Trim( AV10CacheName) + ".tenant_" + StringUtil.Trim( StringUtil.Lower( AV19GAMTenantID));
            }
            // The repositories and general caches, and any repository whose Id is 0, get no
            // repository suffix.
            if ( ( StringUtil.StrCmp(AV8GAMCacheName, "com.genexus.gam.repositories") != 0 ) && ( StringUtil.StrCmp(AV8GAMCacheName, "com.genexus.gam.general") != 0 ) && ! (0==AV17CacheRepository.gxTpr_Id) )
            {
               // Str formats the Id in 9 positions with no decimals and Trim removes the padding,
               // so Id 12 appends .repository_12, giving X.tenant_abc.repository_12 in the example
               // above.
               AV10CacheName = StringUtil.Trim( AV10CacheName) + ".repository_" + StringUtil.Trim( StringUtil.Str( (decimal)(AV17CacheRepository.gxTpr_Id), 9, 0));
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
         AV10CacheName = "";
         AV16CachePath = "";
         // executePrivate reads ScriptPath from this request and GAMTenantId from the session
         // below, both taken from the current context.
         AV9HttpRequest = new GxHttpRequest( context);
         AV19GAMTenantID = "";
         AV14WebSession = context.GetSession();
         context.Gx_err = 0;
      }

      private short AV13pos ;
      private short AV12EndDirVir ;
      private string AV15CacheKey ;
      private string AV8GAMCacheName ;
      private string AV20GAMCacheAdditionalName ;
      private string AV10CacheName ;
      private string AV16CachePath ;
      private string AV19GAMTenantID ;
      private IGxSession AV14WebSession ;
      private string aP3_CacheKey ;
      private string aP4_CacheName ;
      private GxHttpRequest AV9HttpRequest ;
      private SdtCacheRepository AV17CacheRepository ;
   }

}
