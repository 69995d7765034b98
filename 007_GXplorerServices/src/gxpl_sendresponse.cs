/*
 * Writes a service's response text to the HTTP response and can also save the same text to a file
 * for debugging. Saving happens only when SaveFile is true and a marker file named
 * gxpl_DebugServices exists under BasePath. The file name is ObjectName plus a suffix picked by
 * service name. It is checked for characters that file names disallow and then written raw under
 * BasePath. The procedure returns nothing, so there is no executeUdp form, and executeSubmit runs
 * the same work on a pool thread.
 */
using System;
using System.Threading;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
namespace GXplorer.Services {
   public class gxpl_sendresponse : GXProcedure
   {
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

      public gxpl_sendresponse( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_sendresponse( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// All six inputs are copied to fields before initialize, which creates the response, file
      /// and writer objects that executePrivate uses.
      /// </summary>
      public void execute( string aP0_ResponseString ,
                           bool aP1_SaveFile ,
                           string aP2_BasePath ,
                           string aP3_ObjectName ,
                           string aP4_Parameter ,
                           string aP5_ServiceName )
      {
         this.AV11ResponseString = aP0_ResponseString;
         this.AV17SaveFile = aP1_SaveFile;
         this.AV8BasePath = aP2_BasePath;
         this.AV14ObjectName = aP3_ObjectName;
         this.AV18Parameter = aP4_Parameter;
         this.AV16ServiceName = aP5_ServiceName;
         initialize();
         executePrivate();
      }

      public void executeSubmit( string aP0_ResponseString ,
                                 bool aP1_SaveFile ,
                                 string aP2_BasePath ,
                                 string aP3_ObjectName ,
                                 string aP4_Parameter ,
                                 string aP5_ServiceName )
      {
         gxpl_sendresponse objgxpl_sendresponse;
         objgxpl_sendresponse = new gxpl_sendresponse();
         objgxpl_sendresponse.AV11ResponseString = aP0_ResponseString;
         objgxpl_sendresponse.AV17SaveFile = aP1_SaveFile;
         objgxpl_sendresponse.AV8BasePath = aP2_BasePath;
         objgxpl_sendresponse.AV14ObjectName = aP3_ObjectName;
         objgxpl_sendresponse.AV18Parameter = aP4_Parameter;
         objgxpl_sendresponse.AV16ServiceName = aP5_ServiceName;
         objgxpl_sendresponse.context.SetSubmitInitialConfig(context);
         objgxpl_sendresponse.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_sendresponse);
      }

      /// <summary>
      /// Errors from a queued run, including file write failures, go only to the event log.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_sendresponse)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // The response is written first and regardless of SaveFile, so saving never holds back or
         // alters what the client receives.
         AV10HttpResponse.AddString(AV11ResponseString);
         if ( AV17SaveFile )
         {
            // BasePath is joined by plain concatenation, so it must already end with a path
            // separator for the marker and the saved file to be found in that folder.
            AV9File.Source = AV8BasePath + "gxpl_DebugServices";
            if ( AV9File.Exists() )
            {
               // Service names are compared after lowering, so the match ignores case. Both
               // page-data services share Pagedata.xml, so for the same object the later save
               // replaces the earlier one.
               if ( StringUtil.StrCmp(StringUtil.Lower( AV16ServiceName), "agxpl_getmetadataforpivottable") == 0 )
               {
                  AV12XMLFileName = "Metadata.xml";
               }
               else if ( StringUtil.StrCmp(StringUtil.Lower( AV16ServiceName), "agxpl_getdataforpivottable") == 0 )
               {
                  AV12XMLFileName = "Data.xml";
               }
               else if ( StringUtil.StrCmp(StringUtil.Lower( AV16ServiceName), "agxpl_getdataforchart") == 0 )
               {
                  AV12XMLFileName = "DataAndMetadata.xml";
               }
               else if ( StringUtil.StrCmp(StringUtil.Lower( AV16ServiceName), "agxpl_getpagedatafortable") == 0 )
               {
                  AV12XMLFileName = "Pagedata.xml";
               }
               else if ( StringUtil.StrCmp(StringUtil.Lower( AV16ServiceName), "agxpl_getpagedataforpivottable") == 0 )
               {
                  AV12XMLFileName = "Pagedata.xml";
               }
               else if ( StringUtil.StrCmp(StringUtil.Lower( AV16ServiceName), "agxpl_getseriescount") == 0 )
               {
                  AV12XMLFileName = "SeriesCount.txt";
               }
               else if ( StringUtil.StrCmp(StringUtil.Lower( AV16ServiceName), "agxpl_getattributevalues") == 0 )
               {
                  // Parameter replaces %1. With ObjectName Sales and Parameter 3, the final name
                  // is Sales_AttributeValues_3.json.
                  AV12XMLFileName = StringUtil.Format( "AttributeValues_%1.json", AV18Parameter, "", "", "", "", "", "", "", "");
               }
               // An unlisted service keeps the empty name set in initialize, which gives just
               // ObjectName followed by an underscore.
               AV12XMLFileName = AV14ObjectName + "_" + AV12XMLFileName;
               // Names with invalid file-name characters, which include the directory separator,
               // are rejected, so the written file stays directly inside BasePath. A rejected name
               // simply skips the save.
               if ( IsPlainFileName( AV12XMLFileName) )
               {
                  AV12XMLFileName = AV8BasePath + AV12XMLFileName;
                  AV13XMLWriter.Open(AV12XMLFileName);
                  AV13XMLWriter.WriteRawText( AV11ResponseString);
                  AV13XMLWriter.Close();
               }
            }
         }
         cleanup();
      }

      /// <summary>
      /// True only for a non-null name that contains none of the characters the platform forbids in
      /// file names.
      /// </summary>
      private static bool IsPlainFileName( string name )
      {
         return ( name != null ) && ( name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0 ) ;
      }

      /// <summary>
      /// GxFile and GXXMLWriter both receive the application's physical path.
      /// </summary>
      public override void initialize( )
      {
         AV10HttpResponse = new GxHttpResponse( context);
         AV9File = new GxFile(context.GetPhysicalPath());
         AV12XMLFileName = "";
         AV13XMLWriter = new GXXMLWriter(context.GetPhysicalPath());
         context.Gx_err = 0;
      }

      private string AV11ResponseString ;
      private string AV8BasePath ;
      private string AV14ObjectName ;
      private string AV18Parameter ;
      private string AV16ServiceName ;
      private string AV12XMLFileName ;
      private bool AV17SaveFile ;
      private GXXMLWriter AV13XMLWriter ;
      private GxHttpResponse AV10HttpResponse ;
      private GxFile AV9File ;
   }

}
