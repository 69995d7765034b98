/*
 * Reads one work item by id into a work item structure and reports Ok or NotFound. Its output has
 * the same shape as each element of the worklist, because both use WFData.WorkitemColumns with
 * WFData.Workitem or WFData.Workitems.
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
   /// <summary>Reads a work item.</summary>
   public class pwfgetworkitem : GXProcedure
   {
      public pwfgetworkitem( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_WorkitemId ,
                           out SdtWFSDTWorkitems_WFSDTWorkitem aP2_Workitem ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVWorkitemId = aP1_WorkitemId;
         initialize();
         executePrivate();
         aP2_Workitem=this.AVWorkitem;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The long id goes in as @p0. The query reads wfworkitem alone, without the task and
         // instance joins the worklist uses.
         List<object[]> rows = WFData.Rows(context, "SELECT " + WFData.WorkitemColumns + " FROM wfworkitem w WHERE w.workitemid = @p0", AVWorkitemId);
         // No row: return NotFound, and the out parameter holds the empty structure from
         // initialize.
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Only the first row is mapped.
         AVWorkitem = WFData.Workitem(context, rows[0]);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVWorkitem = new SdtWFSDTWorkitems_WFSDTWorkitem(context);
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVWorkitemId ;
      private SdtWFSDTWorkitems_WFSDTWorkitem AVWorkitem ;
      private short AVErrCode ;
   }

}
