/*
 * Collects every descendant of a process instance, meaning its children, their children and so on.
 * It walks the parent links breadth first with a queue and runs one query per instance reached.
 * The result holds the descendants only, never the starting instance, and the error code is always
 * Ok.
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
   /// <summary>Lists the subprocess instances of a process instance, theirs, and so on.</summary>
   public class pwfgetprocessinstancerecursivechildren : GXProcedure
   {
      public pwfgetprocessinstancerecursivechildren( IGxContext context )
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
         // A fresh typed collection replaces the empty one from initialize, so that items can be
         // added to it in the loop.
         AVPis = WFData.NewCollection(context, "WFSDTProcessInstances.WFSDTProcessInstance");
         // The queue holds the ids whose children still need to be read. The loop ends when it is
         // empty, so the parent links must form a tree for the walk to finish.
         Queue<long> parents = new Queue<long>();
         parents.Enqueue(AVProcessInstanceId);
         while ( parents.Count > 0 )
         {
            // Each dequeued id gives its children sorted by prcinstid. For example, if 1 has
            // children 3 and 2, and 2 has child 4, then starting at 1 yields 2, 3, 4: a level is
            // listed before the level below it.
            foreach ( object[] r in WFData.Rows(context, "SELECT " + WFData.ProcessInstanceColumns + " FROM wfprocessinstance i WHERE i.parent = @p0 ORDER BY i.prcinstid", parents.Dequeue()) )
            {
               SdtWFSDTProcessInstances_WFSDTProcessInstance child = WFData.ProcessInstance(context, r);
               AVPis.Add(child);
               // The child's id is queued so that its own children are read in a later pass.
               parents.Enqueue(child.gxTpr_Id);
            }
         }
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
