/*
 * Turns a string into its SHA512 hash and returns it with every carriage return and line feed
 * removed. A synchronous call goes through execute, which copies the input into a field, prepares
 * the hash object in initialize, runs executePrivate and copies the result out. executeUdp wraps
 * execute and returns the same value. executeSubmit instead queues a separately initialized
 * instance on the thread pool. cleanup runs at the end of executePrivate and closes connections
 * only when the instance created its own context.
 */
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Cryptography;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Webservice;
using GeneXus.Mail;
using System.Xml.Serialization;
namespace Jalnora.Security.API.Db2ISeries {
   public class gamhash : GXProcedure
   {
      /// <summary>
      /// Standalone construction creates and owns a new context and loads its data stores, so
      /// IsMain is true and cleanup closes that context's connections.
      /// </summary>
      public gamhash( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Runs inside the caller's context; IsMain stays false, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public gamhash( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_String ,
                           out string aP1_StringHash )
      {
         this.AV8String = aP0_String;
         this.AV9StringHash = "" ;
         // initialize must come first: it creates the SdtCryptographicHash object that
         // executePrivate calls create on, which would otherwise be null.
         initialize();
         executePrivate();
         aP1_StringHash=this.AV9StringHash;
      }

      public String executeUdp( string aP0_String )
      {
         execute(aP0_String, out aP1_StringHash);
         return AV9StringHash ;
      }

      public void executeSubmit( string aP0_String ,
                                 out string aP1_StringHash )
      {
         gamhash objgamhash;
         objgamhash = new gamhash();
         objgamhash.AV8String = aP0_String;
         objgamhash.AV9StringHash = "" ;
         objgamhash.context.SetSubmitInitialConfig(context);
         objgamhash.initialize();
         // The pool thread runs executePrivate on the new instance through executePrivateCatch, so
         // an exception there is logged rather than reaching this caller.
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), (gamhash)objgamhash);
         aP1_StringHash=this.AV9StringHash;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamhash)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Logs and does not rethrow on the pool thread.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", (Exception)e);
         }
      }

      private void executePrivate( )
      {
         AV11HashAlg = AV11HashAlg.create("SHA512");
         AV9StringHash = AV11HashAlg.computehash(AV8String);
         // Removing character 13 and then 10 puts the hash on one line whatever layout computehash
         // returns; for example "ab\r\ncd" becomes "abcd".
         AV9StringHash = StringUtil.StringReplace( AV9StringHash, StringUtil.Chr( 13), "");
         AV9StringHash = StringUtil.StringReplace( AV9StringHash, StringUtil.Chr( 10), "");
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
         AV11HashAlg = new SdtCryptographicHash(context);
         context.Gx_err = (short)(0);
      }

      private String AV8String ;
      private String AV9StringHash ;
      private String aP1_StringHash ;
      private SdtCryptographicHash AV11HashAlg ;
   }

}
