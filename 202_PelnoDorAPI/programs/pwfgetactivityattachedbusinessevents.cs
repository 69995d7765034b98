/*
 * Lists the business-event activities attached to one activity of a process definition.
 * WFData.Tasks builds the collection from wftask rows read with the WFData.TaskColumns list, as
 * pwfgetactivity does for a single activity.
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
   /// <summary>Lists the business events attached to an activity (their target).</summary>
   public class pwfgetactivityattachedbusinessevents : GXProcedure
   {
      public pwfgetactivityattachedbusinessevents( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessDefinitionId ,
                           short aP2_ActivityId ,
                           out IGxCollection aP3_Acts ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessDefinitionId = aP1_ProcessDefinitionId;
         this.AVActivityId = aP2_ActivityId;
         initialize();
         executePrivate();
         aP3_Acts=this.AVActs;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // An attached event is a wftask row of the same definition with activitycls 'E' whose
         // eventtarget is the given activity id. Results come in taskid order, and finding none
         // still returns WFData.Ok.
         AVActs = WFData.Tasks(context, "SELECT " + WFData.TaskColumns + " FROM wftask WHERE prcdefid = @p0 AND activitycls = 'E' AND eventtarget = @p1 ORDER BY taskid", AVProcessDefinitionId, AVActivityId);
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
      private IGxCollection AVActs ;
      private short AVErrCode ;
   }

}
