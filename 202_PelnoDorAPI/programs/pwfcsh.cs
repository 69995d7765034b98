/*
 * Looks up a session id in wfsession and returns the user recorded for it together with an error
 * code.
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
   /// <summary>Checks a session handle and gives the user who opened it.</summary>
   public class pwfcsh : GXProcedure
   {
      public pwfcsh( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           out string aP1_User ,
                           out short aP2_ErrCode )
      {
         this.AVSession = aP0_Session;
         initialize();
         executePrivate();
         aP1_User=this.AVUser;
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // A null result from Scalar is read as no such session and gives InvalidSession; the user
         // output is always set from WFData.Str, so on failure it holds whatever Str makes of
         // null.
         object user = WFData.Scalar(context, "SELECT userid FROM wfsession WHERE sessionid = @p0", AVSession);
         AVErrCode = user == null ? WFData.InvalidSession : WFData.Ok;
         AVUser = WFData.Str(user);
      }

      public override void initialize( )
      {
         AVUser = "";
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVUser ;
      private short AVErrCode ;
   }

}
