/*
 * Creates a user row in wfuser once the caller's session passes WFData.CheckSession. The inputs
 * are copied into fields, initialize clears the outputs, executePrivate does the work, and execute
 * returns the resulting user id and error code. Any failed check returns early, which leaves the
 * id empty and writes no row.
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
   /// <summary>Adds a user to the organizational model.</summary>
   public class pwfdtomadduser : GXProcedure
   {
      public pwfdtomadduser( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Id ,
                           string aP2_Name ,
                           string aP3_Email ,
                           int aP4_AccessLevel ,
                           string aP5_Password ,
                           out string aP6_UserId ,
                           out short aP7_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVId = aP1_Id;
         this.AVName = aP2_Name;
         this.AVEmail = aP3_Email;
         this.AVAccessLevel = aP4_AccessLevel;
         this.AVPassword = aP5_Password;
         initialize();
         executePrivate();
         aP6_UserId=this.AVUserId;
         aP7_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         // Only the supplied id decides uniqueness, not the name or the email. If a user with this
         // id is already present, the result is AlreadyExists.
         if ( WFData.Exists(context, "SELECT 1 FROM wfuser WHERE userid = @p0", AVId) )
         {
            AVErrCode = WFData.AlreadyExists;
            return;
         }
         // The values bind in order to @p0 through @p4, so the argument order must follow the
         // column list exactly: id, name, email, password, access level.
         WFData.Execute(context, "INSERT INTO wfuser (userid, username, email, password, accesslevel) VALUES (@p0, @p1, @p2, @p3, @p4)", AVId, AVName, AVEmail, AVPassword, AVAccessLevel);
         // On success the returned user id is the same as the id that was supplied.
         AVUserId = AVId;
      }

      public override void initialize( )
      {
         AVUserId = "";
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVId ;
      private string AVName ;
      private string AVEmail ;
      private int AVAccessLevel ;
      private string AVPassword ;
      private string AVUserId ;
      private short AVErrCode ;
   }

}
