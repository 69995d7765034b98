/*
 * Stores an error collection in the session for a later step to read. execute keeps the collection
 * and initialize clears the context's error code. executePrivate then serializes the collection to
 * JSON, writes it under GAMError and runs cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace Jalnora.Security.API
{
   /// <summary>
   /// Keeps the errors of a failed repository step in the session under "GAMError" (as JSON), where
   /// the caller's next step reads them.
   /// </summary>
   public class gamsaverepositoryerror : GXProcedure
   {
      public gamsaverepositoryerror( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested call: it uses the caller's context and therefore the caller's session.
      /// </summary>
      public gamsaverepositoryerror( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( IGxCollection aP0_Errors )
      {
         this.AV11Errors = aP0_Errors;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         context.GetSession().Set("GAMError", AV11Errors.ToJSonString(false));
         cleanup();
      }

      public void cleanup( )
      {
         // Connections are closed only when this procedure created its own context.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
      private IGxCollection AV11Errors ;
   }

}
