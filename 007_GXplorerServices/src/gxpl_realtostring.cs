/*
 * Formats a decimal as text with no trailing zeros after the decimal point and no trailing point.
 * Zero returns "0" directly. Any other value is written with 15 decimals, then its trailing zeros
 * are stripped: zeros become spaces, the text is right-trimmed, and the remaining spaces turn back
 * into zeros.
 */
namespace GXplorer.Services {
   using System;
   using GeneXus.Utils;
   using GeneXus.Resources;
   using GeneXus.Procedure;
   using GeneXus.Application;
   using GeneXus.Data.NTier;
   public class gxpl_realtostring : GXProcedure
   {
      public gxpl_realtostring( )
      {
         context = (IGxContext)(new GxContext());
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX") ;
      }

      public gxpl_realtostring( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The caller receives the formatted text through the out parameter once the run ends.
      /// </summary>
      public void execute( decimal aP0_ValueIn ,
                           out string aP1_ValueOut )
      {
         this.AV8ValueIn = aP0_ValueIn;
         this.AV9ValueOut = "" ;
         initialize();
         executePrivate();
         aP1_ValueOut=this.AV9ValueOut;
      }

      public string executeUdp( decimal aP0_ValueIn )
      {
         this.AV8ValueIn = aP0_ValueIn;
         this.AV9ValueOut = "" ;
         initialize();
         executePrivate();
         aP1_ValueOut=this.AV9ValueOut;
         return AV9ValueOut ;
      }

      public void executeSubmit( decimal aP0_ValueIn ,
                                 out string aP1_ValueOut )
      {
         gxpl_realtostring objgxpl_realtostring;
         objgxpl_realtostring = new gxpl_realtostring();
         objgxpl_realtostring.AV8ValueIn = aP0_ValueIn;
         objgxpl_realtostring.AV9ValueOut = "" ;
         objgxpl_realtostring.context.SetSubmitInitialConfig(context);
         objgxpl_realtostring.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_realtostring);
         aP1_ValueOut=this.AV9ValueOut;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_realtostring)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         if ( AV8ValueIn == Convert.ToDecimal(0) )
         {
            AV9ValueOut = "0";
            this.cleanup();
            return  ;
         }
         // Str writes the value into a 30-character field with 15 decimals, and Trim removes the
         // leading padding.
         AV9ValueOut = StringUtil.Trim( StringUtil.Str( AV8ValueIn, 30, 15));
         // This only runs when a point is present, so zeros in a number without a decimal part are
         // never removed.
         if ( StringUtil.StringSearch( AV9ValueOut, ".", 1) > 0 )
         {
            // Zeros become spaces so that RTrim strips only the trailing ones, and interior spaces
            // are then turned back into zeros. For example, "10.500000000000000" becomes "1 .5"
            // after trimming and "10.5" after restoring.
            AV9ValueOut = StringUtil.StringReplace( AV9ValueOut, "0", " ");
            AV9ValueOut = StringUtil.RTrim( AV9ValueOut);
            AV9ValueOut = StringUtil.StringReplace( AV9ValueOut, " ", "0");
            // A whole number leaves a trailing point, for example "100." from 100, which is
            // dropped to give "100".
            if ( StringUtil.StrCmp(StringUtil.Substring( AV9ValueOut, StringUtil.Len( AV9ValueOut), 1), ".") == 0 )
            {
               AV9ValueOut = StringUtil.Substring( AV9ValueOut, 1, StringUtil.Len( AV9ValueOut)-1);
            }
         }
         this.cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private decimal AV8ValueIn ;
      private string AV9ValueOut ;
      private string aP1_ValueOut ;
   }

}
