/*
 * Finds database settings for the data store a query targets. executePrivate takes the store name
 * from the query info, or from its connection info when the first is blank. It then asks
 * gxpl_getdbms for the DBMS name and the gxpl_Config object for the DB2 iSeries date datatype of
 * that store. execute returns both values through out parameters. executeUdp returns the date
 * datatype and passes the DBMS name out.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GXplorer.Services
{
   public class gxpl_getdatastoreproperties : GXProcedure
   {
      public gxpl_getdatastoreproperties( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Shares the caller's context; because IsMain is false, cleanup does not close the caller's
      /// connections.
      /// </summary>
      public gxpl_getdatastoreproperties( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( Sdtgxpl_QueryInfo aP0_QueryInfo ,
                           out string aP1_DBMS ,
                           out string aP2_DB2iSeriesDateDatatype )
      {
         this.AV8QueryInfo = aP0_QueryInfo;
         this.AV10DBMS = "" ;
         this.AV9DB2iSeriesDateDatatype = "" ;
         initialize();
         executePrivate();
         aP1_DBMS=this.AV10DBMS;
         aP2_DB2iSeriesDateDatatype=this.AV9DB2iSeriesDateDatatype;
      }

      /// <summary>
      /// Does the same work as execute in function form. The date datatype is the return value and
      /// the DBMS name is the only out parameter.
      /// </summary>
      public string executeUdp( Sdtgxpl_QueryInfo aP0_QueryInfo ,
                                out string aP1_DBMS )
      {
         this.AV8QueryInfo = aP0_QueryInfo;
         this.AV10DBMS = "" ;
         this.AV9DB2iSeriesDateDatatype = "" ;
         initialize();
         executePrivate();
         aP1_DBMS=this.AV10DBMS;
         aP2_DB2iSeriesDateDatatype=this.AV9DB2iSeriesDateDatatype;
         return AV9DB2iSeriesDateDatatype ;
      }

      /// <summary>
      /// Queues executePrivate for a new instance that carries the caller's submit configuration.
      /// Exceptions on the pool thread go to the event log through executePrivateCatch.
      /// </summary>
      public void executeSubmit( Sdtgxpl_QueryInfo aP0_QueryInfo ,
                                 out string aP1_DBMS ,
                                 out string aP2_DB2iSeriesDateDatatype )
      {
         gxpl_getdatastoreproperties objgxpl_getdatastoreproperties;
         objgxpl_getdatastoreproperties = new gxpl_getdatastoreproperties();
         objgxpl_getdatastoreproperties.AV8QueryInfo = aP0_QueryInfo;
         objgxpl_getdatastoreproperties.AV10DBMS = "" ;
         objgxpl_getdatastoreproperties.AV9DB2iSeriesDateDatatype = "" ;
         objgxpl_getdatastoreproperties.context.SetSubmitInitialConfig(context);
         objgxpl_getdatastoreproperties.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_getdatastoreproperties);
         aP1_DBMS=this.AV10DBMS;
         aP2_DB2iSeriesDateDatatype=this.AV9DB2iSeriesDateDatatype;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_getdatastoreproperties)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // A non-empty store name on the query wins. For example, Datastore "" with
         // ConnectionInfo.Datastore "Default" resolves to "Default".
         if ( StringUtil.StrCmp(AV8QueryInfo.gxTpr_Datastore, "") != 0 )
         {
            AV11Datastore = AV8QueryInfo.gxTpr_Datastore;
         }
         else
         {
            AV11Datastore = AV8QueryInfo.gxTpr_Connectioninfo.gxTpr_Datastore;
         }
         new gxpl_getdbms(context ).execute(  AV11Datastore, out  AV10DBMS) ;
         // Both lookups use the same store name, so the DBMS name and the date datatype describe
         // the same store.
         AV9DB2iSeriesDateDatatype = AV12Config.getdb2iseriesdatedatatype(AV11Datastore);
         cleanup();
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
         AV11Datastore = "";
         // A new config object is created on each run, and the date datatype is read from it.
         AV12Config = new Sdtgxpl_Config(context);
         context.Gx_err = 0;
      }

      private string AV9DB2iSeriesDateDatatype ;
      private string AV11Datastore ;
      private string AV10DBMS ;
      private Sdtgxpl_Config AV12Config ;
      private string aP1_DBMS ;
      private string aP2_DB2iSeriesDateDatatype ;
      private Sdtgxpl_QueryInfo AV8QueryInfo ;
   }

}
