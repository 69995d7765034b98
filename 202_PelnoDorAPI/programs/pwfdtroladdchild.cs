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
   /// <summary>Makes a role the child of another.</summary>
   public class pwfdtroladdchild : GXProcedure
   {
      public pwfdtroladdchild( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtroladdchild( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_RoleId ,
                           int aP1_ChildId ,
                           out short aP2_ErrCode )
      {
         this.AVRoleId = aP0_RoleId;
         this.AVChildId = aP1_ChildId;
         initialize();
         executePrivate();
         cleanup();
         aP2_ErrCode=this.AVErrCode;
      }

      public short executeUdp( int aP0_RoleId ,
                           int aP1_ChildId )
      {
         short aP2_ErrCode;
         execute(aP0_RoleId, aP1_ChildId,  out aP2_ErrCode);
         return aP2_ErrCode ;
      }

      void executePrivate( )
      {
         int n = WFData.Execute(context, "UPDATE wfrole SET parentroleid = @p0 WHERE roleid = @p1", AVRoleId, AVChildId);
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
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
         AVErrCode = 0;
      }

      private int AVRoleId ;
      private int AVChildId ;
      private short AVErrCode ;
   }

}
