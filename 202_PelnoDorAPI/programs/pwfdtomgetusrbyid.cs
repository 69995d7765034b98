/*
 * Confirms that a user with the given userid exists in wfuser and returns that id. The session and
 * id are stored and the outputs cleared. A single WFData.Find call, given the session together
 * with the query, then sets the error code and fills the found value.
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
   /// <summary>Finds a user by userid.</summary>
   public class pwfdtomgetusrbyid : GXProcedure
   {
      public pwfdtomgetusrbyid( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Id ,
                           out string aP2_UserId ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVId = aP1_Id;
         initialize();
         executePrivate();
         aP2_UserId=this.AVUserId;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         object id;
         // The query selects userid by userid, so on a match it echoes the input back and works as
         // an existence test.
         AVErrCode = WFData.Find(context, AVSession, out id, "SELECT userid FROM wfuser WHERE userid = @p0", AVId);
         // The id is converted from whatever Find placed in id, whether or not the lookup
         // succeeded.
         AVUserId = WFData.Str(id);
      }

      public override void initialize( )
      {
         AVUserId = "";
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVId ;
      private string AVUserId ;
      private short AVErrCode ;
   }

}
