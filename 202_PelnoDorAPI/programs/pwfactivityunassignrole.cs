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
   /// <summary>Stops offering an activity to a role.</summary>
   public class pwfactivityunassignrole : GXProcedure
   {
      public pwfactivityunassignrole( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfactivityunassignrole( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_ProcessDefinitionId ,
                           short aP1_ActivityId ,
                           int aP2_RoleId ,
                           out short aP3_ErrCode )
      {
         this.AVProcessDefinitionId = aP0_ProcessDefinitionId;
         this.AVActivityId = aP1_ActivityId;
         this.AVRoleId = aP2_RoleId;
         initialize();
         executePrivate();
         cleanup();
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( int aP0_ProcessDefinitionId ,
                           short aP1_ActivityId ,
                           int aP2_RoleId )
      {
         short aP3_ErrCode;
         execute(aP0_ProcessDefinitionId, aP1_ActivityId, aP2_RoleId,  out aP3_ErrCode);
         return aP3_ErrCode ;
      }

      void executePrivate( )
      {
         int n = WFData.Execute(context, "DELETE FROM wftaskrole WHERE prcdefid = @p0 AND taskid = @p1 AND roleid = @p2", AVProcessDefinitionId, AVActivityId, AVRoleId);
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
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
         AVErrCode = 0;
      }

      private int AVProcessDefinitionId ;
      private short AVActivityId ;
      private int AVRoleId ;
      private short AVErrCode ;
   }

}
