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
   /// <summary>Not in this engine stand-in (see the README): throws NotSupportedException.</summary>
   public class pwfinternalpendingdocumentactions : GXProcedure
   {
      public pwfinternalpendingdocumentactions( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfinternalpendingdocumentactions( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_WorkitemId ,
                           long aP1_DocumentId ,
                           short aP2_Action ,
                           out short aP3_Required )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVDocumentId = aP1_DocumentId;
         this.AVAction = aP2_Action;
         initialize();
         executePrivate();
         cleanup();
         aP3_Required=this.AVRequired;
      }

      public short executeUdp( long aP0_WorkitemId ,
                           long aP1_DocumentId ,
                           short aP2_Action )
      {
         short aP3_Required;
         execute(aP0_WorkitemId, aP1_DocumentId, aP2_Action,  out aP3_Required);
         return aP3_Required ;
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfinternalpendingdocumentactions is not in the workflow engine's programs of this build." );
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
         AVRequired = 0;
      }

      private long AVWorkitemId ;
      private long AVDocumentId ;
      private short AVAction ;
      private short AVRequired ;
   }

}
