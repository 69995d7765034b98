/*
 * Builds a key of at most 32 characters by interleaving fixed 8-character slices of two inputs
 * with two trimmed inputs. Each entry point copies the four inputs into fields, clears the result,
 * calls initialize and then executePrivate. execute and executeUdp hand the key back.
 * executeSubmit queues the same computation on a thread-pool thread using a separate instance. The
 * key is computed only from the inputs, with no data read.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using System;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Reorg;
using GeneXus.Services;
using GeneXus.Search;
using GeneXus.Resources;
using GeneXus.Notifications;
using GeneXus.Management;
using GeneXus.SOAP;
using GeneXus.Security;
using GeneXus.Mail;
using System.Threading;
namespace GAM.API
{
   public class gamreturnrepositorykey : GXProcedure
   {
      public gamreturnrepositorykey( )
      {
         // The parameterless constructor creates and owns a context, and IsMain true lets cleanup
         // close its connections afterwards.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamreturnrepositorykey( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_Key1 ,
                           string aP1_Key2 ,
                           string aP2_Key3 ,
                           string aP3_Key4 ,
                           out string aP4_Key )
      {
         // Inputs are stored before initialize, which only resets the error code, so they are
         // still there when executePrivate runs.
         this.AV9Key1 = aP0_Key1;
         this.AV10Key2 = aP1_Key2;
         this.AV11Key3 = aP2_Key3;
         this.AV12Key4 = aP3_Key4;
         this.AV8Key = "" ;
         initialize();
         executePrivate();
         aP4_Key=this.AV8Key;
      }

      public string executeUdp( string aP0_Key1 ,
                                string aP1_Key2 ,
                                string aP2_Key3 ,
                                string aP3_Key4 )
      {
         this.AV9Key1 = aP0_Key1;
         this.AV10Key2 = aP1_Key2;
         this.AV11Key3 = aP2_Key3;
         this.AV12Key4 = aP3_Key4;
         this.AV8Key = "" ;
         initialize();
         executePrivate();
         aP4_Key=this.AV8Key;
         return AV8Key ;
      }

      public void executeSubmit( string aP0_Key1 ,
                                 string aP1_Key2 ,
                                 string aP2_Key3 ,
                                 string aP3_Key4 ,
                                 out string aP4_Key )
      {
         gamreturnrepositorykey objgamreturnrepositorykey;
         objgamreturnrepositorykey = new gamreturnrepositorykey();
         objgamreturnrepositorykey.AV9Key1 = aP0_Key1;
         objgamreturnrepositorykey.AV10Key2 = aP1_Key2;
         objgamreturnrepositorykey.AV11Key3 = aP2_Key3;
         objgamreturnrepositorykey.AV12Key4 = aP3_Key4;
         objgamreturnrepositorykey.AV8Key = "" ;
         objgamreturnrepositorykey.context.SetSubmitInitialConfig(context);
         objgamreturnrepositorykey.initialize();
         // The queued instance got its own copies of the inputs just above, so its work does not
         // read this instance's fields.
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objgamreturnrepositorykey);
         aP4_Key=this.AV8Key;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamreturnrepositorykey)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         // Slices at positions 1-8 and 17-24 of Key2 and at 9-16 and 25-32 of Key4 alternate with
         // trimmed Key1 and Key3. If Key1 and Key3 trim to empty, the four slices alone fill 32
         // characters. For example, a 32-character Key2 of all A and Key4 of all B give eight A,
         // eight B, eight A, eight B.
         AV8Key = StringUtil.Substring( AV10Key2, 1, 8) + StringUtil.Trim( AV9Key1) + StringUtil.Substring( AV12Key4, 9, 8) + StringUtil.Trim( AV11Key3) + StringUtil.Substring( AV10Key2, 17, 8) + StringUtil.Substring( AV12Key4, 25, 8);
         // Any trimmed content in Key1 or Key3 pushes later slices past position 32, and this cut
         // drops them. With 8-character Key1 and Key3 the result is Key2 1-8, Key1, Key4 9-16 and
         // Key3, and the last two slices are lost.
         AV8Key = StringUtil.Substring( AV8Key, 1, 32);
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
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV9Key1 ;
      private string AV10Key2 ;
      private string AV11Key3 ;
      private string AV12Key4 ;
      private string AV8Key ;
      private string aP4_Key ;
   }

}
