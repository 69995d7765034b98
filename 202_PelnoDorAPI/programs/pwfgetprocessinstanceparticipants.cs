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
   /// <summary>Lists the users assigned to work items of a process instance.</summary>
   public class pwfgetprocessinstanceparticipants : GXProcedure
   {
      public pwfgetprocessinstanceparticipants( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfgetprocessinstanceparticipants( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           out IGxCollection aP2_Users ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessInstanceId = aP1_ProcessInstanceId;
         initialize();
         executePrivate();
         cleanup();
         aP2_Users=this.AVUsers;
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           out IGxCollection aP2_Users )
      {
         short aP3_ErrCode;
         execute(aP0_Session, aP1_ProcessInstanceId, out aP2_Users,  out aP3_ErrCode);
         return aP3_ErrCode ;
      }

      void executePrivate( )
      {
         AVUsers = WFData.Users(context, "SELECT " + WFData.UserColumns + " FROM wfuser u WHERE u.userid IN (SELECT participantid FROM wfworkitem WHERE prcinstid = @p0) ORDER BY u.userid", AVProcessInstanceId);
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
         AVUsers = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVProcessInstanceId ;
      private IGxCollection AVUsers ;
      private short AVErrCode ;
   }

}
