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
   /// <summary>Shares a document instance ("id@version") with another process instance.</summary>
   public class pwfdtdishare : GXProcedure
   {
      public pwfdtdishare( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtdishare( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Arg ,
                           long aP1_ProcessInstanceId ,
                           out short aP2_ErrCode )
      {
         this.AVArg = aP0_Arg;
         this.AVProcessInstanceId = aP1_ProcessInstanceId;
         initialize();
         executePrivate();
         cleanup();
         aP2_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Arg ,
                           long aP1_ProcessInstanceId )
      {
         short aP2_ErrCode;
         execute(aP0_Arg, aP1_ProcessInstanceId,  out aP2_ErrCode);
         return aP2_ErrCode ;
      }

      void executePrivate( )
      {
         string[] doc = AVArg.Split('@');
         long id = long.Parse(doc[0]);
         int version = int.Parse(doc[1]);
         if ( ! WFData.Exists(context, "SELECT 1 FROM wfdocument WHERE docid = @p0 AND docversion = @p1", id, version) )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         WFData.Execute(context, "REPLACE INTO wfinstancedocument (prcinstid, docid) VALUES (@p0, @p1)", AVProcessInstanceId, id);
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
         AVErrCode = 0;
      }

      private string AVArg ;
      private long AVProcessInstanceId ;
      private short AVErrCode ;
   }

}
