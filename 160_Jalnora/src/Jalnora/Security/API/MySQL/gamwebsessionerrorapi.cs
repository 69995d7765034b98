/*
 * Keeps a collection of error objects in the web session under the key "GAMError", serialized as
 * JSON. Mode "get" loads the stored errors into the collection and deletes the session entry, so
 * they are read once. "set" stores the collection and "rem" deletes the entry. Any other mode
 * changes nothing. Callers run it through `execute`, `executeUdp` or `executeSubmit`, each of
 * which sets the fields and calls `initialize` before `executePrivate`.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using System.Threading;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Http.Server;
using GeneXus.Http;
using System.Web.UI;
using System.Web;
using GeneXus.Http.Client;
namespace Jalnora.Security.API.MySQL
{
   public class gamwebsessionerrorapi : GXProcedure
   {
      /// <summary>
      /// Creates and owns its own context, so `IsMain` is true and `cleanup` closes that context's
      /// connections.
      /// </summary>
      public gamwebsessionerrorapi( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Uses the caller's context, which the caller still owns, so `cleanup` leaves its
      /// connections open.
      /// </summary>
      public gamwebsessionerrorapi( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_WSMode ,
                           ref GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         this.AV12WSMode = aP0_WSMode;
         this.AV14Errors = aP1_Errors;
         initialize();
         executePrivate();
         aP1_Errors=this.AV14Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_WSMode )
      {
         this.AV12WSMode = aP0_WSMode;
         // `aP1_Errors` is null on a new object, so a "get" call here fills a new collection. The
         // result is returned rather than passed by reference.
         this.AV14Errors = aP1_Errors ?? new GXBaseCollection<SdtErrorSDT>();
         initialize();
         executePrivate();
         aP1_Errors=this.AV14Errors;
         return AV14Errors ;
      }

      public void executeSubmit( string aP0_WSMode ,
                                 ref GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         gamwebsessionerrorapi objgamwebsessionerrorapi;
         // A separate instance runs the work, so this one's fields are not shared with the pool
         // thread.
         objgamwebsessionerrorapi = new gamwebsessionerrorapi();
         objgamwebsessionerrorapi.AV12WSMode = aP0_WSMode;
         // The new instance gets the same collection reference. A "get" fills it on the pool
         // thread, possibly after this method has returned.
         objgamwebsessionerrorapi.AV14Errors = aP1_Errors;
         objgamwebsessionerrorapi.context.SetSubmitInitialConfig(context);
         objgamwebsessionerrorapi.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamwebsessionerrorapi);
         aP1_Errors=this.AV14Errors;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamwebsessionerrorapi)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged and not rethrown, because on a pool thread a rethrow has no caller
            // to catch it.
            GXUtil.SaveToEventLog("GeneXus 15 U2 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         if ( StringUtil.StrCmp(AV12WSMode, "get") == 0 )
         {
            // Reads the entry and then removes it, so a second "get" finds nothing left to read.
            AV14Errors.FromJSonString(AV8WebSession.Get("GAMError"), null);
            AV8WebSession.Remove("GAMError");
         }
         else if ( StringUtil.StrCmp(AV12WSMode, "set") == 0 )
         {
            AV8WebSession.Set("GAMError", AV14Errors.ToJSonString(false));
         }
         else if ( StringUtil.StrCmp(AV12WSMode, "rem") == 0 )
         {
            AV8WebSession.Remove("GAMError");
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context closes the connections.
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
         // Gets the session here, so `initialize` must run before `executePrivate` or
         // `AV8WebSession` is null.
         AV8WebSession = context.GetSession();
         context.Gx_err = 0;
      }

      private string AV12WSMode ;
      private IGxSession AV8WebSession ;
      private GXBaseCollection<SdtErrorSDT> aP1_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV14Errors ;
   }

}
