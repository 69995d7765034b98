/*
 * Lists the activities reached from one activity along its outgoing transitions, filtered by route
 * type and sorted by taskid. The route type chooses between two SQL variants built into one query
 * string. The error code is always Ok.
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
   /// <summary>Lists the activities that follow an activity: through the routes that are not optional ("": always taken or conditional) or the optional ones ("O").</summary>
   public class pwfgetsuccesiveactivities : GXProcedure
   {
      public pwfgetsuccesiveactivities( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessDefinitionId ,
                           short aP2_ActivityId ,
                           string aP3_RouteType ,
                           out IGxCollection aP4_Acts ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessDefinitionId = aP1_ProcessDefinitionId;
         this.AVActivityId = aP2_ActivityId;
         this.AVRouteType = aP3_RouteType;
         initialize();
         executePrivate();
         aP4_Acts=this.AVActs;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The "t." before the list prefixes its first column, and Replace prefixes the rest, so a
         // list such as "a, b" becomes "t.a, t.b". Both tables carry prcdefid, which makes these
         // prefixes necessary. A route type of "" excludes 'O' routes, while any other value, such
         // as "O", must equal @p2. In the first case the value is still passed but not referenced.
         AVActs = WFData.Tasks(context, "SELECT t." + WFData.TaskColumns.Replace(", ", ", t.") + " FROM wftransition r JOIN wftask t ON t.prcdefid = r.prcdefid AND t.taskid = r.totaskid WHERE r.prcdefid = @p0 AND r.fromtaskid = @p1 AND r.routetype " + (AVRouteType == "" ? "<> 'O'" : "= @p2") + " ORDER BY t.taskid", AVProcessDefinitionId, AVActivityId, AVRouteType);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVActs = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessDefinitionId ;
      private short AVActivityId ;
      private string AVRouteType ;
      private IGxCollection AVActs ;
      private short AVErrCode ;
   }

}
