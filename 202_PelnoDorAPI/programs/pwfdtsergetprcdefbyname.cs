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
   /// <summary>Finds a process definition by its prcdefname (the latest version).</summary>
   public class pwfdtsergetprcdefbyname : GXProcedure
   {
      public pwfdtsergetprcdefbyname( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtsergetprcdefbyname( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           string aP1_Name ,
                           out int aP2_ProcessDefinitionId ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVName = aP1_Name;
         initialize();
         executePrivate();
         cleanup();
         aP2_ProcessDefinitionId=this.AVProcessDefinitionId;
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           string aP1_Name ,
                           out int aP2_ProcessDefinitionId )
      {
         short aP3_ErrCode;
         execute(aP0_Session, aP1_Name, out aP2_ProcessDefinitionId,  out aP3_ErrCode);
         return aP3_ErrCode ;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         object id = WFData.Scalar(context, "SELECT prcdefid FROM wfprocessdefinition WHERE prcdefname = @p0 ORDER BY prcdefversion DESC, prcdefid DESC LIMIT 1", AVName);
         AVErrCode = id == null ? WFData.NotFound : WFData.Ok;
         AVProcessDefinitionId = WFData.Int(id);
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
         AVProcessDefinitionId = 0;
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVName ;
      private int AVProcessDefinitionId ;
      private short AVErrCode ;
   }

}
