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
   /// <summary>Gives the parent of a role (0 for none).</summary>
   public class pwfdtrolgetparent : GXProcedure
   {
      public pwfdtrolgetparent( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtrolgetparent( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_RoleId ,
                           out int aP1_ParentRoleId )
      {
         this.AVRoleId = aP0_RoleId;
         initialize();
         executePrivate();
         cleanup();
         aP1_ParentRoleId=this.AVParentRoleId;
      }

      public int executeUdp( int aP0_RoleId )
      {
         int aP1_ParentRoleId;
         execute(aP0_RoleId,  out aP1_ParentRoleId);
         return aP1_ParentRoleId ;
      }

      void executePrivate( )
      {
         AVParentRoleId = WFData.Int(WFData.Scalar(context, "SELECT parentroleid FROM wfrole WHERE roleid = @p0", AVRoleId));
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
         AVParentRoleId = 0;
      }

      private int AVRoleId ;
      private int AVParentRoleId ;
   }

}
