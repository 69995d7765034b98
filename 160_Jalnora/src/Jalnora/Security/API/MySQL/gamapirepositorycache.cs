/*
 * Keeps a repository's record in step with the shared GAM cache. execute copies the mode and
 * repository into fields, initialize prepares the row buffers and data store, and executePrivate
 * picks a branch by mode and always ends in cleanup. The reload branch runs the single statement
 * of gamapirepositorycache__default, whose getResults writes the row into the one-element P00RC2
 * arrays that the procedure then reads. Errors are collected in a list created for each call, so a
 * call that finds nothing still returns normally, with the error in that list.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The repository cache of this variant (the named cache "RepositoryGAM", keyed by the repository GUID, as the
   /// DBMS-neutral gamapirepositorycache keeps it): "GET" fills the cache repository from its cached JSON form, "SET"
   /// stores it, "RLO" (reload) reads the repository of the GUID from its table (id, namespace, default authentication
   /// type, key) and stores it. A blank GUID, or a repository that is neither cached nor stored, gives error 2.
   /// </summary>
   public class gamapirepositorycache : GXProcedure
   {
      /// <summary>
      /// In standalone use the procedure owns a new context, so cleanup closes its connections.
      /// </summary>
      public gamapirepositorycache( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// When called inside another program, the caller's context and connections are shared and
      /// left open.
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
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8GAMMode = aP0_GAMMode;
         this.AV9CacheRepository = aP1_CacheRepository;
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP1_CacheRepository=this.AV9CacheRepository;
         aP2_Errors=this.AV10Errors;
      }

      void executePrivate( )
      {
         string cacheName = "RepositoryGAM";
         // The GUID is trimmed before use, so ' abc ' and 'abc' reach the same cache entry and the
         // same repository row.
         string cacheKey = StringUtil.Trim( AV9CacheRepository.gxTpr_Guid);
         // A blank GUID ends the call with error 2 whatever the mode, before the cache or the
         // database is touched.
         if ( String.IsNullOrEmpty(cacheKey) )
         {
            AddError( 2);
         }
         else if ( StringUtil.StrCmp(AV8GAMMode, "GET") == 0 )
         {
            string cached = global::Jalnora.Security.API.Cache.GAMCache.getCached(cacheName, cacheKey);
            // A blank cached string leaves the repository as the caller passed it, so the Id test
            // below then decides whether the call fails.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( cached)) )
            {
               AV9CacheRepository.FromJSonString(cached);
            }
            // An Id of 0 after the load counts as not cached, whether nothing was found or the
            // cached record itself held no id.
            if ( 0 == AV9CacheRepository.gxTpr_Id )
            {
               AddError( 2);
            }
         }
         else if ( StringUtil.StrCmp(AV8GAMMode, "SET") == 0 || StringUtil.StrCmp(AV8GAMMode, "RLO") == 0 )
         {
            // SET skips this block and stores the repository exactly as the caller filled it. RLO
            // first overwrites the id, namespace, default authentication type and key from the
            // table.
            if ( StringUtil.StrCmp(AV8GAMMode, "RLO") == 0 )
            {
               pr_default.execute(0, new Object[] {cacheKey});
               // Status 101 means the read returned no row.
               bool found = pr_default.getStatus(0) != 101;
               if ( found )
               {
                  string key;
                  // The key is derived from the repository's RepVer and RepUpg columns; the two
                  // other arguments are empty.
                  new GAM.API.gamreturnrepositorykey(context ).execute( "", P00RC2_RepVer[0], "", P00RC2_RepUpg[0], out  key) ;
                  AV9CacheRepository.gxTpr_Id = P00RC2_RepId[0];
                  AV9CacheRepository.gxTpr_Namespace = P00RC2_RepNameSpace[0];
                  AV9CacheRepository.gxTpr_Defaultauthenticationtypename = P00RC2_RepDefAutTypeName[0];
                  AV9CacheRepository.gxTpr_Key = key;
               }
               // The cursor is closed before the not-found exit as well, so it is released on both
               // paths.
               pr_default.close(0);
               if ( ! found )
               {
                  AddError( 2);
                  // Returning here keeps a missing repository out of the cache, and cleanup runs
                  // only once on this path.
                  cleanup();
                  return;
               }
            }
            // Removing first turns the add into a replacement of any existing entry under this
            // GUID.
            global::Jalnora.Security.API.Cache.GAMCache.removeCache(cacheName, cacheKey);
            global::Jalnora.Security.API.Cache.GAMCache.addCache(cacheName, cacheKey, AV9CacheRepository.ToJSonString(false));
         }
         // A mode other than GET, SET and RLO reaches here with no cache access and no error.
         cleanup();
      }

      void AddError( long code )
      {
         SdtErrorSDT error = new SdtErrorSDT(context);
         error.gxTpr_Code = code;
         // The message text is looked up from the code, so callers pass only the number.
         error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,code);
         AV10Errors.Add(error, 0);
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         // These are the single-element buffers that getResults of statement 0 fills. Their order
         // in the array below must match its column order: RepId, RepNameSpace, RepDefAutTypeName,
         // RepVer, RepUpg.
         P00RC2_RepId = new int[1] ;
         P00RC2_RepNameSpace = new string[] {""} ;
         P00RC2_RepDefAutTypeName = new string[] {""} ;
         P00RC2_RepVer = new string[] {""} ;
         P00RC2_RepUpg = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new gamapirepositorycache__default(),
            new Object[][] {
                new Object[] {P00RC2_RepId, P00RC2_RepNameSpace, P00RC2_RepDefAutTypeName, P00RC2_RepVer, P00RC2_RepUpg}
            }
         );
         context.Gx_err = 0;
      }

      private string AV8GAMMode ;
      private SdtCacheRepository AV9CacheRepository ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
      private IDataStoreProvider pr_default ;
      private int[] P00RC2_RepId ;
      private string[] P00RC2_RepNameSpace ;
      private string[] P00RC2_RepDefAutTypeName ;
      private string[] P00RC2_RepVer ;
      private string[] P00RC2_RepUpg ;
   }

   /// <summary>The statement of gamapirepositorycache: 0 the repository of a GUID.</summary>
   public class gamapirepositorycache__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {new ForEachCursor(def[0])};
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // The GUID is the only filter. ORDER BY RepId decides which row is read first when
            // several repositories share a GUID.
            def = new CursorDef[] {
               new CursorDef("P00RC2", "SELECT `RepId`, `RepNameSpace`, `RepDefAutTypeName`, `RepVer`, `RepUpg` FROM `Repository` WHERE `RepGUID` = ? ORDER BY `RepId`", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         ((int[]) buf[0])[0] = rslt.getInt(1);
         ((string[]) buf[1])[0] = rslt.getVarchar(2);
         ((string[]) buf[2])[0] = rslt.getVarchar(3);
         ((string[]) buf[3])[0] = rslt.getVarchar(4);
         ((string[]) buf[4])[0] = rslt.getVarchar(5);
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         // The only parameter is the trimmed GUID that executePrivate passes.
         stmt.SetParameter(1, (string)parms[0]);
      }

      public override string getDataStoreName( )
      {
         // Names GAM as the data store these statements run on.
         return "GAM" ;
      }
   }
}
