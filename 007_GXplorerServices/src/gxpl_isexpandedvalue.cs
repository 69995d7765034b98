/*
 * Decides whether a pivot value is shown expanded, from the expand/collapse settings passed in. A
 * null value takes the NullExpanded flag directly. A non-null value is looked up first in the
 * Expanded list, then in the Collapsed list, and falls back to the DefaultAction text when it is
 * in neither. The procedure only reads its inputs and returns the answer as a boolean, either as
 * an out argument or as the executeUdp return value.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GXplorer.Services
{
   public class gxpl_isexpandedvalue : GXProcedure
   {
      public gxpl_isexpandedvalue( )
      {
         // A self-created context marks the procedure as main, so cleanup closes its connections;
         // the overload below reuses a caller's context and leaves them open.
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores(context);
         IsMain = true ;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_isexpandedvalue( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( Sdtgxpl_Value aP0_Value ,
                           Sdtgxpl_ExpandCollapseInfo aP1_ExpandCollapseInfo ,
                           out bool aP2_IsExpandedValue )
      {
         this.AV10Value = aP0_Value;
         this.AV8ExpandCollapseInfo = aP1_ExpandCollapseInfo;
         this.AV9IsExpandedValue = false ;
         initialize();
         executePrivate();
         aP2_IsExpandedValue=this.AV9IsExpandedValue;
      }

      public bool executeUdp( Sdtgxpl_Value aP0_Value ,
                              Sdtgxpl_ExpandCollapseInfo aP1_ExpandCollapseInfo )
      {
         this.AV10Value = aP0_Value;
         this.AV8ExpandCollapseInfo = aP1_ExpandCollapseInfo;
         this.AV9IsExpandedValue = false ;
         initialize();
         executePrivate();
         aP2_IsExpandedValue=this.AV9IsExpandedValue;
         return AV9IsExpandedValue ;
      }

      public void executeSubmit( Sdtgxpl_Value aP0_Value ,
                                 Sdtgxpl_ExpandCollapseInfo aP1_ExpandCollapseInfo ,
                                 out bool aP2_IsExpandedValue )
      {
         gxpl_isexpandedvalue objgxpl_isexpandedvalue;
         objgxpl_isexpandedvalue = new gxpl_isexpandedvalue();
         objgxpl_isexpandedvalue.AV10Value = aP0_Value;
         objgxpl_isexpandedvalue.AV8ExpandCollapseInfo = aP1_ExpandCollapseInfo;
         objgxpl_isexpandedvalue.AV9IsExpandedValue = false ;
         objgxpl_isexpandedvalue.context.SetSubmitInitialConfig(context);
         objgxpl_isexpandedvalue.initialize();
         // The work is queued to the thread pool with the caller's culture, and exceptions are
         // logged to the event log rather than thrown.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_isexpandedvalue);
         aP2_IsExpandedValue=this.AV9IsExpandedValue;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_isexpandedvalue)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Null values are settled only by the flag and never by the lists or the default action.
         if ( AV10Value.gxTpr_Isnull )
         {
            AV9IsExpandedValue = AV8ExpandCollapseInfo.gxTpr_Nullexpanded;
         }
         else
         {
            // The Expanded list is tested before the Collapsed list, so a value present in both
            // counts as expanded. Any positive position counts as found, in line with the 1-based
            // positions these collections use.
            if ( AV8ExpandCollapseInfo.gxTpr_Notnullvalues.gxTpr_Expanded.IndexOf(AV10Value.gxTpr_Value) > 0 )
            {
               AV9IsExpandedValue = true;
            }
            else if ( AV8ExpandCollapseInfo.gxTpr_Notnullvalues.gxTpr_Collapsed.IndexOf(AV10Value.gxTpr_Value) > 0 )
            {
               AV9IsExpandedValue = false;
            }
            else
            {
               // The text comparison is exact: only "Expand" gives true, and any other default,
               // including an empty one, gives false. For example, a value "2020" that is in
               // neither list, with DefaultAction "Collapse", returns false.
               AV9IsExpandedValue = StringUtil.StrCmp(AV8ExpandCollapseInfo.gxTpr_Notnullvalues.gxTpr_Defaultaction, "Expand") == 0;
            }
         }
         cleanup();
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

      private bool AV9IsExpandedValue ;
      private bool aP2_IsExpandedValue ;
      private Sdtgxpl_ExpandCollapseInfo AV8ExpandCollapseInfo ;
      private Sdtgxpl_Value AV10Value ;
   }

}
