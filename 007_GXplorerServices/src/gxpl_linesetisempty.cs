/*
 * Answers whether a line set's Lines collection has no items yet, as a procedure that runs either
 * on its own context or inside a caller's.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// True when the line set holds no lines yet.
   /// </summary>
   public class gxpl_linesetisempty : GXProcedure
   {
      /// <summary>
      /// Used on its own, it builds its own context and data stores; being main, it closes that
      /// context's connections in cleanup.
      /// </summary>
      public gxpl_linesetisempty( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      /// <summary>
      /// Used inside a caller, it shares the caller's context, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public gxpl_linesetisempty( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( Sdtgxpl_Lineset aP0_Lineset,
                           out bool aP1_IsEmpty )
      {
         this.AVLineset = aP0_Lineset;
         this.AVIsEmpty = false;
         initialize();
         executePrivate();
         aP1_IsEmpty = this.AVIsEmpty;
      }

      public bool executeUdp( Sdtgxpl_Lineset aP0_Lineset )
      {
         // The result is written straight into the field through the out argument and then
         // returned.
         execute(aP0_Lineset, out AVIsEmpty);
         return AVIsEmpty;
      }

      void executePrivate( )
      {
         // A set with zero lines gives true; a single line is enough to give false.
         AVIsEmpty = (AVLineset.gxTpr_Lines.Count==0);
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

      Sdtgxpl_Lineset AVLineset ;
      bool AVIsEmpty ;
   }

}
