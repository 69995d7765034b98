using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>
   /// Checks the work item an application runs for (Context.CheckRights): the error code is 0 when the work item is
   /// open in a running instance, NotFound when there is no such work item, InvalidState otherwise.
   /// </summary>
   public class pwfcheckrights : GXProcedure
   {
      public pwfcheckrights( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           out short aP1_Access )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         initialize();
         executePrivate();
         aP1_Access=this.AVAccess;
      }

      void executePrivate( )
      {
         List<object[]> rows = WFData.Rows(context, "SELECT w.workitemstate, i.prcinststate FROM wfworkitem w JOIN wfprocessinstance i ON i.prcinstid = w.prcinstid WHERE w.workitemid = @p0", AVWorkitemId);
         if ( rows.Count == 0 )
         {
            AVAccess = WFData.NotFound;
            return;
         }
         AVAccess = ( WFData.Str(rows[0][0]) == WFData.StateNew && WFData.Str(rows[0][1]) == WFData.StateRunning ) ? WFData.Ok : WFData.InvalidState;
      }

      public override void initialize( )
      {
         AVAccess = 0;
      }

      private long AVWorkitemId ;
      private short AVAccess ;
   }

}
