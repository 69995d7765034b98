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
   public class pwfcheckrights : GXProcedure
   {
      public pwfcheckrights( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           out short aP1_Access )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         initialize();
         executePrivate();
         aP1_Access=this.AVAccess;
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfcheckrights is not in the workflow engine's programs of this build." );
      }

      public override void initialize( )
      {
         AVAccess = 0;
      }

      private long AVWorkitemId ;
      private short AVAccess ;
   }

}
