using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// True when the data field is there only as a part of another one: the numerator or denominator
   /// of an average, or an operand of a client-side formula. Such items are computed but not shown.
   /// </summary>
   public class gxpl_iscomponentinfoitem : GXProcedure
   {
      public gxpl_iscomponentinfoitem( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_iscomponentinfoitem( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( Sdtgxpl_DataFieldsInfo_InfoItem aP0_InfoItem,
                           out bool aP1_IsComponent )
      {
         this.AVInfoItem = aP0_InfoItem;
         this.AVIsComponent = false;
         initialize();
         executePrivate();
         aP1_IsComponent = this.AVIsComponent;
      }

      public bool executeUdp( Sdtgxpl_DataFieldsInfo_InfoItem aP0_InfoItem )
      {
         execute(aP0_InfoItem, out AVIsComponent);
         return AVIsComponent;
      }

      void executePrivate( )
      {
         AVIsComponent = AVInfoItem.gxTpr_Isaveragecomponent || AVInfoItem.gxTpr_Isclientsideformulaitem;
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      Sdtgxpl_DataFieldsInfo_InfoItem AVInfoItem ;
      bool AVIsComponent ;
   }

}
