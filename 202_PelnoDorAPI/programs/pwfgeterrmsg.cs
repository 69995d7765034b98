/*
 * Maps an error code from the WFData constants to an English message. execute stores the code,
 * initialize clears the message, and executePrivate picks the text with a switch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Gives the text of an error code of the engine's programs.</summary>
   public class pwfgeterrmsg : GXProcedure
   {
      public pwfgeterrmsg( IGxContext context )
      {
         this.context = context;
      }

      public void execute( short aP0_Code ,
                           string aP1_Language ,
                           out string aP2_Msg )
      {
         this.AVCode = aP0_Code;
         this.AVLanguage = aP1_Language;
         initialize();
         executePrivate();
         aP2_Msg=this.AVMsg;
      }

      void executePrivate( )
      {
         // The case labels use the WFData constants, so those must stay compile-time constants
         // with distinct values. A new code needs its own case, or it falls to the default text.
         switch ( AVCode )
         {
            // Ok maps to an empty message.
            case WFData.Ok: AVMsg = ""; break;
            case WFData.InvalidSession: AVMsg = "The session is not valid."; break;
            case WFData.InvalidLogin: AVMsg = "The user or the password is not valid."; break;
            case WFData.UserBlocked: AVMsg = "The user is blocked."; break;
            case WFData.NotFound: AVMsg = "The object does not exist."; break;
            case WFData.InvalidState: AVMsg = "The operation is not valid in the object's state."; break;
            case WFData.AlreadyExists: AVMsg = "The object already exists."; break;
            case WFData.NotSupported: AVMsg = "The operation is not supported by the workflow engine."; break;
            // Any code the cases do not match gives "Error " followed by the number and a period,
            // e.g. a code n gives "Error n.".
            default: AVMsg = "Error " + AVCode + "."; break;
         }
      }

      public override void initialize( )
      {
         AVMsg = "";
      }

      private short AVCode ;
      private string AVLanguage ;
      private string AVMsg ;
   }

}
