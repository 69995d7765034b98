/*
 * Maps a message identifier to its fixed English text through a switch. Texts with %1 and %2 carry
 * slots for arguments, which this procedure leaves unfilled. An unknown identifier comes back as
 * its own message, so "Foo" returns "Foo".
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The text of a message of the query viewer's services, in English.
   /// </summary>
   public class gxpl_getmessage : GXProcedure
   {
      public gxpl_getmessage( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_getmessage( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_MessageId,
                           out string aP1_Message )
      {
         this.AVMessageId = aP0_MessageId;
         this.AVMessage = "";
         initialize();
         executePrivate();
         aP1_Message = this.AVMessage;
      }

      void executePrivate( )
      {
         // Matching is exact and case-sensitive, as with any C# string switch.
         switch ( AVMessageId )
         {
            case "NotAssigned":
               AVMessage = "No query or data provider was given to the query viewer";
               break;
            case "NotFound":
               AVMessage = "Query or data provider %1 not found";
               break;
            case "SDTTooComplex":
               AVMessage = "The output of the data provider is too complex to be shown";
               break;
            case "CollectionValueNotValid":
               AVMessage = "The value %1 of parameter %2 is not valid for its type";
               break;
            case "JSONCollectionNotValid":
               AVMessage = "The value %1 of collection parameter %2 is not a valid JSON array";
               break;
            default:
               // Falling back to the identifier means an unlisted message still shows readable
               // text rather than an empty one.
               AVMessage = AVMessageId;
               break;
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

      string AVMessageId ;
      string AVMessage ;
   }

}
