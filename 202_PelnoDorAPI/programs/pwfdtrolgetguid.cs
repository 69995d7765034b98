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
   /// <summary>Gives the GUID of a role.</summary>
   public class pwfdtrolgetguid : GXProcedure
   {
      public pwfdtrolgetguid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtrolgetguid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_RoleId ,
                           out string aP1_Guid )
      {
         this.AVRoleId = aP0_RoleId;
         initialize();
         executePrivate();
         cleanup();
         aP1_Guid=this.AVGuid;
      }

      public string executeUdp( int aP0_RoleId )
      {
         string aP1_Guid;
         execute(aP0_RoleId,  out aP1_Guid);
         return aP1_Guid ;
      }

      void executePrivate( )
      {
         AVGuid = WFData.Str(WFData.Scalar(context, "SELECT roleguid FROM wfrole WHERE roleid = @p0", AVRoleId));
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
         AVGuid = "";
      }

      private int AVRoleId ;
      private string AVGuid ;
   }

}
