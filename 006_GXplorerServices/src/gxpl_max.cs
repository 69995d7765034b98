/*
 * Returns the greater of two decimals through an out parameter. The comparison is done in
 * executePrivate, and cleanup closes the connections only when the procedure runs as main.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The greater of two numbers.
   /// </summary>
   public class gxpl_max : GXProcedure
   {
      public gxpl_max( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_max( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( decimal aP0_A,
                           decimal aP1_B,
                           out decimal aP2_Max )
      {
         this.AVA = aP0_A;
         this.AVB = aP1_B;
         this.AVMax = 0;
         initialize();
         executePrivate();
         aP2_Max = this.AVMax;
      }

      void executePrivate( )
      {
         // When A equals B the comparison is false and B is returned; since both are equal, the
         // result is the same value either way.
         AVMax = ((AVA>AVB) ? AVA : AVB);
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

      decimal AVA ;
      decimal AVB ;
      decimal AVMax ;
   }

}
