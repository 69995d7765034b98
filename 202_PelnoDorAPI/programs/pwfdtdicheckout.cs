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
   public class pwfdtdicheckout : GXProcedure
   {
      public pwfdtdicheckout( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtdicheckout( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Arg ,
                           string aP1_UserId ,
                           long aP2_WorkitemId ,
                           string aP3_TargetDirectory ,
                           out string aP4_File ,
                           out short aP5_ErrCode )
      {
         this.AVArg = aP0_Arg;
         this.AVUserId = aP1_UserId;
         this.AVWorkitemId = aP2_WorkitemId;
         this.AVTargetDirectory = aP3_TargetDirectory;
         initialize();
         executePrivate();
         cleanup();
         aP4_File=this.AVFile;
         aP5_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Arg ,
                           string aP1_UserId ,
                           long aP2_WorkitemId ,
                           string aP3_TargetDirectory ,
                           out string aP4_File )
      {
         short aP5_ErrCode;
         execute(aP0_Arg, aP1_UserId, aP2_WorkitemId, aP3_TargetDirectory, out aP4_File,  out aP5_ErrCode);
         return aP5_ErrCode ;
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
         AVFile = "";
         AVErrCode = 0;
      }

      private string AVArg ;
      private string AVUserId ;
      private long AVWorkitemId ;
      private string AVTargetDirectory ;
      private string AVFile ;
      private short AVErrCode ;
   }

}
