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
   /// <summary>Not in this engine stand-in (see the README): answers NotSupported.</summary>
   public class pwflistapplicationroles : GXProcedure
   {
      public pwflistapplicationroles( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwflistapplicationroles( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Roles ,
                           out long aP4_Count ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVFilter = aP1_Filter;
         this.AVOrder = aP2_Order;
         initialize();
         executePrivate();
         cleanup();
         aP3_Roles=this.AVRoles;
         aP4_Count=this.AVCount;
         aP5_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Roles ,
                           out long aP4_Count )
      {
         short aP5_ErrCode;
         execute(aP0_Session, aP1_Filter, aP2_Order, out aP3_Roles, out aP4_Count,  out aP5_ErrCode);
         return aP5_ErrCode ;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.NotSupported;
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
         AVRoles = new GxObjectCollection();
         AVCount = 0;
         AVErrCode = 0;
      }

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVRoles ;
      private long AVCount ;
      private short AVErrCode ;
   }

}
