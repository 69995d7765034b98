/*
 * Builds a condition fragment that can never be satisfied, for a given database and data type. A
 * one-letter type code selects a placeholder literal of that type, which is wrapped in brackets as
 * a one-element collection parameter. The DBMS name and the date datatype setting are passed with
 * that parameter to gxpl_getvaluefordbms, which renders it as text for that database. The fixed
 * comparison " and 1=2" is appended to that text. executeUdp returns the fragment directly, and
 * executeSubmit queues the work on a pool thread.
 */
namespace GXplorer.Services {
   using GeneXus.Application;
   using GeneXus.Cache;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Http.Client;
   using GeneXus.Encryption;
   using GeneXus.Http;
   using GeneXus.Mail;
   using GeneXus.Metadata;
   using GeneXus.Notifications;
   using GeneXus.Printer;
   using GeneXus.Printer.Metadata;
   using GeneXus.Procedure;
   using GeneXus.Resources;
   using GeneXus.Search;
   using GeneXus.Store;
   using GeneXus.Utils;
   using GeneXus.Web;
   using GeneXus.Web.Security;
   using GeneXus.Workunit;
   using GeneXus.Workunit.Synchronization;
   using GeneXus.WebRemote;
   using GeneXus.XML;
   using GeneXus.XML.Schema;
   using System;
   using System.Net.Mail;
   using System.Xml.Serialization;
   public class gxpl_getsafenullcollectioncond : GXProcedure {
      public gxpl_getsafenullcollectioncond( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_getsafenullcollectioncond( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public new void release( )
      {
      }

      public void execute( string aP0_DBMS ,
                           string aP1_DB2iSeriesDateDatatype ,
                           string aP2_DataType ,
                           out string aP3_Value )
      {
         this.AV9DBMS = aP0_DBMS;
         this.AV8DB2iSeriesDateDatatype = aP1_DB2iSeriesDateDatatype;
         this.AV12DataType = aP2_DataType;
         // Starting empty matters for an unknown type code, because none of the branches below
         // then sets a placeholder.
         this.AV11Value = "" ;
         initialize();
         executePrivate();
         aP3_Value=this.AV11Value;
      }

      public string executeUdp( string aP0_DBMS ,
                                string aP1_DB2iSeriesDateDatatype ,
                                string aP2_DataType )
      {
         this.AV9DBMS = aP0_DBMS;
         this.AV8DB2iSeriesDateDatatype = aP1_DB2iSeriesDateDatatype;
         this.AV12DataType = aP2_DataType;
         this.AV11Value = "" ;
         initialize();
         executePrivate();
         aP3_Value=this.AV11Value;
         return AV11Value ;
      }

      public void executeSubmit( string aP0_DBMS ,
                                 string aP1_DB2iSeriesDateDatatype ,
                                 string aP2_DataType ,
                                 out string aP3_Value )
      {
         gxpl_getsafenullcollectioncond objgxpl_getsafenullcollectioncond;
         objgxpl_getsafenullcollectioncond = new gxpl_getsafenullcollectioncond();
         objgxpl_getsafenullcollectioncond.AV9DBMS = aP0_DBMS;
         objgxpl_getsafenullcollectioncond.AV8DB2iSeriesDateDatatype = aP1_DB2iSeriesDateDatatype;
         objgxpl_getsafenullcollectioncond.AV12DataType = aP2_DataType;
         objgxpl_getsafenullcollectioncond.AV11Value = "" ;
         objgxpl_getsafenullcollectioncond.context.SetSubmitInitialConfig(context);
         objgxpl_getsafenullcollectioncond.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_getsafenullcollectioncond);
         aP3_Value=this.AV11Value;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_getsafenullcollectioncond)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         if ( StringUtil.StrCmp(AV12DataType, "I") == 0 )
         {
            AV11Value = "0";
         }
         else if ( StringUtil.StrCmp(AV12DataType, "R") == 0 )
         {
            AV11Value = "0.00";
         }
         else if ( StringUtil.StrCmp(AV12DataType, "C") == 0 )
         {
            AV11Value = "\"\"";
         }
         else if ( StringUtil.StrCmp(AV12DataType, "D") == 0 )
         {
            AV11Value = "\"2000-01-01\"";
         }
         else if ( StringUtil.StrCmp(AV12DataType, "T") == 0 )
         {
            AV11Value = "\"2000-01-01 12:00:00\"";
         }
         else if ( StringUtil.StrCmp(AV12DataType, "B") == 0 )
         {
            AV11Value = "false";
         }
         AV10Parameter.gxTpr_Value = "["+AV11Value+"]";
         AV10Parameter.gxTpr_Type = AV12DataType;
         AV10Parameter.gxTpr_Iscollection = true;
         // The helper overwrites AV11Value with its DBMS-specific rendering; the placeholder only
         // ever feeds the parameter.
         new GXplorer.Services.gxpl_getvaluefordbms(context ).execute( AV9DBMS, AV8DB2iSeriesDateDatatype, AV10Parameter, out  AV11Value) ;
         // Appended after rendering, so the helper's text stays intact and the comparison 1=2 is
         // always the last term.
         AV11Value += " and 1=2";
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
         // A fresh parameter object for each run, so type and value settings never leak between
         // calls.
         AV10Parameter = new Sdtgxpl_Parameter(context);
         context.Gx_err = 0;
      }

      private string AV9DBMS ;
      private string AV8DB2iSeriesDateDatatype ;
      private string AV12DataType ;
      private string AV11Value ;
      private string aP3_Value ;
      private Sdtgxpl_Parameter AV10Parameter ;
   }

}
