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
   public class pwfcheckrights : GXProcedure
   {
      public pwfcheckrights( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfcheckrights( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_WorkitemId ,
                           out short aP1_Access )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         initialize();
         executePrivate();
         cleanup();
         aP1_Access=this.AVAccess;
      }

      public short executeUdp( long aP0_WorkitemId )
      {
         short aP1_Access;
         execute(aP0_WorkitemId,  out aP1_Access);
         return aP1_Access ;
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfcheckrights is not in the workflow engine's programs of this build." );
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
         AVAccess = 0;
      }

      private long AVWorkitemId ;
      private short AVAccess ;
   }

}
