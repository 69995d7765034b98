/*
 * Loads operations from the statistics service for a date range, fills the Grid2 revision log with
 * the items that pass its filters, and drives two embedded components that show one chosen
 * operation. E15422 first settles the range: with no dates set it takes them from the committed
 * operations, and otherwise it builds an after/before query text from their UTC forms and requests
 * page AV6auxgridcounter. It then walks the returned collection once, copying the item at position
 * AV61toshow into the First* fields and sending qualifying items to the grid under its paging
 * counters. After that it sets the visibility of the related controls and components, and on its
 * first pass asks the command dispatcher to select a grid row. Each screen variable it changes is
 * sent to the client with ajax_rsp_assign_attri or ajax_rsp_assign_prop right after it is set, so
 * the browser and server values match.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public partial class revisionlog : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Most of the work happens only when the context reports a selected knowledge base;
      /// otherwise the method just refreshes the context and moves focus. AV36isselected,
      /// AV6auxgridcounter, the GRID2_* counters and the date variables are fields, so each call
      /// depends on what earlier calls left in them.
      /// </summary>
      private void E15422( )
      {
         // GxContext is refreshed through getcontext, which returns the object through an out
         // parameter routed via GXt_SdtGxContext1. Later steps read the model name and Kbselected
         // from it.
         GXt_SdtGxContext1 = GxContext ;
         new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1 ;
         // Focus goes to the filter field on every call, before the knowledge base check.
         GX_FocusControl = edtavFilter_Internalname;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
         context.DoAjaxSetFocus(GX_FocusControl);
         // Without a selected knowledge base nothing below runs, so this method leaves the grid
         // and components as they were.
         if ( GxContext.gxTpr_Kbselected )
         {
             // FirstOp is cleared first. If no item reaches position AV61toshow, an empty FirstOp
             // then drives the Update tests further down instead of a leftover value.
             AV26FirstOp = "";
             context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FirstOp", AV26FirstOp);
             // String form of Guid.Empty. Commits whose name equals it are kept out of the commit
             // branch of the grid loop.
             AV17EmptyGuid = Guid.Empty.ToString();
             // AV6auxgridcounter is the page number passed to getoperations. Zero means it has not
             // been set, so it is raised to page 1.
             if ( AV6auxgridcounter == 0 )
             {
                AV6auxgridcounter = 1;
                context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV6auxgridcounter", StringUtil.LTrim( StringUtil.Str( (decimal)(AV6auxgridcounter), 4, 0)));
             }
             // When neither bound is set, the range comes from the commit list itself. When only
             // one bound is set, the else branch runs and the unset side keeps whatever
             // AV14datefrom2 or AV16dateto2 already held.
             if ( ( DateTime.MinValue == AV13datefrom ) && ( DateTime.MinValue == AV15dateto ) )
             {
                AV14datefrom2 = DateTime.MinValue;
                context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14datefrom2", context.localUtil.TToC( AV14datefrom2, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
                AV16dateto2 = DateTime.MinValue;
                context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16dateto2", context.localUtil.TToC( AV16dateto2, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
                // The query text is the localized operation:Commit message. Only page 1 is
                // requested here, whatever AV6auxgridcounter holds.
                AV19filter2 = context.GetMessage( "operation:Commit", "");
                context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV19filter2", AV19filter2);
                AV9coloperationbyuser = AV59StatisticsService.getoperations(GxContext.gxTpr_Model, AV19filter2, 1);
                // The count, cast to short, is also the 1-based index of the last item.
                AV7auxiliarcounter = (short)(AV9coloperationbyuser.Count);
                context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV7auxiliarcounter", StringUtil.LTrim( StringUtil.Str( (decimal)(AV7auxiliarcounter), 4, 0)));
                if ( AV7auxiliarcounter > 0 )
                {
                   // The range runs from the last item's date to the first item's date, each
                   // converted from UTC to local time. An item date equal to DateTime.MinValue
                   // leaves that bound at MinValue.
                   if ( ! ( DateTime.MinValue == ((SdtOperationByUser)AV9coloperationbyuser.Item(AV7auxiliarcounter)).gxTpr_Date ) )
                   {
                      AV13datefrom = DateTimeUtil.FromTimeZone( ((SdtOperationByUser)AV9coloperationbyuser.Item(AV7auxiliarcounter)).gxTpr_Date, "Etc/UTC", context);
                      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV13datefrom", context.localUtil.TToC( AV13datefrom, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
                   }
                   if ( ! ( DateTime.MinValue == ((SdtOperationByUser)AV9coloperationbyuser.Item(1)).gxTpr_Date ) )
                   {
                      AV15dateto = DateTimeUtil.FromTimeZone( ((SdtOperationByUser)AV9coloperationbyuser.Item(1)).gxTpr_Date, "Etc/UTC", context);
                      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV15dateto", context.localUtil.TToC( AV15dateto, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
                   }
                }
                else
                {
                   // When there are no commits, both bounds become the same value: today at
                   // midnight.
                   AV13datefrom = DateTimeUtil.ResetTime( DateTimeUtil.Today( context));
                   context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV13datefrom", context.localUtil.TToC( AV13datefrom, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
                   AV15dateto = DateTimeUtil.ResetTime( DateTimeUtil.Today( context));
                   context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV15dateto", context.localUtil.TToC( AV15dateto, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
                }
                // The second pair copies the local bounds here; in this branch they are never
                // converted to UTC.
                AV14datefrom2 = AV13datefrom;
                context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14datefrom2", context.localUtil.TToC( AV14datefrom2, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
                AV16dateto2 = AV15dateto;
                context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16dateto2", context.localUtil.TToC( AV16dateto2, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
             }
             else
             {
                // Only bounds that are set are converted to UTC into the second pair, and that
                // pair is used only to build the query text. A MinValue bound leaves its partner
                // with its earlier value.
                if ( ! ( DateTime.MinValue == AV13datefrom ) )
                {
                   AV14datefrom2 = DateTimeUtil.toUniversalTime( AV13datefrom, context);
                   context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14datefrom2", context.localUtil.TToC( AV14datefrom2, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
                }
                if ( ! ( DateTime.MinValue == AV15dateto ) )
                {
                   AV16dateto2 = DateTimeUtil.toUniversalTime( AV15dateto, context);
                   context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16dateto2", context.localUtil.TToC( AV16dateto2, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
                }
                // Builds the query as after:, year/month/day, T, hour:minute, then before: and the
                // same parts of the upper bound, followed by a space and the previous AV19filter2
                // text. Numbers are trimmed without padding and seconds are dropped, so month 3,
                // hour 9 and minute 5 appear as 3/…T9:5. The after:, T and before: pieces go
                // through GetMessage, so a translation changes the query text.
                AV19filter2 = context.GetMessage( "after:", "") + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( AV14datefrom2)), 10, 0)) + "/" + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( AV14datefrom2)), 10, 0)) + "/" + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( AV14datefrom2)), 10, 0)) + context.GetMessage( "T", "") + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( AV14datefrom2)), 10, 0)) + ":" + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( AV14datefrom2)), 10, 0)) + " " + context.GetMessage( "before:", "") + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( AV16dateto2)), 10, 0)) + "/" + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( AV16dateto2)), 10, 0)) + "/" + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( AV16dateto2)), 10, 0)) + context.GetMessage( "T", "") + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( AV16dateto2)), 10, 0)) + ":" + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( AV16dateto2)), 10, 0)) + " " + AV19filter2;
                context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV19filter2", AV19filter2);
                // Requests page AV6auxgridcounter of the operations matching that text.
                AV9coloperationbyuser = AV59StatisticsService.getoperations(GxContext.gxTpr_Model, AV19filter2, (int)(AV6auxgridcounter));
                // If the requested page is empty and is not page 1, the page number steps back
                // once and the query is repeated. For example, an empty page 4 retries page 3, but
                // an empty page 3 is not retried again.
                if ( ( AV9coloperationbyuser.Count == 0 ) && ( AV6auxgridcounter > 1 ) )
                {
                   AV6auxgridcounter = (short)(AV6auxgridcounter-1);
                   context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV6auxgridcounter", StringUtil.LTrim( StringUtil.Str( (decimal)(AV6auxgridcounter), 4, 0)));
                   AV9coloperationbyuser = AV59StatisticsService.getoperations(GxContext.gxTpr_Model, AV19filter2, (int)(AV6auxgridcounter));
                }
                // After the query, the second pair is reset to the local bounds, so the UTC values
                // do not stay in these fields once this block ends.
                AV14datefrom2 = AV13datefrom;
                context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14datefrom2", context.localUtil.TToC( AV14datefrom2, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
                AV16dateto2 = AV15dateto;
                context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16dateto2", context.localUtil.TToC( AV16dateto2, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
             }
             // AV61toshow is the 1-based position of the item whose details fill the First*
             // fields; zero is treated as the first item.
             if ( AV61toshow == 0 )
             {
                AV61toshow = 1;
                context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV61toshow", StringUtil.LTrim( StringUtil.Str( (decimal)(AV61toshow), 4, 0)));
             }
             // AV12counter holds the loop's 1-based position so it can be compared with
             // AV61toshow.
             AV12counter = 1;
             context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV12counter", StringUtil.LTrim( StringUtil.Str( (decimal)(AV12counter), 4, 0)));
             // AV72GXV1 walks the collection from 1 to Count, and items are read by that 1-based
             // index.
             AV72GXV1 = 1;
             while ( AV72GXV1 <= AV9coloperationbyuser.Count )
             {
                AV43OperationByUser = ((SdtOperationByUser)AV9coloperationbyuser.Item(AV72GXV1));
                // When an item has no date, AV50RevisionDate keeps the value from the previous
                // item or an earlier call.
                if ( ! ( DateTime.MinValue == AV43OperationByUser.gxTpr_Date ) )
                {
                   AV50RevisionDate = DateTimeUtil.FromTimeZone( AV43OperationByUser.gxTpr_Date, "Etc/UTC", context);
                }
                AV58seconds = (short)(DateTimeUtil.Second( AV50RevisionDate));
                AV63User = AV43OperationByUser.gxTpr_Username;
                AV10Comment = AV43OperationByUser.gxTpr_Data;
                AV54RevisionName = AV43OperationByUser.gxTpr_Commitname;
                // Only the item at position AV61toshow fills the First* fields. If the collection
                // is shorter, those fields keep their earlier values, except FirstOp, which was
                // cleared above.
                if ( AV61toshow == AV12counter )
                {
                   AV25FirstName = AV43OperationByUser.gxTpr_Commitname;
                   context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FirstName", AV25FirstName);
                   if ( ! ( DateTime.MinValue == AV43OperationByUser.gxTpr_Date ) )
                   {
                      AV23FirstDate = DateTimeUtil.FromTimeZone( AV43OperationByUser.gxTpr_Date, "Etc/UTC", context);
                      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV23FirstDate", context.localUtil.TToC( AV23FirstDate, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
                   }
                   // FirstSec is read from FirstDate after the update. When the chosen item has no
                   // date, it comes from the FirstDate left by an earlier call.
                   AV27FirstSec = (short)(DateTimeUtil.Second( AV23FirstDate));
                   context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV27FirstSec", StringUtil.LTrim( StringUtil.Str( (decimal)(AV27FirstSec), 2, 0)));
                   AV28FirstUser = AV43OperationByUser.gxTpr_Username;
                   context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV28FirstUser", AV28FirstUser);
                   // A commit shows the localized Commit label; any other operation shows its
                   // trimmed data text.
                   if ( AV43OperationByUser.gxTpr_Iscommit )
                   {
                      AV26FirstOp = context.GetMessage( "Commit", "");
                      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FirstOp", AV26FirstOp);
                   }
                   else
                   {
                      AV26FirstOp = StringUtil.Trim( AV43OperationByUser.gxTpr_Data);
                      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FirstOp", AV26FirstOp);
                   }
                   AV22FirstComment = AV43OperationByUser.gxTpr_Data;
                   context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV22FirstComment", AV22FirstComment);
                   // The comment may start with a <build> tag, located by the first < and the
                   // first >. Unlike the grid branch below, this one does not require the tag to
                   // start at position 1.
                   AV35initpos = (short)(StringUtil.StringSearch( AV22FirstComment, "<", 1));
                   AV21finpos = (short)(StringUtil.StringSearch( AV22FirstComment, ">", 1));
                   // Substring takes a 1-based start and a length. For "<42> rest", < is at 1 and
                   // > at 4, so the text read as a number starts at position 2 with length 3.
                   AV8build = (int)(NumberUtil.Val( StringUtil.Trim( StringUtil.Substring( AV22FirstComment, AV35initpos+1, AV21finpos-1)), "."));
                   // A positive build means a tag was found, and the tag plus the one character
                   // after > are cut off. For "<42> rest", > is at 4, so the text from position 6
                   // remains: "rest".
                   if ( AV8build > 0 )
                   {
                      AV22FirstComment = StringUtil.Substring( AV22FirstComment, AV21finpos+2, StringUtil.Len( AV22FirstComment));
                      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV22FirstComment", AV22FirstComment);
                   }
                   // FirstId comes from the stored revision with this commit name; it is left
                   // unchanged when no revision has that name.
                   if ( AV46revaux.existsrevisionbyname(GxContext.gxTpr_Model,  AV54RevisionName) )
                   {
                      AV48revision = AV46revaux.getrevisionbyname(GxContext.gxTpr_Model, AV54RevisionName);
                      AV24FirstId = AV48revision.gxTpr_Id;
                      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV24FirstId", StringUtil.LTrim( StringUtil.Str( (decimal)(AV24FirstId), 8, 0)));
                   }
                }
                // The counter advances for every item, whether or not it becomes a grid row, so
                // AV61toshow counts positions in the collection, not grid rows.
                AV12counter = (short)(AV12counter+1);
                context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV12counter", StringUtil.LTrim( StringUtil.Str( (decimal)(AV12counter), 4, 0)));
                // Each item gets its operation label the same way as the chosen item above.
                if ( AV43OperationByUser.gxTpr_Iscommit )
                {
                   AV42Operation = context.GetMessage( "Commit", "");
                }
                else
                {
                   AV42Operation = StringUtil.Trim( AV43OperationByUser.gxTpr_Data);
                }
                // Only three kinds of item reach the grid: commits whose name differs from the
                // empty-GUID text, lock operations, and items whose comment begins with the
                // localized Checkout label. All other items are skipped here but were still
                // counted above.
                if ( AV43OperationByUser.gxTpr_Iscommit && ( StringUtil.StrCmp(AV54RevisionName, AV17EmptyGuid) != 0 ) )
                {
                   AV35initpos = (short)(StringUtil.StringSearch( AV43OperationByUser.gxTpr_Data, "<", 1));
                   AV21finpos = (short)(StringUtil.StringSearch( AV43OperationByUser.gxTpr_Data, ">", 1));
                   // Here a build tag counts only when < is the first character and > comes after
                   // it.
                   if ( ( AV35initpos == 1 ) && ( AV21finpos > 1 ) )
                   {
                      AV8build = (int)(NumberUtil.Val( StringUtil.Trim( StringUtil.Substring( AV43OperationByUser.gxTpr_Data, AV35initpos+1, AV21finpos-1)), "."));
                      // A positive tag number strips the tag from the comment. A zero falls back
                      // to the id of the revision named by the commit, and AV8build stays zero
                      // when no such revision exists.
                      if ( AV8build > 0 )
                      {
                         AV10Comment = StringUtil.Substring( AV43OperationByUser.gxTpr_Data, AV21finpos+2, StringUtil.Len( AV43OperationByUser.gxTpr_Data));
                      }
                      else
                      {
                         if ( AV46revaux.existsrevisionbyname(GxContext.gxTpr_Model,  AV54RevisionName) )
                         {
                            AV48revision = AV46revaux.getrevisionbyname(GxContext.gxTpr_Model, AV54RevisionName);
                            AV8build = AV48revision.gxTpr_Id;
                         }
                      }
                      // wbStart is set to 64 unless it holds -1. The same step comes before every
                      // row emission in this loop.
                      if ( wbStart != -1 )
                      {
                         wbStart = 64;
                      }
                      // A row is sent when the grid is in last-page mode or the record index falls
                      // inside the current page window. With 10 rows per page and the page
                      // starting at record 20, records 20 to 29 are sent.
                      if ( ( subGrid2_Islastpage == 1 ) || ( ( GRID2_nCurrentRecord >= GRID2_nFirstRecordOnPage ) && ( GRID2_nCurrentRecord < GRID2_nFirstRecordOnPage + subGrid2_Recordsperpage( ) ) ) )
                      {
                         // The row and its security row are sent as a pair, after this item's
                         // variables have been set above.
                         sendrow_642( ) ;
                         sendsecurityrow_642( ) ;
                         GRID2_nEOF = 1;
                         // In last-page mode, a record index that is a multiple of the page size
                         // becomes the new page start; with 10 per page, record 30 becomes the
                         // first record on the page.
                         if ( ( subGrid2_Islastpage == 1 ) && ( ((int)((GRID2_nCurrentRecord) % (subGrid2_Recordsperpage( )))) == 0 ) )
                         {
                            GRID2_nFirstRecordOnPage = GRID2_nCurrentRecord;
                         }
                      }
                      // Reaching the record just past the page window clears GRID2_nEOF, which
                      // marks that there are more records than fit on the page.
                      if ( GRID2_nCurrentRecord >= GRID2_nFirstRecordOnPage + subGrid2_Recordsperpage( ) )
                      {
                         GRID2_nEOF = 0;
                      }
                      // The record index advances for every qualifying item, sent or not, so it
                      // counts qualifying items rather than rendered rows.
                      GRID2_nCurrentRecord = (long)(GRID2_nCurrentRecord+1);
                   }
                   else
                   {
                      // Without a leading tag, the build is the stored revision id. If no revision
                      // has this name, AV8build keeps the value from an earlier item.
                      if ( AV46revaux.existsrevisionbyname(GxContext.gxTpr_Model,  AV54RevisionName) )
                      {
                         AV48revision = AV46revaux.getrevisionbyname(GxContext.gxTpr_Model, AV54RevisionName);
                         AV8build = AV48revision.gxTpr_Id;
                      }
                      if ( wbStart != -1 )
                      {
                         wbStart = 64;
                      }
                      if ( ( subGrid2_Islastpage == 1 ) || ( ( GRID2_nCurrentRecord >= GRID2_nFirstRecordOnPage ) && ( GRID2_nCurrentRecord < GRID2_nFirstRecordOnPage + subGrid2_Recordsperpage( ) ) ) )
                      {
                         sendrow_642( ) ;
                         sendsecurityrow_642( ) ;
                         GRID2_nEOF = 1;
                         if ( ( subGrid2_Islastpage == 1 ) && ( ((int)((GRID2_nCurrentRecord) % (subGrid2_Recordsperpage( )))) == 0 ) )
                         {
                            GRID2_nFirstRecordOnPage = GRID2_nCurrentRecord;
                         }
                      }
                      if ( GRID2_nCurrentRecord >= GRID2_nFirstRecordOnPage + subGrid2_Recordsperpage( ) )
                      {
                         GRID2_nEOF = 0;
                      }
                      GRID2_nCurrentRecord = (long)(GRID2_nCurrentRecord+1);
                   }
                }
                else if ( AV43OperationByUser.gxTpr_Islockoperation )
                {
                   // A lock operation takes its build from the named revision and goes through the
                   // same paging steps as a commit.
                   if ( AV46revaux.existsrevisionbyname(GxContext.gxTpr_Model,  AV54RevisionName) )
                   {
                      AV48revision = AV46revaux.getrevisionbyname(GxContext.gxTpr_Model, AV54RevisionName);
                      AV8build = AV48revision.gxTpr_Id;
                   }
                   if ( wbStart != -1 )
                   {
                      wbStart = 64;
                   }
                   if ( ( subGrid2_Islastpage == 1 ) || ( ( GRID2_nCurrentRecord >= GRID2_nFirstRecordOnPage ) && ( GRID2_nCurrentRecord < GRID2_nFirstRecordOnPage + subGrid2_Recordsperpage( ) ) ) )
                   {
                      sendrow_642( ) ;
                      sendsecurityrow_642( ) ;
                      GRID2_nEOF = 1;
                      if ( ( subGrid2_Islastpage == 1 ) && ( ((int)((GRID2_nCurrentRecord) % (subGrid2_Recordsperpage( )))) == 0 ) )
                      {
                         GRID2_nFirstRecordOnPage = GRID2_nCurrentRecord;
                      }
                   }
                   if ( GRID2_nCurrentRecord >= GRID2_nFirstRecordOnPage + subGrid2_Recordsperpage( ) )
                   {
                      GRID2_nEOF = 0;
                   }
                   GRID2_nCurrentRecord = (long)(GRID2_nCurrentRecord+1);
                }
                else if ( ( StringUtil.StrCmp(StringUtil.Substring( AV10Comment, 1, 6), context.GetMessage( "Update", "")) != 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( AV10Comment, 1, 8), context.GetMessage( "Checkout", "")) == 0 ) )
                {
                   if ( wbStart != -1 )
                   {
                      wbStart = 64;
                   }
                   if ( ( subGrid2_Islastpage == 1 ) || ( ( GRID2_nCurrentRecord >= GRID2_nFirstRecordOnPage ) && ( GRID2_nCurrentRecord < GRID2_nFirstRecordOnPage + subGrid2_Recordsperpage( ) ) ) )
                   {
                      sendrow_642( ) ;
                      sendsecurityrow_642( ) ;
                      GRID2_nEOF = 1;
                      if ( ( subGrid2_Islastpage == 1 ) && ( ((int)((GRID2_nCurrentRecord) % (subGrid2_Recordsperpage( )))) == 0 ) )
                      {
                         GRID2_nFirstRecordOnPage = GRID2_nCurrentRecord;
                      }
                   }
                   if ( GRID2_nCurrentRecord >= GRID2_nFirstRecordOnPage + subGrid2_Recordsperpage( ) )
                   {
                      GRID2_nEOF = 0;
                   }
                   GRID2_nCurrentRecord = (long)(GRID2_nCurrentRecord+1);
                }
                AV72GXV1 = (int)(AV72GXV1+1);
             }
             // An empty result shows only the textblock message and hides both components, the
             // table and the Prev/Next buttons.
             if ( AV9coloperationbyuser.Count == 0 )
             {
                lblTextblock5_Visible = 1;
                context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTextblock5_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblock5_Visible), 5, 0)));
                WebComp_Revlogobj_Visible = 0;
                context.httpAjaxContext.ajax_rsp_assign_prop("", false, "gxHTMLWrpW0113", "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(WebComp_Revlogobj_Visible), 5, 0)));
                WebComp_Revdet_Visible = 0;
                context.httpAjaxContext.ajax_rsp_assign_prop("", false, "gxHTMLWrpW0108", "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(WebComp_Revdet_Visible), 5, 0)));
                tblTable10_Visible = 0;
                context.httpAjaxContext.ajax_rsp_assign_prop("", false, tblTable10_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTable10_Visible), 5, 0)));
                bttPrev_img_Visible = 0;
                context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttPrev_img_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttPrev_img_Visible), 5, 0)));
                bttNext_img_Visible = 0;
                context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttNext_img_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttNext_img_Visible), 5, 0)));
             }
             else
             {
                // On the first pass, unless the chosen item is an Update, both components are
                // loaded with the chosen item and shown along with the table and navigation
                // buttons. Once AV36isselected is true, this block is skipped and the components
                // keep their earlier content.
                if ( ! AV36isselected && ( StringUtil.StrCmp(AV26FirstOp, context.GetMessage( "Update", "")) != 0 ) )
                {
                   WebComp_Revlogobj_Visible = 1;
                   context.httpAjaxContext.ajax_rsp_assign_prop("", false, "gxHTMLWrpW0113", "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(WebComp_Revlogobj_Visible), 5, 0)));
                   // FirstDate is moved forward by FirstSec seconds before it is shown and passed
                   // on; for example, 10:15:30 becomes 10:16:00.
                   AV23FirstDate = DateTimeUtil.TAdd( AV23FirstDate, (int)(AV27FirstSec));
                   context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV23FirstDate", context.localUtil.TToC( AV23FirstDate, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
                   // The component is created only when the slot does not already hold
                   // RevisionLogObjects (compared case-insensitively), so repeated calls reuse the
                   // same instance.
                   if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Revlogobj_Component), StringUtil.Lower( "RevisionLogObjects")) != 0 )
                   {
                      WebComp_Revlogobj = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", "revisionlogobjects", new Object[] {context} );
                      WebComp_Revlogobj.ComponentInit();
                      WebComp_Revlogobj.Name = "RevisionLogObjects";
                      WebComp_Revlogobj_Component = "RevisionLogObjects";
                   }
                   // When OldRevlogobj differs from the current component name, the instance is
                   // flagged as just created.
                   if ( StringUtil.StrCmp(StringUtil.Lower( OldRevlogobj), StringUtil.Lower( WebComp_Revlogobj_Component)) != 0 )
                   {
                      WebComp_Revlogobj.setjustcreated();
                   }
                   if ( StringUtil.Len( WebComp_Revlogobj_Component) != 0 )
                   {
                      // Prepare passes prefix W0113, the model, the chosen commit name, the
                      // adjusted date, a true flag, an empty string, the localized All label and
                      // FirstOp. Bind links the seventh argument to the vFIRSTOP variable.
                      WebComp_Revlogobj.componentprepare(new Object[] {(string)"W0113",(string)"",(String)GxContext.gxTpr_Model,(String)AV25FirstName,(DateTime)AV23FirstDate,(bool)true,(string)"",(String)context.GetMessage( "All", ""),(String)AV26FirstOp});
                      WebComp_Revlogobj.componentbind(new Object[] {(string)"",(string)"",(string)"",(string)"",(string)"",(string)"",(string)"vFIRSTOP"});
                   }
                   // Header for the detail component: #, the id formatted in a field 8 characters
                   // wide, the formatted FirstDate, and the user, separated by dashes.
                   AV60String = "#" + StringUtil.Str( (decimal)(AV24FirstId), 8, 0) + " - " + context.localUtil.TToC( AV23FirstDate, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " ") + "  -  " + AV28FirstUser;
                   // RevisionDetail follows the same order as the log component (create once, flag
                   // if the name changed, then prepare and bind) in slot W0108. It receives the
                   // header and the comment with any build tag already removed.
                   if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Revdet_Component), StringUtil.Lower( "RevisionDetail")) != 0 )
                   {
                      WebComp_Revdet = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", "revisiondetail", new Object[] {context} );
                      WebComp_Revdet.ComponentInit();
                      WebComp_Revdet.Name = "RevisionDetail";
                      WebComp_Revdet_Component = "RevisionDetail";
                   }
                   if ( StringUtil.StrCmp(StringUtil.Lower( OldRevdet), StringUtil.Lower( WebComp_Revdet_Component)) != 0 )
                   {
                      WebComp_Revdet.setjustcreated();
                   }
                   if ( StringUtil.Len( WebComp_Revdet_Component) != 0 )
                   {
                      WebComp_Revdet.componentprepare(new Object[] {(string)"W0108",(string)"",(String)AV60String,(String)AV22FirstComment});
                      WebComp_Revdet.componentbind(new Object[] {(string)"",(string)""});
                   }
                   WebComp_Revdet_Visible = 1;
                   context.httpAjaxContext.ajax_rsp_assign_prop("", false, "gxHTMLWrpW0108", "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(WebComp_Revdet_Visible), 5, 0)));
                   tblTable10_Visible = 1;
                   context.httpAjaxContext.ajax_rsp_assign_prop("", false, tblTable10_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTable10_Visible), 5, 0)));
                   bttPrev_img_Visible = 1;
                   context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttPrev_img_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttPrev_img_Visible), 5, 0)));
                   bttNext_img_Visible = 1;
                   context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttNext_img_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttNext_img_Visible), 5, 0)));
                }
                else if ( StringUtil.StrCmp(AV26FirstOp, context.GetMessage( "Update", "")) == 0 )
                {
                   // When the chosen item is an Update, only the log component is hidden; the
                   // detail component and the buttons keep their state.
                   WebComp_Revlogobj_Visible = 0;
                   context.httpAjaxContext.ajax_rsp_assign_prop("", false, "gxHTMLWrpW0113", "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(WebComp_Revlogobj_Visible), 5, 0)));
                }
                // The no-results message is hidden whenever items were found.
                lblTextblock5_Visible = 0;
                context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTextblock5_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblock5_Visible), 5, 0)));
             }
             // Row selection runs only while AV36isselected is false. Setting it here blocks both
             // this step and the component loading above on later calls for as long as it stays
             // true.
             if ( ! AV36isselected )
             {
                AV36isselected = true;
                context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV36isselected", AV36isselected);
                // An AV66inicial of zero selects grid row 0. Otherwise the code searches for the
                // item whose build equals AV66inicial.
                if ( AV66inicial == 0 )
                {
                   this.executeUsercontrolMethod("", false, "COMMANDDISPATCHER1Container", "SelectGridRow", "", new Object[] {(String)context.GetMessage( "Grid2", ""),(short)0});
                }
                else
                {
                   // The search starts at item 1 and works out each item's build as the grid loop
                   // does: from a leading <n> tag, or from the id of the revision named by the
                   // commit when the tag is missing or reads as zero.
                   AV67counterbuild = 1;
                   AV43OperationByUser = ((SdtOperationByUser)AV9coloperationbyuser.Item(AV67counterbuild));
                   AV35initpos = (short)(StringUtil.StringSearch( AV43OperationByUser.gxTpr_Data, "<", 1));
                   AV21finpos = (short)(StringUtil.StringSearch( AV43OperationByUser.gxTpr_Data, ">", 1));
                   if ( ( AV35initpos == 1 ) && ( AV21finpos > 1 ) )
                   {
                      AV8build = (int)(NumberUtil.Val( StringUtil.Trim( StringUtil.Substring( AV43OperationByUser.gxTpr_Data, AV35initpos+1, AV21finpos-1)), "."));
                      if ( AV8build == 0 )
                      {
                         if ( AV46revaux.existsrevisionbyname(GxContext.gxTpr_Model,  AV43OperationByUser.gxTpr_Commitname) )
                         {
                            AV48revision = AV46revaux.getrevisionbyname(GxContext.gxTpr_Model, AV43OperationByUser.gxTpr_Commitname);
                            AV8build = AV48revision.gxTpr_Id;
                         }
                      }
                   }
                   else
                   {
                      if ( AV46revaux.existsrevisionbyname(GxContext.gxTpr_Model,  AV43OperationByUser.gxTpr_Commitname) )
                      {
                         AV48revision = AV46revaux.getrevisionbyname(GxContext.gxTpr_Model, AV43OperationByUser.gxTpr_Commitname);
                         AV8build = AV48revision.gxTpr_Id;
                      }
                   }
                   // Moves one item at a time until the build equals AV66inicial. The loop stops
                   // only on a match, so an item with that build must exist in the collection.
                   while ( AV66inicial != AV8build )
                   {
                      AV67counterbuild = (short)(AV67counterbuild+1);
                      AV43OperationByUser = ((SdtOperationByUser)AV9coloperationbyuser.Item(AV67counterbuild));
                      AV35initpos = (short)(StringUtil.StringSearch( AV43OperationByUser.gxTpr_Data, "<", 1));
                      AV21finpos = (short)(StringUtil.StringSearch( AV43OperationByUser.gxTpr_Data, ">", 1));
                      if ( ( AV35initpos == 1 ) && ( AV21finpos > 1 ) )
                      {
                         AV8build = (int)(NumberUtil.Val( StringUtil.Trim( StringUtil.Substring( AV43OperationByUser.gxTpr_Data, AV35initpos+1, AV21finpos-1)), "."));
                         if ( AV8build == 0 )
                         {
                            if ( AV46revaux.existsrevisionbyname(GxContext.gxTpr_Model,  AV43OperationByUser.gxTpr_Commitname) )
                            {
                               AV48revision = AV46revaux.getrevisionbyname(GxContext.gxTpr_Model, AV43OperationByUser.gxTpr_Commitname);
                               AV8build = AV48revision.gxTpr_Id;
                            }
                         }
                      }
                      else
                      {
                         if ( AV46revaux.existsrevisionbyname(GxContext.gxTpr_Model,  AV43OperationByUser.gxTpr_Commitname) )
                         {
                            AV48revision = AV46revaux.getrevisionbyname(GxContext.gxTpr_Model, AV43OperationByUser.gxTpr_Commitname);
                            AV8build = AV48revision.gxTpr_Id;
                         }
                      }
                   }
                   // The 1-based item position becomes the row index, matching the 0 used for the
                   // first row above; a match at item 3 selects row 2. The index counts collection
                   // items, including those that were not emitted as grid rows.
                   AV67counterbuild = (short)(AV67counterbuild-1);
                   this.executeUsercontrolMethod("", false, "COMMANDDISPATCHER1Container", "SelectGridRow", "", new Object[] {(String)context.GetMessage( "Grid2", ""),(short)AV67counterbuild});
                }
             }
         }
      }

   }
}
