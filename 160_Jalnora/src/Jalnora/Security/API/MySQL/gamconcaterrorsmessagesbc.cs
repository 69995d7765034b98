/*
 * Turns each message in a business component's message list into an entry of the error list,
 * keeping their order. The grown list is returned through the ref parameter. Only the description
 * of each message is kept.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Appends a business component's messages to an error list: each message becomes error 42 (the code the callers give a
   /// business component's failure) with the message's text.
   /// </summary>
   public class gamconcaterrorsmessagesbc : GXProcedure
   {
      public gamconcaterrorsmessagesbc( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamconcaterrorsmessagesbc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                           GXBaseCollection<SdtMessages_Message> aP1_Messages )
      {
         this.AV8Errors = aP0_Errors;
         this.AV9Messages = aP1_Messages;
         initialize();
         executePrivate();
         aP0_Errors=this.AV8Errors;
      }

      void executePrivate( )
      {
         // No field of the message other than its description is read, so every message in the
         // list becomes an error entry.
         foreach ( SdtMessages_Message message in AV9Messages )
         {
            // A new error object is made for each message, so the entries added to the list are
            // distinct objects.
            AV10Error = new SdtErrorSDT(context);
            // Every entry gets the fixed code. Unlike the AddError helpers elsewhere, no
            // description is looked up from the code; the message's own text is used instead.
            AV10Error.gxTpr_Code = 42;
            AV10Error.gxTpr_Message = message.gxTpr_Description;
            AV8Errors.Add(AV10Error, 0);
         }
         cleanup();
      }

      public override void cleanup( )
      {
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

      private GXBaseCollection<SdtErrorSDT> AV8Errors ;
      private GXBaseCollection<SdtMessages_Message> AV9Messages ;
      private SdtErrorSDT AV10Error ;
   }
}
