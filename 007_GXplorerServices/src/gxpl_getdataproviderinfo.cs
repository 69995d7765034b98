/*
 * Looks up a data provider's interface description in an XML file under BasePath and fills a
 * Sdtgxpl_DataproviderInfo from it. Each public entry point copies its arguments into fields and
 * calls initialize to build the file and XML reader objects. It then runs executePrivate, which
 * reads the namespace attribute of the CallableObject element and walks the Parameter elements one
 * at a time. An out parameter goes to gxpl_readoutputsdt for the field list and output item. Every
 * other parameter goes to gxpl_readparameter, and the first error it reports stops the walk.
 * executePrivate ends by calling cleanup, which closes connections only when the instance built
 * its own context.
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
   /// gxpl_GetDataproviderInfo
   /// </summary>
   public class gxpl_getdataproviderinfo : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it builds a fresh context and loads its data stores. IsMain set to
      /// true makes cleanup close that context's connections.
      /// </summary>
      public gxpl_getdataproviderinfo( )
      {
         context = (IGxContext)(new GxContext( ));
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Constructor for calls from another procedure: it shares the caller's context, and IsMain
      /// set to false leaves those connections open at cleanup.
      /// </summary>
      public gxpl_getdataproviderinfo( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Fields are set before initialize because initialize leaves the inputs alone and only
      /// creates the file and reader objects that executePrivate needs. Found starts false and
      /// stays false when the name is rejected or the file is missing.
      /// </summary>
      public void execute( string aP0_BasePath ,
                           string aP1_DataproviderName ,
                           out Sdtgxpl_DataproviderInfo aP2_DataproviderInfo ,
                           out bool aP3_Found )
      {
         this.AV8BasePath = aP0_BasePath;
         this.AV12DataproviderName = aP1_DataproviderName;
         this.AV11DataproviderInfo = new Sdtgxpl_DataproviderInfo(context) ;
         this.AV10Found = false ;
         initialize();
         executePrivate();
         aP2_DataproviderInfo=this.AV11DataproviderInfo;
         aP3_Found=this.AV10Found;
      }

      /// <summary>
      /// Same run as execute, except that Found is the return value and the info object comes back
      /// through the out parameter.
      /// </summary>
      public bool executeUdp( string aP0_BasePath ,
                              string aP1_DataproviderName ,
                              out Sdtgxpl_DataproviderInfo aP2_DataproviderInfo )
      {
         this.AV8BasePath = aP0_BasePath;
         this.AV12DataproviderName = aP1_DataproviderName;
         this.AV11DataproviderInfo = new Sdtgxpl_DataproviderInfo(context) ;
         this.AV10Found = false ;
         initialize();
         executePrivate();
         aP2_DataproviderInfo=this.AV11DataproviderInfo;
         aP3_Found=this.AV10Found;
         return AV10Found ;
      }

      /// <summary>
      /// Runs on a thread pool worker with a new standalone instance that gets the caller's submit
      /// configuration; this call returns without waiting for the worker.
      /// </summary>
      public void executeSubmit( string aP0_BasePath ,
                                 string aP1_DataproviderName ,
                                 out Sdtgxpl_DataproviderInfo aP2_DataproviderInfo ,
                                 out bool aP3_Found )
      {
         gxpl_getdataproviderinfo objgxpl_getdataproviderinfo;
         objgxpl_getdataproviderinfo = new gxpl_getdataproviderinfo();
         objgxpl_getdataproviderinfo.AV8BasePath = aP0_BasePath;
         objgxpl_getdataproviderinfo.AV12DataproviderName = aP1_DataproviderName;
         objgxpl_getdataproviderinfo.AV11DataproviderInfo = new Sdtgxpl_DataproviderInfo(context) ;
         objgxpl_getdataproviderinfo.AV10Found = false ;
         objgxpl_getdataproviderinfo.context.SetSubmitInitialConfig(context);
         objgxpl_getdataproviderinfo.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_getdataproviderinfo);
         aP2_DataproviderInfo=this.AV11DataproviderInfo;
         aP3_Found=this.AV10Found;
      }

      /// <summary>
      /// Worker-thread body: any exception from the run is written to the event log and not
      /// rethrown, so it does not reach the code that queued the work.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_getdataproviderinfo)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // BasePath is joined directly to "Metadata", so it needs its own trailing separator. For
         // example, with Separator "\", BasePath "C:\app\" and name "Customers" give
         // C:\app\Metadata\Interfaces\Customers.xml.
         AV20XMLName = AV8BasePath+"Metadata"+AV15File.Separator+"Interfaces"+AV15File.Separator+AV12DataproviderName+".xml";
         AV15File.Source = AV20XMLName;
         // The existence check runs only after the name passes IsPlainFileName, so a name
         // containing separators, ".", or ".." never reaches the file system.
         if ( IsPlainFileName( AV12DataproviderName) && AV15File.Exists() )
         {
            // Found is set before parsing, so it stays true even when a parameter error is
            // recorded below.
            AV10Found = true;
            AV11DataproviderInfo.gxTpr_Name = AV12DataproviderName;
            AV21XMLReader.Open(AV20XMLName);
            AV23DPNamespace = "";
            // ReadType looks for the next CallableObject element and returns zero when it finds
            // none; in that case the namespace stays empty.
            AV18nReturn = AV21XMLReader.ReadType(1, "CallableObject");
            if ( AV18nReturn != 0 )
            {
               AV24ExistNamespace = AV21XMLReader.ExistsAttribute("namespace");
               if ( AV24ExistNamespace == 1 )
               {
                  AV23DPNamespace = AV21XMLReader.GetAttributeByName("namespace");
               }
            }
            AV11DataproviderInfo.gxTpr_Namespace = AV23DPNamespace;
            AV16Fin = false;
            // Each pass reads the next Parameter element, and the loop ends when no element is
            // left or on the first parameter error.
            while ( ! AV16Fin )
            {
               AV18nReturn = AV21XMLReader.ReadType(1, "Parameter");
               // The collection attribute is read for every Parameter but used only for the out
               // parameter; any value other than exactly "true" counts as false.
               AV17IsCollection = StringUtil.StrCmp(AV21XMLReader.GetAttributeByName("collection"), "true") == 0;
               if ( AV18nReturn == 0 )
               {
                  AV16Fin = true;
               }
               else if ( StringUtil.StrCmp(AV21XMLReader.GetAttributeByName("accessor"), "out") == 0 )
               {
                  // The out parameter describes the result shape, so its field list, output item
                  // and collection flag go on the info object; if several out parameters appear,
                  // the last one wins.
                  new gxpl_readoutputsdt(context ).execute(  AV21XMLReader, out  AV14Fields, out  AV22SDTItem) ;
                  AV11DataproviderInfo.gxTpr_Fields = AV14Fields;
                  AV11DataproviderInfo.gxTpr_Outputsdt = AV22SDTItem;
                  AV11DataproviderInfo.gxTpr_Iscollection = AV17IsCollection;
               }
               else
               {
                  // A non-empty error text clears every parameter gathered so far and ends the
                  // loop, so the caller gets an error with an empty list rather than a partial
                  // one.
                  new gxpl_readparameter(context ).execute(  AV21XMLReader, out  AV19Parameter, out  AV13ErrDsc) ;
                  if ( StringUtil.StrCmp(AV13ErrDsc, "") != 0 )
                  {
                     AV11DataproviderInfo.gxTpr_Errdsc = AV13ErrDsc;
                     AV11DataproviderInfo.gxTpr_Parameters.Clear();
                     if (true) break;
                  }
                  AV11DataproviderInfo.gxTpr_Parameters.Add(AV19Parameter, 0);
               }
            }
            // The reader is closed here because it was opened only on this branch.
            AV21XMLReader.Close();
         }
         else
         {
            // This branch covers both a missing file and a name rejected by IsPlainFileName.
            AV10Found = false;
         }
         cleanup();
      }

      /// <summary>
      /// A name is accepted only when it is non-null, contains none of the platform's invalid
      /// file-name characters (directory separators are among them), and is not "." or "..". For
      /// example, "Orders" passes, while "a/b" and ".." fail. An empty string passes this check.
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
      /// Creates the file and reader objects rooted at the context's physical path and resets the
      /// working values. Gx_err is zeroed so that no earlier error code carries into this run.
      /// </summary>
      public override void initialize( )
      {
         AV20XMLName = "";
         AV15File = new GxFile( context.GetPhysicalPath( ));
         AV21XMLReader = new GeneXus.XML.GXXMLReader( context.GetPhysicalPath( ));
         AV23DPNamespace = "";
         AV14Fields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")  ;
         AV22SDTItem = new Sdtgxpl_SDTItem(context);
         AV19Parameter = new Sdtgxpl_Parameter(context);
         AV13ErrDsc = "";
         context.Gx_err = 0;
      }

      private short AV24ExistNamespace ;
      private int AV18nReturn ;
      private string AV8BasePath ;
      private string AV12DataproviderName ;
      private string AV20XMLName ;
      private string AV23DPNamespace ;
      private string AV13ErrDsc ;
      private bool AV10Found ;
      private bool AV16Fin ;
      private bool AV17IsCollection ;
      private Sdtgxpl_DataproviderInfo aP2_DataproviderInfo ;
      private bool aP3_Found ;
      private GeneXus.XML.GXXMLReader AV21XMLReader ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV14Fields ;
      private GxFile AV15File ;
      private Sdtgxpl_DataproviderInfo AV11DataproviderInfo ;
      private Sdtgxpl_SDTItem AV22SDTItem ;
      private Sdtgxpl_Parameter AV19Parameter ;
   }

}
