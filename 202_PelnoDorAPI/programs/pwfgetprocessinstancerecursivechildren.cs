using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Lists the subprocess instances of a process instance, theirs, and so on.</summary>
   public class pwfgetprocessinstancerecursivechildren : GXProcedure
   {
      public pwfgetprocessinstancerecursivechildren( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfgetprocessinstancerecursivechildren( IGxContext context )
      {
         this.context = context;
         IsMain = false;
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
         cleanup();
         aP2_Pis=this.AVPis;
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           out IGxCollection aP2_Pis )
      {
         short aP3_ErrCode;
         execute(aP0_Session, aP1_ProcessInstanceId, out aP2_Pis,  out aP3_ErrCode);
         return aP3_ErrCode ;
      }

      void executePrivate( )
      {
         AVPis = WFData.NewCollection(context, "WFSDTProcessInstances.WFSDTProcessInstance");
         Queue<long> parents = new Queue<long>();
         parents.Enqueue(AVProcessInstanceId);
         while ( parents.Count > 0 )
         {
            foreach ( object[] r in WFData.Rows(context, "SELECT " + WFData.ProcessInstanceColumns + " FROM wfprocessinstance i WHERE i.parent = @p0 ORDER BY i.prcinstid", parents.Dequeue()) )
            {
               SdtWFSDTProcessInstances_WFSDTProcessInstance child = WFData.ProcessInstance(context, r);
               AVPis.Add(child);
               parents.Enqueue(child.gxTpr_Id);
            }
         }
         AVErrCode = WFData.Ok;
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CommitDataStores();
            context.CloseConnections();
         }
         exitApplication();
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
