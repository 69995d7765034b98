/*
 * Lists the users a work item may be handed to, based on the role stored on the item. It first
 * reads the item's roleid, which also serves as the existence check, then runs one of two user
 * queries. Both queries return the same columns sorted by userid.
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
   /// <summary>Lists the users a work item may be assigned to: the users of its role (every user when it has none).</summary>
   public class pwfgetworkitemparticipantcandidates : GXProcedure
   {
      public pwfgetworkitemparticipantcandidates( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_WorkitemId ,
                           out IGxCollection aP2_Users ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVWorkitemId = aP1_WorkitemId;
         initialize();
         executePrivate();
         aP2_Users=this.AVUsers;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // A null result is taken to mean that no work item has this id.
         object role = WFData.Scalar(context, "SELECT roleid FROM wfworkitem WHERE workitemid = @p0", AVWorkitemId);
         if ( role == null )
         {
            // Unknown work item: return NotFound with an empty collection.
            AVErrCode = WFData.NotFound;
            return;
         }
         // A roleid of 0 lists every user. Any other value, such as 5, lists only the users with a
         // wfuserrole row for role 5. A role with no members therefore gives an empty collection
         // with Ok.
         AVUsers = WFData.Int(role) == 0
            ? WFData.Users(context, "SELECT " + WFData.UserColumns + " FROM wfuser u ORDER BY u.userid")
            : WFData.Users(context, "SELECT " + WFData.UserColumns + " FROM wfuser u JOIN wfuserrole r ON r.userid = u.userid WHERE r.roleid = @p0 ORDER BY u.userid", WFData.Int(role));
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVUsers = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVWorkitemId ;
      private IGxCollection AVUsers ;
      private short AVErrCode ;
   }

}
