/*
 * Produces a Sdtgxpl_Recordset for a query or a data provider, going through a static record-set
 * cache whose keys come from the cache-info input. A debug switch is checked first: when a
 * gxpl_SendDebugFiles file exists under BasePath, the record set is read back from Recordset.xml
 * and nothing else runs. Otherwise an old key is dropped from the cache, the actual key is looked
 * up, and a hit whose special-fields info differs from the caller's is evicted. A miss runs
 * gxpl_getrecordsetquery or gxpl_getrecordsetdataprovider, and the result may then be stored. The
 * result is then stamped with the access time, optionally written to a debug XML file, and stale
 * cache entries are purged.
 */
namespace GXplorer.Services {
   using System;
   using System.Threading;
   using GeneXus.Application;
   using GeneXus.Procedure;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Http;
   using GeneXus.Http.Client;
   using GeneXus.XML;
   using GeneXus.Utils;
   /// <summary>
   /// gxpl_GetRecordSet
   /// </summary>
   public class gxpl_getrecordset : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it builds its own context, and IsMain set to true makes cleanup
      /// close that context's connections.
      /// </summary>
      public gxpl_getrecordset( )
      {
         context = (IGxContext)(new GxContext( ));
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Constructor for calls from another procedure: it shares the caller's context, which stays
      /// open at cleanup.
      /// </summary>
      public gxpl_getrecordset( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Input objects are kept by reference. The record set field starts as a fresh object, which
      /// executePrivate replaces with a replayed, cached or newly built one.
      /// </summary>
      public void execute( string aP0_BasePath ,
                           Sdtgxpl_RecordsetCacheInfo aP1_RecordsetCacheInfo ,
                           Sdtgxpl_SpecialFieldsInfo aP2_SpecialFieldsInfo ,
                           string aP3_ObjectType ,
                           Sdtgxpl_QueryInfo aP4_QueryInfo ,
                           Sdtgxpl_DataproviderInfo aP5_DataproviderInfo ,
                           IGxCollection aP6_RuntimeParameters ,
                           bool aP7_UseCache ,
                           IGxCollection aP8_AppSettings ,
                           out Sdtgxpl_Recordset aP9_Recordset )
      {
         this.AV20BasePath = aP0_BasePath;
         this.AV15RecordsetCacheInfo = aP1_RecordsetCacheInfo;
         this.AV27SpecialFieldsInfo = aP2_SpecialFieldsInfo;
         this.AV12ObjectType = aP3_ObjectType;
         this.AV13QueryInfo = aP4_QueryInfo;
         this.AV10DataproviderInfo = aP5_DataproviderInfo;
         this.AV16RuntimeParameters = aP6_RuntimeParameters;
         this.AV17UseCache = aP7_UseCache;
         this.AV8AppSettings = aP8_AppSettings;
         this.AV14Recordset = new Sdtgxpl_Recordset(context) ;
         initialize();
         executePrivate();
         aP9_Recordset=this.AV14Recordset;
      }

      /// <summary>
      /// Same run as execute, with the record set returned directly.
      /// </summary>
      public Sdtgxpl_Recordset executeUdp( string aP0_BasePath ,
                                           Sdtgxpl_RecordsetCacheInfo aP1_RecordsetCacheInfo ,
                                           Sdtgxpl_SpecialFieldsInfo aP2_SpecialFieldsInfo ,
                                           string aP3_ObjectType ,
                                           Sdtgxpl_QueryInfo aP4_QueryInfo ,
                                           Sdtgxpl_DataproviderInfo aP5_DataproviderInfo ,
                                           IGxCollection aP6_RuntimeParameters ,
                                           bool aP7_UseCache ,
                                           IGxCollection aP8_AppSettings )
      {
         this.AV20BasePath = aP0_BasePath;
         this.AV15RecordsetCacheInfo = aP1_RecordsetCacheInfo;
         this.AV27SpecialFieldsInfo = aP2_SpecialFieldsInfo;
         this.AV12ObjectType = aP3_ObjectType;
         this.AV13QueryInfo = aP4_QueryInfo;
         this.AV10DataproviderInfo = aP5_DataproviderInfo;
         this.AV16RuntimeParameters = aP6_RuntimeParameters;
         this.AV17UseCache = aP7_UseCache;
         this.AV8AppSettings = aP8_AppSettings;
         this.AV14Recordset = new Sdtgxpl_Recordset(context) ;
         initialize();
         executePrivate();
         aP9_Recordset=this.AV14Recordset;
         return AV14Recordset ;
      }

      /// <summary>
      /// Queues the run on a thread pool worker with a new standalone instance and returns at once,
      /// without waiting for the worker's result.
      /// </summary>
      public void executeSubmit( string aP0_BasePath ,
                                 Sdtgxpl_RecordsetCacheInfo aP1_RecordsetCacheInfo ,
                                 Sdtgxpl_SpecialFieldsInfo aP2_SpecialFieldsInfo ,
                                 string aP3_ObjectType ,
                                 Sdtgxpl_QueryInfo aP4_QueryInfo ,
                                 Sdtgxpl_DataproviderInfo aP5_DataproviderInfo ,
                                 IGxCollection aP6_RuntimeParameters ,
                                 bool aP7_UseCache ,
                                 IGxCollection aP8_AppSettings ,
                                 out Sdtgxpl_Recordset aP9_Recordset )
      {
         gxpl_getrecordset objgxpl_getrecordset;
         objgxpl_getrecordset = new gxpl_getrecordset();
         objgxpl_getrecordset.AV20BasePath = aP0_BasePath;
         objgxpl_getrecordset.AV15RecordsetCacheInfo = aP1_RecordsetCacheInfo;
         objgxpl_getrecordset.AV27SpecialFieldsInfo = aP2_SpecialFieldsInfo;
         objgxpl_getrecordset.AV12ObjectType = aP3_ObjectType;
         objgxpl_getrecordset.AV13QueryInfo = aP4_QueryInfo;
         objgxpl_getrecordset.AV10DataproviderInfo = aP5_DataproviderInfo;
         objgxpl_getrecordset.AV16RuntimeParameters = aP6_RuntimeParameters;
         objgxpl_getrecordset.AV17UseCache = aP7_UseCache;
         objgxpl_getrecordset.AV8AppSettings = aP8_AppSettings;
         objgxpl_getrecordset.AV14Recordset = new Sdtgxpl_Recordset(context) ;
         objgxpl_getrecordset.context.SetSubmitInitialConfig(context);
         objgxpl_getrecordset.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_getrecordset);
         aP9_Recordset=this.AV14Recordset;
      }

      /// <summary>
      /// Thread-pool callback: casts the state back to the queued instance and runs it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_getrecordset)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged and not rethrown on the worker thread.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // The presence of gxpl_SendDebugFiles switches to replay mode. BasePath is joined without
         // a separator, so it must end with one.
         AV21File.Source = AV20BasePath+"gxpl_SendDebugFiles";
         if ( AV21File.Exists() )
         {
            // Replay mode reads the raw XML of the gxpl_Recordset element and deserializes it.
            // This skips the cache, the query, the access-time stamp and the purge.
            AV25XMLReader.Open(AV20BasePath+"Recordset.xml");
            AV25XMLReader.ReadType(1, "gxpl_Recordset");
            AV23XML = AV25XMLReader.ReadRawXML();
            AV25XMLReader.Close();
            AV14Recordset.FromXml(AV23XML, "");
         }
         else
         {
            // The cache is in use only when Minutestokeep and Maximumsize are both non-zero. In
            // that case a non-empty Oldkey is looked up, and its entry is removed when the index
            // is non-zero; zero means not found.
            if ( ( AV15RecordsetCacheInfo.gxTpr_Minutestokeep != 0 ) && ( AV15RecordsetCacheInfo.gxTpr_Maximumsize != 0 ) && ( StringUtil.StrCmp(AV15RecordsetCacheInfo.gxTpr_Oldkey, "") != 0 ) )
            {
               new gxpl_staticrecordsetcacheindexof(context ).execute(  AV15RecordsetCacheInfo.gxTpr_Oldkey, out  AV29Index) ;
               if ( AV29Index != 0 )
               {
                  new gxpl_staticrecordsetcacheremove(context ).execute(  AV29Index) ;
               }
            }
            // An empty Actualkey skips the lookup; index 0 then forces a fresh build below.
            if ( StringUtil.StrCmp(AV15RecordsetCacheInfo.gxTpr_Actualkey, "") != 0 )
            {
               new gxpl_staticrecordsetcacheindexof(context ).execute(  AV15RecordsetCacheInfo.gxTpr_Actualkey, out  AV19CacheIndex) ;
            }
            else
            {
               AV19CacheIndex = 0;
            }
            // A positive index is a hit. The cached record set is reused only when its
            // special-fields info serializes to the same JSON as the caller's; otherwise the entry
            // is removed and the index reset, so the set is rebuilt.
            if ( AV19CacheIndex > 0 )
            {
               new gxpl_staticrecordsetcacheitem(context ).execute(  AV19CacheIndex, out  AV14Recordset) ;
               if ( StringUtil.StrCmp(AV14Recordset.gxTpr_Specialfieldsinfo.ToJSonString(false), AV27SpecialFieldsInfo.ToJSonString(false)) != 0 )
               {
                  new gxpl_staticrecordsetcacheremove(context ).execute(  AV19CacheIndex) ;
                  AV19CacheIndex = 0;
               }
            }
            // This branch runs on a miss or an evicted entry. ObjectType exactly "Query" picks the
            // query path, and any other value picks the data provider path.
            if ( AV19CacheIndex == 0 )
            {
               if ( StringUtil.StrCmp(AV12ObjectType, "Query") == 0 )
               {
                  new gxpl_getrecordsetquery(context ).execute(  AV17UseCache,  AV13QueryInfo,  AV16RuntimeParameters,  AV8AppSettings, out  AV14Recordset) ;
               }
               else
               {
                  new gxpl_getrecordsetdataprovider(context ).execute(  AV17UseCache,  AV10DataproviderInfo,  AV16RuntimeParameters, out  AV14Recordset) ;
               }
               // The new record set is stored under Actualkey only when the key is non-empty and
               // caching is on. If the cache already holds Maximumsize or more entries, one is
               // deleted first. For example, with Maximumsize 10 and a size of 10, one entry is
               // dropped before the add.
               if ( ( StringUtil.StrCmp(AV15RecordsetCacheInfo.gxTpr_Actualkey, "") != 0 ) && ( AV15RecordsetCacheInfo.gxTpr_Minutestokeep != 0 ) && ( AV15RecordsetCacheInfo.gxTpr_Maximumsize != 0 ) )
               {
                  new gxpl_staticrecordsetcachesize(context ).execute(  out AV28CacheSize) ;
                  if ( AV28CacheSize >= AV15RecordsetCacheInfo.gxTpr_Maximumsize )
                  {
                     new gxpl_deleteonerecordsetfromcache(context ).execute() ;
                  }
                  new gxpl_staticrecordsetcacheadd(context ).execute(  AV15RecordsetCacheInfo.gxTpr_Actualkey,  AV14Recordset) ;
               }
            }
            // The access time is stamped on both cache hits and fresh builds.
            AV14Recordset.gxTpr_Lastaccessed = DateTimeUtil.Now( context);
            // When gxpl_DebugServices exists under BasePath, the result is also saved as name +
            // "_Recordset.xml" in BasePath. The name comes from the query info when ObjectType is
            // "Query" and from the data provider info otherwise; for example, query "Sales" gives
            // BasePath + "Sales_Recordset.xml".
            AV21File.Source = AV20BasePath+"gxpl_DebugServices";
            if ( AV21File.Exists() )
            {
               AV22ObjectName = (StringUtil.StrCmp(AV12ObjectType, "Query")==0 ? AV13QueryInfo.gxTpr_Name : AV10DataproviderInfo.gxTpr_Name);
               // A name that fails the plain file name check means no debug file is written.
               if ( IsPlainFileName( AV22ObjectName) )
               {
                  AV24XMLFileName = AV20BasePath+AV22ObjectName+"_Recordset.xml";
                  AV26XMLWriter.Open(AV24XMLFileName);
                  AV26XMLWriter.WriteRawText(AV14Recordset.ToXml(false, true, "gxpl_Recordset", "GXplorerServices"));
                  AV26XMLWriter.Close();
               }
            }
            // With caching on, removal of entries unused for Minutestokeep is started through
            // executeSubmit instead of execute.
            if ( ( AV15RecordsetCacheInfo.gxTpr_Minutestokeep != 0 ) && ( AV15RecordsetCacheInfo.gxTpr_Maximumsize != 0 ) )
            {
               new gxpl_deleteunusedrecordsetsfromcache(context ).executeSubmit(  AV15RecordsetCacheInfo.gxTpr_Minutestokeep) ;
            }
         }
         cleanup();
      }

