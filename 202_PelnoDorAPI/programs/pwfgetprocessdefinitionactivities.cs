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
   /// <summary>Lists the activities of a process definition (not its business events).</summary>
   public class pwfgetprocessdefinitionactivities : GXProcedure
   {
      public pwfgetprocessdefinitionactivities( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfgetprocessdefinitionactivities( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessId ,
                           out IGxCollection aP2_Acts ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessId = aP1_ProcessId;
         initialize();
         executePrivate();
         cleanup();
         aP2_Acts=this.AVActs;
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           int aP1_ProcessId ,
                           out IGxCollection aP2_Acts )
      {
         short aP3_ErrCode;
         execute(aP0_Session, aP1_ProcessId, out aP2_Acts,  out aP3_ErrCode);
         return aP3_ErrCode ;
      }

      void executePrivate( )
      {
         AVActs = WFData.Tasks(context, "SELECT " + WFData.TaskColumns + " FROM wftask WHERE prcdefid = @p0 AND activitycls <> 'E' ORDER BY taskid", AVProcessId);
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
         AVActs = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessId ;
      private IGxCollection AVActs ;
      private short AVErrCode ;
   }

}
