/*
 * Checks a user's stored password and blocked flag and, when both pass, records a new session row
 * and returns its id. execute copies the inputs into fields, resets the error code through
 * initialize, runs executePrivate and copies the results out. The fields carry all state between
 * these steps.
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
   /// <summary>Opens a session for a user whose password matches and who is not blocked; the session id goes back in Session.</summary>
   public class pwfdtserconnect : GXProcedure
   {
      public pwfdtserconnect( IGxContext context )
      {
         this.context = context;
      }

      /// <summary>
      /// aP0_Session is ref: on any failure it comes back exactly as passed in, because only the
      /// success path assigns AVSession.
      /// </summary>
      public void execute( ref string aP0_Session ,
                           string aP1_User ,
                           string aP2_Password ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVUser = aP1_User;
         this.AVPassword = aP2_Password;
         initialize();
         executePrivate();
         aP0_Session=this.AVSession;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         List<object[]> user = WFData.Rows(context, "SELECT password, blocked FROM wfuser WHERE userid = @p0", AVUser);
         // An unknown user and a wrong password give the same InvalidLogin code, and only the
         // first returned row is read.
         if ( user.Count == 0 || WFData.Str(user[0][0]) != AVPassword )
         {
            AVErrCode = WFData.InvalidLogin;
            return;
         }
         // Blocking is tested only after the password matches, and only the value 1 counts as
         // blocked.
         if ( WFData.Short(user[0][1]) == 1 )
         {
            AVErrCode = WFData.UserBlocked;
            return;
         }
         // The id is a fresh GUID in its 36-character hyphenated text form, and the row is
         // inserted before Ok is set.
         AVSession = Guid.NewGuid().ToString();
         WFData.Execute(context, "INSERT INTO wfsession (sessionid, userid, created) VALUES (@p0, @p1, @p2)", AVSession, AVUser, DateTime.Now);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVUser ;
      private string AVPassword ;
      private short AVErrCode ;
   }

}
