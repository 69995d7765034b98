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
   /// <summary>Tells whether a role has children.</summary>
   public class pwfdtrolhaschildren : GXProcedure
   {
      public pwfdtrolhaschildren( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtrolhaschildren( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_RoleId ,
                           out short aP1_Result )
      {
         this.AVRoleId = aP0_RoleId;
         initialize();
         executePrivate();
         cleanup();
         aP1_Result=this.AVResult;
      }

      public short executeUdp( int aP0_RoleId )
      {
         short aP1_Result;
         execute(aP0_RoleId,  out aP1_Result);
         return aP1_Result ;
      }

      void executePrivate( )
      {
         AVResult = (short)(WFData.Exists(context, "SELECT 1 FROM wfrole WHERE parentroleid = @p0", AVRoleId) ? 1 : 0);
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
         AVResult = 0;
      }

      private int AVRoleId ;
      private short AVResult ;
   }

}
