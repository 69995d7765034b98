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
   public class pwfdtdoccreateinstancefromfile : GXProcedure
   {
      public pwfdtdoccreateinstancefromfile( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtdoccreateinstancefromfile( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_DocumentId ,
                           long aP1_WorkitemId ,
                           string aP2_Name ,
                           string aP3_File ,
                           out string aP4_Arg ,
                           out short aP5_ErrCode )
      {
         this.AVDocumentId = aP0_DocumentId;
         this.AVWorkitemId = aP1_WorkitemId;
         this.AVName = aP2_Name;
         this.AVFile = aP3_File;
         initialize();
         executePrivate();
         cleanup();
         aP4_Arg=this.AVArg;
         aP5_ErrCode=this.AVErrCode;
      }

      public short executeUdp( long aP0_DocumentId ,
                           long aP1_WorkitemId ,
                           string aP2_Name ,
                           string aP3_File ,
                           out string aP4_Arg )
      {
         short aP5_ErrCode;
         execute(aP0_DocumentId, aP1_WorkitemId, aP2_Name, aP3_File, out aP4_Arg,  out aP5_ErrCode);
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
         AVArg = "";
         AVErrCode = 0;
      }

      private long AVDocumentId ;
      private long AVWorkitemId ;
      private string AVName ;
      private string AVFile ;
      private string AVArg ;
      private short AVErrCode ;
   }

}
