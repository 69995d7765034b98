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
   /// <summary>Gives the name of a role.</summary>
   public class pwfdtrolgetname : GXProcedure
   {
      public pwfdtrolgetname( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtrolgetname( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_RoleId ,
                           out string aP1_Name )
      {
         this.AVRoleId = aP0_RoleId;
         initialize();
         executePrivate();
         cleanup();
         aP1_Name=this.AVName;
      }

      public string executeUdp( int aP0_RoleId )
      {
         string aP1_Name;
         execute(aP0_RoleId,  out aP1_Name);
         return aP1_Name ;
      }

      void executePrivate( )
      {
         AVName = WFData.Str(WFData.Scalar(context, "SELECT rolename FROM wfrole WHERE roleid = @p0", AVRoleId));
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
         AVName = "";
      }

      private int AVRoleId ;
      private string AVName ;
   }

}
