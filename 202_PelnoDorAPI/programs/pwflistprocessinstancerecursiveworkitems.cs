/*
 * Collects the work items of a process instance and of every instance below it through the parent
 * column. executePrivate walks the instance tree breadth-first with a queue: each dequeued
 * instance adds its own work items, then its direct children are queued. Results therefore come
 * grouped by instance, root first, and each group is ordered by work item id.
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
   /// <summary>Lists the work items of a process instance and of its subprocess instances, theirs, and so on.</summary>
   public class pwflistprocessinstancerecursiveworkitems : GXProcedure
   {
      public pwflistprocessinstancerecursiveworkitems( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           out IGxCollection aP2_Ws ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessInstanceId = aP1_ProcessInstanceId;
         initialize();
         executePrivate();
         aP2_Ws=this.AVWs;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Replaces the empty collection from initialize with one typed for workitem items,
         // because items are added one at a time below.
         AVWs = WFData.NewCollection(context, "WFSDTWorkitems.WFSDTWorkitem");
         Queue<long> instances = new Queue<long>();
         instances.Enqueue(AVProcessInstanceId);
         while ( instances.Count > 0 )
         {
            long instance = instances.Dequeue();
            foreach ( object[] r in WFData.Rows(context, "SELECT " + WFData.WorkitemColumns + " FROM wfworkitem w WHERE w.prcinstid = @p0 ORDER BY w.workitemid", instance) )
            {
               AVWs.Add(WFData.Workitem(context, r));
            }
            // Suppose instance 1 has children 2 and 3, and instance 2 has child 4. The items then
            // arrive grouped as 1, 2, 3, 4, since a child is queued only after its parent's items
            // are added.
            foreach ( object[] r in WFData.Rows(context, "SELECT prcinstid FROM wfprocessinstance WHERE parent = @p0", instance) )
            {
               instances.Enqueue(WFData.Long(r[0]));
            }
         }
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVWs = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVProcessInstanceId ;
      private IGxCollection AVWs ;
      private short AVErrCode ;
   }

}
