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
   public class pwfdtdoccreateinstance : GXProcedure
   {
      public pwfdtdoccreateinstance( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtdoccreateinstance( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_DocumentId ,
                           long aP1_WorkitemId ,
                           string aP2_Name ,
                           out string aP3_Arg ,
                           out short aP4_ErrCode )
      {
         this.AVDocumentId = aP0_DocumentId;
         this.AVWorkitemId = aP1_WorkitemId;
         this.AVName = aP2_Name;
         initialize();
         executePrivate();
         cleanup();
         aP3_Arg=this.AVArg;
         aP4_ErrCode=this.AVErrCode;
      }

      public short executeUdp( long aP0_DocumentId ,
                           long aP1_WorkitemId ,
                           string aP2_Name ,
                           out string aP3_Arg )
      {
         short aP4_ErrCode;
         execute(aP0_DocumentId, aP1_WorkitemId, aP2_Name, out aP3_Arg,  out aP4_ErrCode);
         return aP4_ErrCode ;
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
         AVArg = "";
         AVErrCode = 0;
      }

      private long AVDocumentId ;
      private long AVWorkitemId ;
      private string AVName ;
      private string AVArg ;
      private short AVErrCode ;
   }

}
