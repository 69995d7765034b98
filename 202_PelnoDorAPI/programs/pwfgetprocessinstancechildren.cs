/*
 * Lists the process instances whose parent is the given instance, one level deep only, sorted by
 * prcinstid. The error code is always Ok, so an instance without subprocesses, or an unknown id,
 * yields an empty collection rather than NotFound. The recursive variant runs the same query once
 * for every instance it finds.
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
   /// <summary>Lists the subprocess instances that a process instance started.</summary>
   public class pwfgetprocessinstancechildren : GXProcedure
   {
      public pwfgetprocessinstancechildren( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           out IGxCollection aP2_Pis ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessInstanceId = aP1_ProcessInstanceId;
         initialize();
         executePrivate();
         aP2_Pis=this.AVPis;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Only direct children match i.parent = @p0. Grandchildren need
         // pwfgetprocessinstancerecursivechildren. The rows use the shared
         // WFData.ProcessInstanceColumns list, so each item has the same fields as a single
         // pwfgetprocessinstance read.
         AVPis = WFData.ProcessInstances(context, "SELECT " + WFData.ProcessInstanceColumns + " FROM wfprocessinstance i WHERE i.parent = @p0 ORDER BY i.prcinstid", AVProcessInstanceId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVPis = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVProcessInstanceId ;
      private IGxCollection AVPis ;
      private short AVErrCode ;
   }

}
