/*
 * Tells whether a field can be grouped by date parts, which holds exactly when its type letter is
 * D or T. executeUdp lets callers use the test inside an expression by returning the out value
 * directly.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// True when the values of the field can be grouped by year, semester, quarter, month or day of
   /// week: the field is a date or a date-time.
   /// </summary>
   public class gxpl_hasgroupingoptions : GXProcedure
   {
      public gxpl_hasgroupingoptions( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_hasgroupingoptions( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( Sdtgxpl_Field aP0_Field,
                           out bool aP1_HasGroupingOptions )
      {
         this.AVField = aP0_Field;
         this.AVHasGroupingOptions = false;
         initialize();
         executePrivate();
         aP1_HasGroupingOptions = this.AVHasGroupingOptions;
      }

      /// <summary>
      /// Runs the full execute into the field and returns it, so the instance also holds the last
      /// result.
      /// </summary>
      public bool executeUdp( Sdtgxpl_Field aP0_Field )
      {
         execute(aP0_Field, out AVHasGroupingOptions);
         return AVHasGroupingOptions;
      }

      void executePrivate( )
      {
         // Any other type letter, such as C, I, R or B, gives false.
         AVHasGroupingOptions = (StringUtil.StrCmp(AVField.gxTpr_Gxtype, "D")==0) || (StringUtil.StrCmp(AVField.gxTpr_Gxtype, "T")==0);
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

      Sdtgxpl_Field AVField ;
      bool AVHasGroupingOptions ;
   }

}
