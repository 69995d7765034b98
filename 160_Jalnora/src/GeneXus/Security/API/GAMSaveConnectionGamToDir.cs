/*
 * Writes a caller-supplied XML string to a file named connection.gam and reports a failed write as
 * an error list. The directory comes from the path argument: "." or a blank path yields the bare
 * file name, and anything else is trimmed and joined to the name with a separator. executePrivate
 * builds the name, writes the raw text through GXXMLWriter and keeps any exception's message; a
 * non-blank message produces a status message and an ErrorSDT entry with code 31. execute runs
 * this synchronously and hands back the collection, executeUdp returns it, and executeSubmit runs
 * a fresh instance on a thread-pool thread. initialize must run before executePrivate, since it
 * creates the writer, the file helper and the error collection.
 */
using System;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Security.API {
   public class gamsaveconnectiongamtodir : GXProcedure
   {
      /// <summary>
      /// Standalone entry: it builds its own context, so IsMain is true and cleanup closes that
      /// context's connections.
      /// </summary>
      public gamsaveconnectiongamtodir( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested entry: it shares the caller's context, and IsMain false keeps cleanup from closing
      /// the caller's connections.
      /// </summary>
      public gamsaveconnectiongamtodir( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_pDirectoryPath ,
                           string aP1_ConnectionXML ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV23pDirectoryPath = aP0_pDirectoryPath;
         this.AV19ConnectionXML = aP1_ConnectionXML;
         // initialize replaces this collection on the next line, so every run starts with an empty
         // list.
         this.AV21Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP2_Errors=this.AV21Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_pDirectoryPath ,
                                                       string aP1_ConnectionXML )
      {
         // execute fills AV21Errors; the out argument lands in the aP2_Errors field, which serves
         // only as its target.
         execute(aP0_pDirectoryPath, aP1_ConnectionXML, out aP2_Errors);
         return AV21Errors ;
      }

      public void executeSubmit( string aP0_pDirectoryPath ,
                                 string aP1_ConnectionXML ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         gamsaveconnectiongamtodir objgamsaveconnectiongamtodir;
         // A separate instance with its own context, so the queued run does not share this
         // instance's fields.
         objgamsaveconnectiongamtodir = new gamsaveconnectiongamtodir();
         objgamsaveconnectiongamtodir.AV23pDirectoryPath = aP0_pDirectoryPath;
         objgamsaveconnectiongamtodir.AV19ConnectionXML = aP1_ConnectionXML;
         objgamsaveconnectiongamtodir.AV21Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamsaveconnectiongamtodir.context.SetSubmitInitialConfig(context);
         objgamsaveconnectiongamtodir.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),(Object)(objgamsaveconnectiongamtodir));
         aP2_Errors=this.AV21Errors;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamsaveconnectiongamtodir)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Logs and does not rethrow; on a pool thread an unhandled exception would end the process.
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         // A trimmed "." leaves the directory empty, so no separator is added and the name is
         // plain connection.gam.
         if ( StringUtil.StrCmp(StringUtil.Trim( AV23pDirectoryPath), ".") == 0 )
         {
            AV9DirectoryPath = "";
         }
         else
         {
            // A blank path also ends with an empty directory: the web branch sets it to empty, and
            // otherwise it keeps the empty value from initialize.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV23pDirectoryPath)) )
            {
               if (new gamiswebapplication(context).executeUdp( ))
               {
                  AV9DirectoryPath = "";
                  AV28Webinfpath = AV25File.Separator+"WEB-INF";
               }
            }
            else
            {
               AV9DirectoryPath = StringUtil.Trim( AV23pDirectoryPath);
            }
         }
         AV10FileName = "";
         AV10FileName = AV9DirectoryPath;
         // A separator is appended to a non-empty path, chosen by the first style found, or the
         // platform separator if the path has none. For "C:\cfg" this gives "C:\cfg\connection.gam",
         // and "cfg" alone gives "cfg" plus the platform separator and "connection.gam". A path ending
         // in a separator gets it doubled.
         if ( StringUtil.StringSearch( AV10FileName, "/", 1) > 0 )
         {
            AV10FileName += "/";
         }
         else if ( StringUtil.StringSearch( AV10FileName, "\\", 1) > 0 )
         {
            AV10FileName += "\\";
         }
         else if ( ! String.IsNullOrEmpty(AV10FileName) )
         {
            AV10FileName += AV25File.Separator;
         }
         AV10FileName += "connection.gam";
         AV22Message = "";
         try
         {
            AV13XMLWriter.Open(AV10FileName);
            AV13XMLWriter.WriteRawText(AV19ConnectionXML);
            AV13XMLWriter.Close();
         }
         catch ( Exception e)
         {
            AV22Message = e.Message;
         }
         // Failure is detected by the message text, so an exception whose message is blank records
         // no error.
         if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV22Message)) )
         {
            // %1 takes the program name set in initialize and %2 the trimmed exception message;
            // this text goes only to the status message.
            AV24Text = StringUtil.Format( "Error when %1 write connection.gam - %2", AV29Pgmname, StringUtil.Trim( AV22Message), "", "", "", "", "", "", "");
            context.StatusMessage( AV24Text);
            // This second text replaces the first for the error entry, which carries the full XML
            // rather than the exception message.
            AV24Text = StringUtil.Format( "Error ocurred when saving connection.gam - XML: %1", AV19ConnectionXML, "", "", "", "", "", "", "", "");
            AV20Error = new SdtErrorSDT(context);
            AV20Error.gxTpr_Code = 31;
            AV20Error.gxTpr_Message = AV24Text;
            AV21Errors.Add(AV20Error, 0);
         }
         cleanup();
      }

      /// <summary>
      /// Runs at the end of every executePrivate, including queued runs; connections close only
      /// when the parameterless constructor built the context.
      /// </summary>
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
         AV21Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         AV9DirectoryPath = "";
         AV28Webinfpath = "";
         // The file helper is used only for its platform separator, when the path contains neither
         // slash style.
         AV25File = new GxFile(context.GetPhysicalPath());
         AV10FileName = "";
         AV22Message = "";
         AV13XMLWriter = new GXXMLWriter(context.GetPhysicalPath());
         AV24Text = "";
         AV29Pgmname = "";
         AV20Error = new SdtErrorSDT(context);
         /* GeneXus formulas */
         AV29Pgmname = "GAMSaveConnectionGamToDir";
         AV29Pgmname = "GAMSaveConnectionGamToDir";
         context.Gx_err = 0;
      }

      private string AV9DirectoryPath ;
      private string AV28Webinfpath ;
      private string AV10FileName ;
      private string AV29Pgmname ;
      private string AV22Message ;
      private string AV24Text ;
      private string AV23pDirectoryPath ;
      private string AV19ConnectionXML ;
      private GXXMLWriter AV13XMLWriter ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV21Errors ;
      private GxFile AV25File ;
      private SdtErrorSDT AV20Error ;
   }

}