      /// <summary>
      /// Accepts a non-null name with no invalid file-name characters that is not "." or "..", so
      /// the debug file lands directly in BasePath.
      /// </summary>
      private static bool IsPlainFileName( string name )
      {
         if ( name == null )
         {
            return false;
         }
         return ( name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0 ) && ( name != "." ) && ( name != ".." );
      }

      /// <summary>
      /// Closes connections only for a standalone instance, then calls exitApplication.
      /// </summary>
      public override void cleanup( )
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
      /// Builds the file, reader and writer objects rooted at the context's physical path. The
      /// input fields set by the entry points are left untouched.
      /// </summary>
      public override void initialize( )
      {
         AV21File = new GxFile( context.GetPhysicalPath( ));
         AV25XMLReader = new GeneXus.XML.GXXMLReader( context.GetPhysicalPath( ));
         AV23XML = "";
         GXt_Sdtgxpl_Recordset2 = new Sdtgxpl_Recordset(context);
         AV22ObjectName = "";
         AV24XMLFileName = "";
         AV26XMLWriter = new GeneXus.XML.GXXMLWriter( context.GetPhysicalPath( ));
         context.Gx_err = 0;
      }

      private int AV29Index ;
      private int AV19CacheIndex ;
      private int AV28CacheSize ;
      private int GXt_int1 ;
      private string AV20BasePath ;
      private string AV12ObjectType ;
      private string AV23XML ;
      private string AV22ObjectName ;
      private string AV24XMLFileName ;
      private bool AV17UseCache ;
      private Sdtgxpl_Recordset aP9_Recordset ;
      private GeneXus.XML.GXXMLReader AV25XMLReader ;
      private GeneXus.XML.GXXMLWriter AV26XMLWriter ;
      private GxFile AV21File ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_AppSetting ))]
      private IGxCollection AV8AppSettings ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
      private IGxCollection AV16RuntimeParameters ;
      private Sdtgxpl_DataproviderInfo AV10DataproviderInfo ;
      private Sdtgxpl_QueryInfo AV13QueryInfo ;
      private Sdtgxpl_Recordset AV14Recordset ;
      private Sdtgxpl_Recordset GXt_Sdtgxpl_Recordset2 ;
      private Sdtgxpl_SpecialFieldsInfo AV27SpecialFieldsInfo ;
      private Sdtgxpl_RecordsetCacheInfo AV15RecordsetCacheInfo ;
   }

}
