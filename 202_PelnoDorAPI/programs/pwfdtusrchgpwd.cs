/*
 * Reads the stored password, compares it with the one supplied and writes the new one only on a
 * match. The read and the write are two separate statements.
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
   /// <summary>Changes the password of a user who gives the current one.</summary>
   public class pwfdtusrchgpwd : GXProcedure
   {
      public pwfdtusrchgpwd( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           string aP1_CurrentPwd ,
                           string aP2_NewPwd ,
                           out short aP3_ErrCode )
      {
         this.AVUserId = aP0_UserId;
         this.AVCurrentPwd = aP1_CurrentPwd;
         this.AVNewPwd = aP2_NewPwd;
         initialize();
         executePrivate();
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // A null scalar means no such user. Both that case and a wrong current password give
         // InvalidLogin, the code pwfdtserconnect also uses, so callers can't tell the two apart.
         object current = WFData.Scalar(context, "SELECT password FROM wfuser WHERE userid = @p0", AVUserId);
         if ( current == null || WFData.Str(current) != AVCurrentPwd )
         {
            AVErrCode = WFData.InvalidLogin;
            return;
         }
         // The new password is stored as given, with no length or content check, and the update's
         // row count isn't examined.
         WFData.Execute(context, "UPDATE wfuser SET password = @p0 WHERE userid = @p1", AVNewPwd, AVUserId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVUserId ;
      private string AVCurrentPwd ;
      private string AVNewPwd ;
      private short AVErrCode ;
   }

}
