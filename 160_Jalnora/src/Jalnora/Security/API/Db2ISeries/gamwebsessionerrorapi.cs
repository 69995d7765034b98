/*
 * Moves a collection of ErrorSDT items between the caller and the web session, where the items are
 * kept as JSON text under the key "GAMError". The mode string picks the action. "get" loads the
 * stored JSON into the caller's collection and then removes the key, so a stored list is read
 * once. "set" writes the collection as JSON, "rem" only removes the key, and any other mode
 * changes nothing. initialize fetches the session before executePrivate runs, and cleanup closes
 * connections only for an instance that created its own context.
 */
using System;
using System.Collections.Generic;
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
   public class gamwebsessionerrorapi : GXProcedure
   {
      public gamwebsessionerrorapi( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("Modern");
      }

      public gamwebsessionerrorapi( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_WSMode ,
                           ref IGxCollection aP1_Errors )
      {
         this.AV12WSMode = aP0_WSMode;
         this.AV14Errors = aP1_Errors;
         // initialize must run first so AV8WebSession is set before executePrivate uses it.
         initialize();
         executePrivate();
         aP1_Errors=this.AV14Errors;
      }

      public IGxCollection executeUdp( string aP0_WSMode )
      {
         // Fills the field aP1_Errors by ref and returns it; the list starts empty on a fresh
         // instance.
         aP1_Errors = aP1_Errors ?? new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
         execute(aP0_WSMode, ref aP1_Errors);
         return aP1_Errors ;
      }

      public void executeSubmit( string aP0_WSMode ,
                                 ref IGxCollection aP1_Errors )
      {
         gamwebsessionerrorapi objgamwebsessionerrorapi;
         objgamwebsessionerrorapi = new gamwebsessionerrorapi();
         objgamwebsessionerrorapi.AV12WSMode = aP0_WSMode;
         objgamwebsessionerrorapi.AV14Errors = aP1_Errors;
         objgamwebsessionerrorapi.context.SetSubmitInitialConfig(context);
         objgamwebsessionerrorapi.initialize();
         // The queued instance has its own context, configured from this one, and runs
         // executePrivate on a pool thread.
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), (gamwebsessionerrorapi)objgamwebsessionerrorapi);
         aP1_Errors=this.AV14Errors;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamwebsessionerrorapi)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The event log gets the exception; it is not rethrown on the pool thread.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", (Exception)e);
         }
      }

      private void executePrivate( )
      {
         if ( StringUtil.StrCmp(AV12WSMode, "get") == 0 )
         {
            // The key is removed right after it is read, so a later "get" no longer sees errors
            // stored by an earlier "set".
            AV14Errors.FromJSonString(AV8WebSession.Get("GAMError"));
            AV8WebSession.Remove("GAMError");
         }
         else if ( StringUtil.StrCmp(AV12WSMode, "set") == 0 )
         {
            // ToJSonString(false) serializes the whole collection and stores it under the same key
            // that "get" and "rem" use.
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
         // The session handle comes from the context, so every mode works on whatever session that
         // context holds.
         AV8WebSession = context.GetSession();
         context.Gx_err = (short)(0);
      }

      private String AV12WSMode ;
      private IGxSession AV8WebSession ;
      private IGxCollection aP1_Errors ;
      [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
      private IGxCollection AV14Errors ;
   }

}
