using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Not written yet (see the README, Left out of the build): throws NotSupportedException.</summary>
   public class pwfinternalpendingdocumentactions : GXProcedure
   {
      public pwfinternalpendingdocumentactions( IGxContext context )
      {
         this.context = context;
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
         aP3_Required=this.AVRequired;
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfinternalpendingdocumentactions is not in the workflow engine's programs of this build." );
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
