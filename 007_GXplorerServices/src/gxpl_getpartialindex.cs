/*
 * Builds an index over the first data field for only a given subset of row numbers by delegating
 * to gxpl_getindex with its first argument set to true. The remaining orders, fields and
 * special-field information are forwarded unchanged. The recordset is passed by reference through
 * both calls, so whatever gxpl_getindex leaves in it is what the caller gets back.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The index over the first data field of the given rows only (the rows of one value of an outer
   /// index), for the orders that remain.
   /// </summary>
   public class gxpl_getpartialindex : GXProcedure
   {
      public gxpl_getpartialindex( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_getpartialindex( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_FirstDataField,
                           IGxCollection aP1_RemainingOrders,
                           IGxCollection aP2_RowNumbersIn,
                           IGxCollection aP3_Fields,
                           ref Sdtgxpl_Recordset aP4_Recordset,
                           Sdtgxpl_SpecialFieldsInfo aP5_SpecialFieldsInfo,
                           out Sdtgxpl_Index aP6_Index )
      {
         this.AVFirstDataField = aP0_FirstDataField;
         this.AVRemainingOrders = aP1_RemainingOrders;
         this.AVRowNumbersIn = aP2_RowNumbersIn;
         this.AVFields = aP3_Fields;
         this.AVRecordset = aP4_Recordset;
         this.AVSpecialFieldsInfo = aP5_SpecialFieldsInfo;
         this.AVIndex = null;
         initialize();
         executePrivate();
         // Copied back after the run because gxpl_getindex receives it by reference and may
         // replace it.
         aP4_Recordset = this.AVRecordset;
         aP6_Index = this.AVIndex;
      }

      void executePrivate( )
      {
         // The leading true is the one argument this wrapper fixes; every other argument is the
         // caller's.
         new gxpl_getindex(context ).execute(  true,  AVFirstDataField,  AVRemainingOrders,  AVRowNumbersIn,  AVFields, ref  AVRecordset,  AVSpecialFieldsInfo, out  AVIndex) ;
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

      string AVFirstDataField ;
      IGxCollection AVRemainingOrders ;
      IGxCollection AVRowNumbersIn ;
      IGxCollection AVFields ;
      Sdtgxpl_Recordset AVRecordset ;
      Sdtgxpl_SpecialFieldsInfo AVSpecialFieldsInfo ;
      Sdtgxpl_Index AVIndex ;
   }

}
