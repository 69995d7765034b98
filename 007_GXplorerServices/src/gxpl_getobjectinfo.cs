/*
 * Looks up one object in an XML catalog file whose name is built from a base path and an
 * application namespace, and returns the object's name, kind and default output layout.
 * executePrivate scans the Object elements in order. A case-insensitive name match wins and ends
 * the scan. The first element whose type and id both match is kept as a fallback, and it is
 * overwritten if a name match comes later. S111 fills the result from the reader's current
 * position, so it must run while the reader is on the matching Object element.
 */
namespace GXplorer.Services {
   using System;
   using GeneXus.XML;
   using GeneXus.Utils;
   using GeneXus.Resources;
   using GeneXus.Procedure;
   using GeneXus.Application;
   using GeneXus.Data.NTier;
   public class gxpl_getobjectinfo : GXProcedure
   {
      /// <summary>
      /// Standalone use: it creates its own context and sets IsMain, so cleanup closes that
      /// context's connections.
      /// </summary>
      public gxpl_getobjectinfo( )
      {
         context = (IGxContext)(new GxContext());
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX") ;
      }

      /// <summary>
      /// It shares the caller's context and leaves the connections open for the caller.
      /// </summary>
      public gxpl_getobjectinfo( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// ObjectInfo and Found are reset before each run, so a lookup that finds nothing returns an
      /// empty object and false.
      /// </summary>
      public void execute( string aP0_AppNamespace ,
                           string aP1_BasePath ,
                           string aP2_ObjectName ,
                           string aP3_Alt_ObjectType ,
                           int aP4_Alt_ObjectId ,
                           out Sdtgxpl_ObjectInfo aP5_ObjectInfo ,
                           out bool aP6_Found )
      {
         this.AV17AppNamespace = aP0_AppNamespace;
         this.AV16BasePath = aP1_BasePath;
         this.AV12ObjectName = aP2_ObjectName;
         this.AV21Alt_ObjectType = aP3_Alt_ObjectType;
         this.AV20Alt_ObjectId = aP4_Alt_ObjectId;
         this.AV11ObjectInfo = new Sdtgxpl_ObjectInfo(context) ;
         this.AV9Found = false ;
         initialize();
         executePrivate();
         aP5_ObjectInfo=this.AV11ObjectInfo;
         aP6_Found=this.AV9Found;
      }

      /// <summary>
      /// Same lookup as execute, but Found is the return value and ObjectInfo comes back through
      /// out.
      /// </summary>
      public bool executeUdp( string aP0_AppNamespace ,
                              string aP1_BasePath ,
                              string aP2_ObjectName ,
                              string aP3_Alt_ObjectType ,
                              int aP4_Alt_ObjectId ,
                              out Sdtgxpl_ObjectInfo aP5_ObjectInfo )
      {
         this.AV17AppNamespace = aP0_AppNamespace;
         this.AV16BasePath = aP1_BasePath;
         this.AV12ObjectName = aP2_ObjectName;
         this.AV21Alt_ObjectType = aP3_Alt_ObjectType;
         this.AV20Alt_ObjectId = aP4_Alt_ObjectId;
         this.AV11ObjectInfo = new Sdtgxpl_ObjectInfo(context) ;
         this.AV9Found = false ;
         initialize();
         executePrivate();
         aP5_ObjectInfo=this.AV11ObjectInfo;
         aP6_Found=this.AV9Found;
         return AV9Found ;
      }

      /// <summary>
      /// The lookup runs on a separate instance from the thread pool, and this call returns as soon
      /// as the work is queued.
      /// </summary>
      public void executeSubmit( string aP0_AppNamespace ,
                                 string aP1_BasePath ,
                                 string aP2_ObjectName ,
                                 string aP3_Alt_ObjectType ,
                                 int aP4_Alt_ObjectId ,
                                 out Sdtgxpl_ObjectInfo aP5_ObjectInfo ,
                                 out bool aP6_Found )
      {
         gxpl_getobjectinfo objgxpl_getobjectinfo;
         objgxpl_getobjectinfo = new gxpl_getobjectinfo();
         objgxpl_getobjectinfo.AV17AppNamespace = aP0_AppNamespace;
         objgxpl_getobjectinfo.AV16BasePath = aP1_BasePath;
         objgxpl_getobjectinfo.AV12ObjectName = aP2_ObjectName;
         objgxpl_getobjectinfo.AV21Alt_ObjectType = aP3_Alt_ObjectType;
         objgxpl_getobjectinfo.AV20Alt_ObjectId = aP4_Alt_ObjectId;
         objgxpl_getobjectinfo.AV11ObjectInfo = new Sdtgxpl_ObjectInfo(context) ;
         objgxpl_getobjectinfo.AV9Found = false ;
         objgxpl_getobjectinfo.context.SetSubmitInitialConfig(context);
         objgxpl_getobjectinfo.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_getobjectinfo);
         aP5_ObjectInfo=this.AV11ObjectInfo;
         aP6_Found=this.AV9Found;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_getobjectinfo)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Errors on the pool thread have no caller to catch them, so they are written to the
            // event log and not rethrown.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // The file name is a plain concatenation, so BasePath must already end with its
         // separator. For example, base "data/" and namespace "Sales" give
         // "data/Sales.GXplorerObjects.xml".
         AV14XMLName = AV16BasePath + AV17AppNamespace + ".GXplorerObjects.xml" ;
         AV15XMLReader.Open(AV14XMLName);
         AV8Fin = false ;
         AV18FoundByName = false ;
         AV19FoundByTypeId = false ;
         // The scan stops at the end of the file or on a name match. A type-and-id match alone
         // does not stop it, because a later name match takes priority.
         while ( ! ( AV8Fin || AV18FoundByName ) )
         {
            // ReadType advances to the next Object element and returns 0 when none is left, which
            // ends the loop.
            AV10nReturn = AV15XMLReader.ReadType(1, "Object");
            if ( AV10nReturn == 0 )
            {
               AV8Fin = true ;
            }
            else
            {
               // Both sides are upper-cased before comparing, so "orders" matches an element named
               // "Orders".
               AV18FoundByName = (bool)(StringUtil.StrCmp(StringUtil.Upper( AV12ObjectName), StringUtil.Upper( AV15XMLReader.GetAttributeByName("name")))==0);
               if ( AV18FoundByName )
               {
                  S111 ();
                  if (returnInSub)
                  {
                     this.cleanup();
                     return;
                  }
                  AV8Fin = true ;
               }
               else if ( ! AV19FoundByTypeId )
               {
                  // Only the first type-and-id match is kept, and once the flag is set later
                  // elements are checked by name only. The type compare ignores case. The id
                  // attribute is parsed as a number with "." as its decimal separator and compared
                  // to the integer id, so "7" and "7.0" both match 7.
                  AV19FoundByTypeId = (bool)(StringUtil.StrCmp(StringUtil.Upper( AV21Alt_ObjectType), StringUtil.Upper( AV15XMLReader.GetAttributeByName("type")))==0 && ( Convert.ToDecimal(AV20Alt_ObjectId) == NumberUtil.Val( AV15XMLReader.GetAttributeByName("id"), ".") ));
                  if ( AV19FoundByTypeId )
                  {
                     S111 ();
                     if (returnInSub)
                     {
                        this.cleanup();
                        return;
                     }
                  }
               }
            }
         }
         // Found is true for either kind of match. When neither happened, ObjectInfo keeps the
         // empty values it had at the start.
         AV9Found = (bool)(((AV18FoundByName)||(AV19FoundByTypeId)));
         AV15XMLReader.Close();
         this.cleanup();
      }

