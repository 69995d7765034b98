/*
 * Checks that a task id belongs to a process definition and, if so, returns it as an activity
 * string of the form definition@task. A single scalar query on wftask decides both outputs: a row
 * gives Ok and the string, and no row gives NotFound and an empty string.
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
   /// <summary>Finds an activity of a process definition by its taskid; the activity goes back as "definition@activity".</summary>
   public class pwfdtprcgetactbyid : GXProcedure
   {
      public pwfdtprcgetactbyid( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_ProcessId ,
                           short aP1_Id ,
                           out string aP2_Activity ,
                           out short aP3_ErrCode )
      {
         this.AVProcessId = aP0_ProcessId;
         this.AVId = aP1_Id;
         initialize();
         executePrivate();
         aP2_Activity=this.AVActivity;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         object id = WFData.Scalar(context, "SELECT taskid FROM wftask WHERE prcdefid = @p0 AND taskid = @p1", AVProcessId, AVId);
         AVErrCode = id == null ? WFData.NotFound : WFData.Ok;
         // Process 7 with task 3 gives "7@3", the form pwfdtpistartfrom splits on '@'.
         AVActivity = id == null ? "" : AVProcessId.ToString() + "@" + WFData.Short(id).ToString();
      }

      public override void initialize( )
      {
         AVActivity = "";
         AVErrCode = 0;
      }

      private int AVProcessId ;
      private short AVId ;
      private string AVActivity ;
      private short AVErrCode ;
   }

}
