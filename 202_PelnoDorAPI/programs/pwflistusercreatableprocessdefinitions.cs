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
   public class pwflistusercreatableprocessdefinitions : GXProcedure
   {
      public pwflistusercreatableprocessdefinitions( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwflistusercreatableprocessdefinitions( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_UserId ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Prcs ,
                           out short aP4_ErrCode )
      {
         this.AVUserId = aP0_UserId;
         this.AVFilter = aP1_Filter;
         this.AVOrder = aP2_Order;
         initialize();
         executePrivate();
         cleanup();
         aP3_Prcs=this.AVPrcs;
         aP4_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_UserId ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Prcs )
      {
         short aP4_ErrCode;
         execute(aP0_UserId, aP1_Filter, aP2_Order, out aP3_Prcs,  out aP4_ErrCode);
         return aP4_ErrCode ;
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
         AVPrcs = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVUserId ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVPrcs ;
      private short AVErrCode ;
   }

}