      /// <summary>
      /// Fills ObjectInfo from the Object element under the reader, then reads forward to the next
      /// DefaultOutput element to get the output type. The type compare here is case-sensitive:
      /// only exactly "Query" gives Query, and every other value gives DataProvider.
      /// </summary>
      protected void S111( )
      {
         AV11ObjectInfo.gxTpr_Name = AV15XMLReader.GetAttributeByName("name");
         AV11ObjectInfo.gxTpr_Type = ((StringUtil.StrCmp(AV15XMLReader.GetAttributeByName("type"), "Query")==0) ? "Query" : "DataProvider");
         AV10nReturn = AV15XMLReader.ReadType(1, "DefaultOutput");
         AV13OutputType = AV15XMLReader.GetAttributeByName("type");
         // Table and pivot table map directly. Any other value is treated as a chart, and the
         // chart type is what remains after removing "OutputTypeChart". For example,
         // "OutputTypeChartBar" gives "Bar".
         if ( StringUtil.StrCmp(AV13OutputType, "OutputTypeTable") == 0 )
         {
            AV11ObjectInfo.gxTpr_Outputtype = "Table";
         }
         else if ( StringUtil.StrCmp(AV13OutputType, "OutputTypePivotTable") == 0 )
         {
            AV11ObjectInfo.gxTpr_Outputtype = "PivotTable";
         }
         else
         {
            AV11ObjectInfo.gxTpr_Outputtype = "Chart";
            AV11ObjectInfo.gxTpr_Charttype = StringUtil.StringReplace( AV13OutputType, "OutputTypeChart", "");
         }
      }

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

      public override void initialize( )
      {
         AV14XMLName = "";
         AV15XMLReader = new GXXMLReader( context.GetPhysicalPath());
         AV13OutputType = "";
         context.Gx_err = 0;
      }

      private int AV20Alt_ObjectId ;
      private int AV10nReturn ;
      private string AV17AppNamespace ;
      private string AV16BasePath ;
      private string AV12ObjectName ;
      private string AV21Alt_ObjectType ;
      private string AV14XMLName ;
      private string AV13OutputType ;
      private bool AV9Found ;
      private bool AV8Fin ;
      private bool AV18FoundByName ;
      private bool AV19FoundByTypeId ;
      private bool returnInSub ;
      private Sdtgxpl_ObjectInfo aP5_ObjectInfo ;
      private bool aP6_Found ;
      private GXXMLReader AV15XMLReader ;
      private Sdtgxpl_ObjectInfo AV11ObjectInfo ;
   }

}
