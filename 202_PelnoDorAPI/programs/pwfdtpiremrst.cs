/*
 * Removes the link between a process instance and an organizational unit given as definition@name.
 * A single delete decides the result, with no session check and no lookup of the unit itself.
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
   /// <summary>Takes an organizational unit ("definition@name") from a process instance.</summary>
   public class pwfdtpiremrst : GXProcedure
   {
      public pwfdtpiremrst( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_Rst ,
                           short aP2_Rebuild ,
                           out short aP3_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVRst = aP1_Rst;
         this.AVRebuild = aP2_Rebuild;
         initialize();
         executePrivate();
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The unit string is split on every '@', and only the first two parts are used as the
         // definition and the value.
         string[] unit = AVRst.Split('@');
         // Without an '@', the delete is skipped and the count is taken as 0, so "Sales" alone
         // gives NotFound. "Sales@North" deletes the link that matches both parts.
         int n = unit.Length < 2 ? 0 : WFData.Execute(context, "DELETE FROM wfinstancerestriction WHERE prcinstid = @p0 AND rstdefname = @p1 AND rstvalue = @p2", AVProcessInstanceId, unit[0], unit[1]);
         // If nothing was deleted, whether because the link never existed or because it was
         // already removed, the result is NotFound.
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private string AVRst ;
      private short AVRebuild ;
      private short AVErrCode ;
   }

}
