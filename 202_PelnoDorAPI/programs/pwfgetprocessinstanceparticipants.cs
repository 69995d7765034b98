/*
 * Lists the users who hold at least one work item of a process instance, sorted by userid. The
 * error code is Ok even when the instance has no work items, in which case the collection is
 * empty.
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
   /// <summary>Lists the users assigned to work items of a process instance.</summary>
   public class pwfgetprocessinstanceparticipants : GXProcedure
   {
      public pwfgetprocessinstanceparticipants( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           out IGxCollection aP2_Users ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessInstanceId = aP1_ProcessInstanceId;
         initialize();
         executePrivate();
         aP2_Users=this.AVUsers;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Users are picked by an IN subquery over wfworkitem.participantid rather than by a join.
         // A user who holds several work items of the instance therefore appears once. Work items
         // whose participantid matches no wfuser row add nobody.
         AVUsers = WFData.Users(context, "SELECT " + WFData.UserColumns + " FROM wfuser u WHERE u.userid IN (SELECT participantid FROM wfworkitem WHERE prcinstid = @p0) ORDER BY u.userid", AVProcessInstanceId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVUsers = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVProcessInstanceId ;
      private IGxCollection AVUsers ;
      private short AVErrCode ;
   }

}
