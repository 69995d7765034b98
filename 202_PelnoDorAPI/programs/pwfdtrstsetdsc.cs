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
   public class pwfdtrstsetdsc : GXProcedure
   {
      public pwfdtrstsetdsc( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtrstsetdsc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_OuOrganizationalUnitDefinitionName ,
                           string aP1_OuName ,
                           string aP2_Dsc )
      {
         this.AVOuOrganizationalUnitDefinitionName = aP0_OuOrganizationalUnitDefinitionName;
         this.AVOuName = aP1_OuName;
         this.AVDsc = aP2_Dsc;
         initialize();
         executePrivate();
         cleanup();
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfdtrstsetdsc is not in the workflow engine's programs of this build." );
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

      private string AVOuOrganizationalUnitDefinitionName ;
      private string AVOuName ;
      private string AVDsc ;
   }

}
