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
   /// <summary>Not in this engine stand-in (see the README): answers NotSupported.</summary>
   public class pwfsetdate : GXProcedure
   {
      public pwfsetdate( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfsetdate( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref long aP0_ProcessInstanceId ,
                           ref string aP1_Name ,
                           ref DateTime aP2_Value ,
                           ref short aP3_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVName = aP1_Name;
         this.AVValue = aP2_Value;
         this.AVErrCode = aP3_ErrCode;
         initialize();
         executePrivate();
         cleanup();
         aP0_ProcessInstanceId=this.AVProcessInstanceId;
         aP1_Name=this.AVName;
         aP2_Value=this.AVValue;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.NotSupported;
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
      }

      private long AVProcessInstanceId ;
      private string AVName ;
      private DateTime AVValue ;
      private short AVErrCode ;
   }

}
