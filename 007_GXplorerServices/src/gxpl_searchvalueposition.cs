/*
 * Finds where a string belongs in an ordered, 1-based string collection and whether it is already
 * there, ordering values with gxpl_compare under the given GX type. The first and last elements
 * are checked first, so values at or beyond either end are settled with at most two comparisons.
 * Only values strictly between the ends go through a bisection loop. The position returned is
 * either the index of the matching element or the index where the value would be inserted to keep
 * the order. executeUdp returns the exists flag and hands the position back through an out
 * argument.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data;
namespace GXplorer.Services
{
   public class gxpl_searchvalueposition : GXProcedure
   {
      public gxpl_searchvalueposition( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores(context);
         IsMain = true ;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_searchvalueposition( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( IGxCollection aP0_Values ,
                           string aP1_Value ,
                           string aP2_GXType ,
                           out int aP3_Position ,
                           out bool aP4_AlreadyExists )
      {
         this.AV20Values = aP0_Values;
         this.AV17Value = aP1_Value;
         this.AV10GXType = aP2_GXType;
         this.AV18Position = 0 ;
         this.AV8AlreadyExists = false ;
         initialize();
         executePrivate();
         aP3_Position=this.AV18Position;
         aP4_AlreadyExists=this.AV8AlreadyExists;
      }

      public bool executeUdp( IGxCollection aP0_Values ,
                              string aP1_Value ,
                              string aP2_GXType ,
                              out int aP3_Position )
      {
         this.AV20Values = aP0_Values;
         this.AV17Value = aP1_Value;
         this.AV10GXType = aP2_GXType;
         this.AV18Position = 0 ;
         this.AV8AlreadyExists = false ;
         initialize();
         executePrivate();
         aP3_Position=this.AV18Position;
         aP4_AlreadyExists=this.AV8AlreadyExists;
         return AV8AlreadyExists ;
      }

      public void executeSubmit( IGxCollection aP0_Values ,
                                 string aP1_Value ,
                                 string aP2_GXType ,
                                 out int aP3_Position ,
                                 out bool aP4_AlreadyExists )
      {
         gxpl_searchvalueposition objgxpl_searchvalueposition;
         objgxpl_searchvalueposition = new gxpl_searchvalueposition();
         objgxpl_searchvalueposition.AV20Values = aP0_Values;
         objgxpl_searchvalueposition.AV17Value = aP1_Value;
         objgxpl_searchvalueposition.AV10GXType = aP2_GXType;
         objgxpl_searchvalueposition.AV18Position = 0 ;
         objgxpl_searchvalueposition.AV8AlreadyExists = false ;
         objgxpl_searchvalueposition.context.SetSubmitInitialConfig(context);
         objgxpl_searchvalueposition.initialize();
         // The search is queued on the thread pool with the caller's culture, and a failure is
         // written to the event log.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_searchvalueposition);
         aP3_Position=this.AV18Position;
         aP4_AlreadyExists=this.AV8AlreadyExists;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_searchvalueposition)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         if ( AV20Values.Count == 0 )
         {
            // An empty collection gives position 1, so an insert there makes the value the first
            // item.
            AV18Position = 1;
            AV8AlreadyExists = false;
         }
         else
         {
            // -1 means no position has been decided yet; the check after the loop relies on this
            // value.
            AV18Position = -1;
            AV8AlreadyExists = false;
            AV11High = AV20Values.Count;
            AV13Low = 1;
            GXt_int1 = AV14LowComparison;
            new gxpl_compare(context ).execute(  AV17Value,  AV20Values.GetString(AV13Low),  AV10GXType, out  GXt_int1) ;
            AV14LowComparison = GXt_int1;
            // A value at or below the first element goes to position 1 and counts as existing only
            // when it is equal.
            if ( AV14LowComparison <= 0 )
            {
               AV18Position = AV13Low;
               AV8AlreadyExists = AV14LowComparison == 0;
            }
            else
            {
               GXt_int1 = AV12HighComparison;
               new gxpl_compare(context ).execute(  AV17Value,  AV20Values.GetString(AV11High),  AV10GXType, out  GXt_int1) ;
               AV12HighComparison = GXt_int1;
               if ( AV12HighComparison >= 0 )
               {
                  // Equality returns the last index, and a greater value returns Count+1, which
                  // appends. For example, [a, c, e] searched for "f" gives 4 and false.
                  AV18Position = (int)((AV12HighComparison==0) ? AV11High : AV11High+1);
                  AV8AlreadyExists = AV12HighComparison == 0;
               }
               else
               {
                  // The value lies strictly between the elements at Low and High. The loop ends
                  // when the two indexes are adjacent, or when a match sets both to the middle
                  // index.
                  while ( AV11High - AV13Low >= 2 )
                  {
                     // The decimal division followed by the int cast truncates, e.g. High 5 and
                     // Low 2 give Middle 3.
                     AV15Middle = (int)((AV11High+AV13Low)/ (decimal)(2));
                     GXt_int1 = AV16MiddleComparison;
                     new gxpl_compare(context ).execute(  AV17Value,  AV20Values.GetString(AV15Middle),  AV10GXType, out  GXt_int1) ;
                     AV16MiddleComparison = GXt_int1;
                     // The branches cover comparison results of -1, 0 and 1, narrowing from the
                     // top, stopping on a match, or narrowing from the bottom.
                     if ( AV16MiddleComparison == -1 )
                     {
                        AV11High = AV15Middle;
                     }
                     else if ( AV16MiddleComparison == 0 )
                     {
                        AV18Position = AV15Middle;
                        AV13Low = AV15Middle;
                        AV11High = AV15Middle;
                        AV8AlreadyExists = true;
                     }
                     else if ( AV16MiddleComparison == 1 )
                     {
                        AV13Low = AV15Middle;
                     }
                  }
                  if ( AV18Position == -1 )
                  {
                     // The adjacent bounds are checked again with plain string comparison, not
                     // with gxpl_compare.
                     if ( StringUtil.StrCmp(AV17Value, AV20Values.GetString(AV13Low)) == 0 )
                     {
                        AV18Position = AV13Low;
                        AV8AlreadyExists = true;
                     }
                     else if ( StringUtil.StrCmp(AV17Value, AV20Values.GetString(AV11High)) == 0 )
                     {
                        AV18Position = AV11High;
                        AV8AlreadyExists = true;
                     }
                     else
                     {
                        // When neither bound matches, High is the insertion point between them.
                        // Tracing [a, c, e] with "d": "d" is above a and below e; Middle 2 ("c")
                        // compares 1, so Low becomes 2. Low and High are now adjacent and neither
                        // equals "d", so the position is 3 and the exists flag is false.
                        AV18Position = AV11High;
                        AV8AlreadyExists = false;
                     }
                  }
               }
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

      private int AV18Position ;
      private int AV11High ;
      private int AV13Low ;
      private int AV14LowComparison ;
      private int AV12HighComparison ;
      private int AV15Middle ;
      private int AV16MiddleComparison ;
      private int GXt_int1 ;
      private string AV17Value ;
      private string AV10GXType ;
      private bool AV8AlreadyExists ;
      private int aP3_Position ;
      private bool aP4_AlreadyExists ;
      [ObjectCollection(ItemType=typeof( string ))]
      private IGxCollection AV20Values ;
   }

}
