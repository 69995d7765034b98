/*
 * Builds the data for the home page's activity chart and handles the page's start-up and
 * date-change events in a partial web page class. On start, E151V2 checks the knowledge base name
 * in AV23kbName against the user's permissions. It then either loads that knowledge base and
 * version into the shared context or redirects. A date change runs E161V2, which reruns S112. S112
 * fetches commit, checkout and update statistics for the selected model, collects their dates as
 * sorted chart categories through S132, then gives each series one value per category and attaches
 * the series to the chart. S132 takes no parameters and works on fields S112 sets, so it is only
 * meaningful when called from S112's item loops.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;

namespace GeneXus.Programs
{
	using System.Resources;
	using System.Xml.Serialization;
   using System.Web.SessionState;
	using GeneXus.Http;
	using GeneXus.Mail;
	using GeneXus.Procedure;
	using GeneXus.Application;
	using GeneXus.Metadata;
	using GeneXus.WebControls;
	using GeneXus.Data;
	using GeneXus.Utils;

	using GeneXus.Data.ADO;

	public partial class home : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Rebuilds the chart from scratch on each call, starting with a new GxChartData, so
		/// categories and series from an earlier run never carry over. Each series is built only
		/// when the search box holds "ALL" or that series' name, and only when a knowledge base is
		/// selected.
		/// </summary>
		protected void S112( )
		{
			Chart3_Customparameters = "&Colors=DarkRed,Blue,Cyan&nobackground=true&skipzero=true";
			// Each property is stored in a field and also pushed into the Ajax response, so the
			// client-side chart control sees the new value after a partial refresh.
			context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Chart3_Internalname, "CustomParameters", Chart3_Customparameters);
			Chart3_X_axistitle = "";
			context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Chart3_Internalname, "X_AxisTitle", Chart3_X_axistitle);
			Chart3_Y_axistitle = "";
			context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Chart3_Internalname, "Y_AxisTitle", Chart3_Y_axistitle);
			GxChartData = new SdtGxChart(context);
			// The context is fetched again here rather than reused, so the Kbselected check and
			// the model passed to the statistics calls reflect the current state.
			new getcontext(context ).execute( out  GxContext) ;
			GX_FocusControl = cmbavSearchbox_Internalname;
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
			context.DoAjaxSetFocus(GX_FocusControl);
			// With no knowledge base selected, the chart keeps the parameters set above but gets
			// no categories or series at all.
			if ( GxContext.gxTpr_Kbselected )
			{
				AV8commitSerie = new SdtGxChart_Serie(context);
				AV8commitSerie.gxTpr_Name = context.GetMessage( "Commits", "");
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV8commitSerie", AV8commitSerie);
				AV15checkoutSerie = new SdtGxChart_Serie(context);
				AV15checkoutSerie.gxTpr_Name = context.GetMessage( "Checkouts", "");
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV15checkoutSerie", AV15checkoutSerie);
				AV26updateSerie = new SdtGxChart_Serie(context);
				AV26updateSerie.gxTpr_Name = context.GetMessage( "Updates", "");
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV26updateSerie", AV26updateSerie);
				// These first queries fetch at most 10 items per series. Their results only decide
				// below whether a series has any data. A series that passes the filter is then
				// fetched again by date range, and that list replaces this one.
				AV12Commits = AV13ArchitectureServices.gxTpr_Statistics.getcommits(GxContext.gxTpr_Model, 10);
				AV17checkouts = AV13ArchitectureServices.gxTpr_Statistics.getcheckouts(GxContext.gxTpr_Model, 10);
				AV25updates = AV13ArchitectureServices.gxTpr_Statistics.getupdates(GxContext.gxTpr_Model, 10);
				// When this block is skipped, the commit list stays as the 10-item result from
				// above, and the category pass further down still reads it if the filter later
				// allows commits.
				if ( ( AV12Commits.Count > 0 ) && ( ( StringUtil.StrCmp(AV37searchbox, "ALL") == 0 ) || ( StringUtil.StrCmp(AV37searchbox, "Commits") == 0 ) ) )
				{
					// Whichever series block runs first fills in missing dates. Later blocks find
					// both dates set and skip their own defaults. The default range is the last
					// month: midnight one month back to midnight today.
					if ( (DateTime.MinValue==AV35datefrom) || (DateTime.MinValue==AV36dateto) )
					{
						AV35datefrom = DateTimeUtil.ResetTime( DateTimeUtil.AddMth( Gx_date, -1));
						context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV35datefrom", context.localUtil.TToC( AV35datefrom, 8, 5, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
						AV36dateto = DateTimeUtil.ResetTime( Gx_date);
						context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV36dateto", context.localUtil.TToC( AV36dateto, 8, 5, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
					}
					// The local date range is converted to universal time before querying, so the
					// range boundaries match stored timestamps regardless of the page's time zone.
					AV12Commits = AV13ArchitectureServices.gxTpr_Statistics.getcommitsbydate(GxContext.gxTpr_Model, DateTimeUtil.toUniversalTime( AV35datefrom, context), DateTimeUtil.toUniversalTime( AV36dateto, context));
					if ( AV12Commits.Count > 0 )
					{
						AV45GXV2 = 1;
						while ( AV45GXV2 <= AV12Commits.Count )
						{
							AV11SerieItem = ((SdtSerieItem)AV12Commits.Item(AV45GXV2));
							// A positive index means this item's formatted date is already a
							// category. Only new dates go to S132, which inserts them in date
							// order, so the three series end up sharing one sorted category list.
							if ( GxChartData.gxTpr_Categories.IndexOf(context.localUtil.TToC( AV11SerieItem.gxTpr_Date, 8, 0, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " ")) > 0 )
							{
							}
							else
							{
								S132 ();
								// S132 never sets returnInSub itself, so this check only matters
								// if the flag is already set.
								if (returnInSub) return;
							}
							AV45GXV2 = (int)(AV45GXV2+1);
						}
					}
					else
					{
						// A series with no data in the range still gets one zero value so it is
						// not empty.
						AV8commitSerie.gxTpr_Values.Add((decimal)(0), 0);
					}
				}
				else
				{
					AV8commitSerie.gxTpr_Values.Add((decimal)(0), 0);
				}
				if ( ( AV25updates.Count > 0 ) && ( ( StringUtil.StrCmp(AV37searchbox, "ALL") == 0 ) || ( StringUtil.StrCmp(AV37searchbox, "Updates") == 0 ) ) )
				{
					// Skipped if the commit block above already filled the range; otherwise this
					// series supplies the same one-month default.
					if ( (DateTime.MinValue==AV35datefrom) || (DateTime.MinValue==AV36dateto) )
					{
						AV35datefrom = DateTimeUtil.ResetTime( DateTimeUtil.AddMth( Gx_date, -1));
						context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV35datefrom", context.localUtil.TToC( AV35datefrom, 8, 5, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
						AV36dateto = DateTimeUtil.ResetTime( Gx_date);
						context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV36dateto", context.localUtil.TToC( AV36dateto, 8, 5, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
					}
					AV25updates = AV13ArchitectureServices.gxTpr_Statistics.getupdatesbydate(GxContext.gxTpr_Model, DateTimeUtil.toUniversalTime( AV35datefrom, context), DateTimeUtil.toUniversalTime( AV36dateto, context));
					if ( AV25updates.Count > 0 )
					{
						AV47GXV3 = 1;
						while ( AV47GXV3 <= AV25updates.Count )
						{
							AV11SerieItem = ((SdtSerieItem)AV25updates.Item(AV47GXV3));
							if ( GxChartData.gxTpr_Categories.IndexOf(context.localUtil.TToC( AV11SerieItem.gxTpr_Date, 8, 0, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " ")) > 0 )
							{
							}
							else
							{
								S132 ();
								if (returnInSub) return;
							}
							AV47GXV3 = (int)(AV47GXV3+1);
						}
					}
					else
					{
						AV26updateSerie.gxTpr_Values.Add((decimal)(0), 0);
					}
				}
				else
				{
					AV26updateSerie.gxTpr_Values.Add((decimal)(0), 0);
				}
				// Checkouts are fetched and categorised after updates here, but they are added to
				// each category's values and to the chart before updates. Only the per-category
				// pass decides the value order within a series.
				if ( ( AV17checkouts.Count > 0 ) && ( ( StringUtil.StrCmp(AV37searchbox, "ALL") == 0 ) || ( StringUtil.StrCmp(AV37searchbox, "Checkouts") == 0 ) ) )
				{
					if ( (DateTime.MinValue==AV35datefrom) || (DateTime.MinValue==AV36dateto) )
					{
						AV35datefrom = DateTimeUtil.ResetTime( DateTimeUtil.AddMth( Gx_date, -1));
						context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV35datefrom", context.localUtil.TToC( AV35datefrom, 8, 5, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
						AV36dateto = DateTimeUtil.ResetTime( Gx_date);
						context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV36dateto", context.localUtil.TToC( AV36dateto, 8, 5, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
					}
					AV17checkouts = AV13ArchitectureServices.gxTpr_Statistics.getcheckoutsbydate(GxContext.gxTpr_Model, DateTimeUtil.toUniversalTime( AV35datefrom, context), DateTimeUtil.toUniversalTime( AV36dateto, context));
					if ( AV17checkouts.Count > 0 )
					{
						AV48GXV4 = 1;
						while ( AV48GXV4 <= AV17checkouts.Count )
						{
							AV11SerieItem = ((SdtSerieItem)AV17checkouts.Item(AV48GXV4));
							if ( GxChartData.gxTpr_Categories.IndexOf(context.localUtil.TToC( AV11SerieItem.gxTpr_Date, 8, 0, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " ")) > 0 )
							{
							}
							else
							{
								S132 ();
								if (returnInSub) return;
							}
							AV48GXV4 = (int)(AV48GXV4+1);
						}
					}
					else
					{
						AV15checkoutSerie.gxTpr_Values.Add((decimal)(0), 0);
					}
				}
				else
				{
					AV15checkoutSerie.gxTpr_Values.Add((decimal)(0), 0);
				}
				// Reached with both dates still empty only when no series block ran. In that case
				// the range shows as today to today instead of the one-month default.
				if ( (DateTime.MinValue==AV35datefrom) || (DateTime.MinValue==AV36dateto) )
				{
					AV35datefrom = DateTimeUtil.ResetTime( Gx_date);
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV35datefrom", context.localUtil.TToC( AV35datefrom, 8, 5, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
					AV36dateto = DateTimeUtil.ResetTime( Gx_date);
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV36dateto", context.localUtil.TToC( AV36dateto, 8, 5, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
				}
				// Second pass: for every category in sorted order, each selected series gets
				// exactly one value. That value is the first item whose formatted date equals the
				// category, or 0 if none does. For example, with categories for March 1 and March
				// 3 and only a March 3 commit of 4, commits get 0 then 4.
				AV49GXV5 = 1;
				while ( AV49GXV5 <= GxChartData.gxTpr_Categories.Count )
				{
					AV16categ = GxChartData.gxTpr_Categories.GetString(AV49GXV5);
					if ( ( StringUtil.StrCmp(AV37searchbox, "ALL") == 0 ) || ( StringUtil.StrCmp(AV37searchbox, "Commits") == 0 ) )
					{
						AV20found = false;
						AV50GXV6 = 1;
						while ( AV50GXV6 <= AV12Commits.Count )
						{
							AV11SerieItem = ((SdtSerieItem)AV12Commits.Item(AV50GXV6));
							if ( StringUtil.StrCmp(context.localUtil.TToC( AV11SerieItem.gxTpr_Date, 8, 0, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "), AV16categ) == 0 )
							{
								AV20found = true;
								AV8commitSerie.gxTpr_Values.Add((decimal)(AV11SerieItem.gxTpr_Value), 0);
								// Only the first item with a matching date is used; later items on
								// the same formatted date are ignored.
								if (true) break;
							}
							AV50GXV6 = (int)(AV50GXV6+1);
						}
						if ( ! AV20found )
						{
							AV8commitSerie.gxTpr_Values.Add((decimal)(0), 0);
						}
					}
					if ( ( StringUtil.StrCmp(AV37searchbox, "ALL") == 0 ) || ( StringUtil.StrCmp(AV37searchbox, "Checkouts") == 0 ) )
					{
						AV20found = false;
						AV51GXV7 = 1;
						while ( AV51GXV7 <= AV17checkouts.Count )
						{
							AV11SerieItem = ((SdtSerieItem)AV17checkouts.Item(AV51GXV7));
							if ( StringUtil.StrCmp(context.localUtil.TToC( AV11SerieItem.gxTpr_Date, 8, 0, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "), AV16categ) == 0 )
							{
								AV20found = true;
								AV15checkoutSerie.gxTpr_Values.Add((decimal)(AV11SerieItem.gxTpr_Value), 0);
								if (true) break;
							}
							AV51GXV7 = (int)(AV51GXV7+1);
						}
						if ( ! AV20found )
						{
							AV15checkoutSerie.gxTpr_Values.Add((decimal)(0), 0);
						}
					}
					if ( ( StringUtil.StrCmp(AV37searchbox, "ALL") == 0 ) || ( StringUtil.StrCmp(AV37searchbox, "Updates") == 0 ) )
					{
						AV20found = false;
						AV52GXV8 = 1;
						while ( AV52GXV8 <= AV25updates.Count )
						{
							AV11SerieItem = ((SdtSerieItem)AV25updates.Item(AV52GXV8));
							if ( StringUtil.StrCmp(context.localUtil.TToC( AV11SerieItem.gxTpr_Date, 8, 0, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "), AV16categ) == 0 )
							{
								AV20found = true;
								AV26updateSerie.gxTpr_Values.Add((decimal)(AV11SerieItem.gxTpr_Value), 0);
								if (true) break;
							}
							AV52GXV8 = (int)(AV52GXV8+1);
						}
						if ( ! AV20found )
						{
							AV26updateSerie.gxTpr_Values.Add((decimal)(0), 0);
						}
					}
					AV49GXV5 = (int)(AV49GXV5+1);
				}
				// Series are attached in a fixed order (commits, checkouts, updates), whatever the
				// search box selects. Unselected series still hold the single zero from their
				// skipped block.
				GxChartData.gxTpr_Series.Add(AV8commitSerie, 0);
				GxChartData.gxTpr_Series.Add(AV15checkoutSerie, 0);
				GxChartData.gxTpr_Series.Add(AV26updateSerie, 0);
			}
		}

		/// <summary>
		/// Inserts the date of AV11SerieItem, set by the caller, into the shared category list,
		/// keeping it in ascending date order. AV21i tracks the 1-based position being looked at,
		/// so an insert at AV21i places the new date before the first later category. It also
		/// overwrites AV20found and AV16categ, which S112 reuses only after its insertion loops
		/// finish.
		/// </summary>
		protected void S132( )
		{
			/* 'ADD Y' Routine */
			AV21i = 0;
			AV20found = false;
			AV53GXV9 = 1;
			while ( AV53GXV9 <= GxChartData.gxTpr_Categories.Count )
			{
				AV16categ = GxChartData.gxTpr_Categories.GetString(AV53GXV9);
				AV21i = (short)(AV21i+1);
				// Categories are stored as formatted text, so each one is parsed back with the
				// language's date format and its time cleared before comparing.
				AV19date = DateTimeUtil.ResetTime( context.localUtil.CToD( AV16categ, DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt"))));
				// Example: categories March 1 and March 5 and an item dated March 3. At i=1, March
				// 1 is not later. At i=2, March 5 is later, so March 3 is inserted at position 2,
				// giving March 1, March 3, March 5.
				if ( ( AV19date > AV11SerieItem.gxTpr_Date ) && ( ! AV20found ) )
				{
					GxChartData.gxTpr_Categories.Add(context.localUtil.TToC( AV11SerieItem.gxTpr_Date, 8, 0, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "), (int)(AV21i));
					AV20found = true;
					if (true) break;
				}
				// An equal date means the category already exists, so nothing is inserted.
				if ( AV19date == AV11SerieItem.gxTpr_Date )
				{
					AV20found = true;
					if (true) break;
				}
				AV53GXV9 = (int)(AV53GXV9+1);
			}
			// No later or equal category was found, so the date goes at the end (position
			// Count+1). This includes an empty list, where it becomes position 1.
			if ( ! AV20found )
			{
				AV21i = (short)(AV21i+1);
				GxChartData.gxTpr_Categories.Add(context.localUtil.TToC( AV11SerieItem.gxTpr_Date, 8, 0, ((StringUtil.StrCmp( context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "), (int)(AV21i));
			}
		}

		/// <summary>
		/// Page start entry point that delegates to the Start event routine E151V2.
		/// </summary>
		protected void GXStart( )
		{
			/* Execute user event: Start */
			E151V2 ();
			if (returnInSub) return;
		}

		/// <summary>
		/// Hides the two collaboration model combos and the second search box on every start, then
		/// either ensures the knowledge base named in AV23kbName is the one in context or sends the
		/// browser elsewhere.
		/// </summary>
		protected void E151V2( )
		{
			/* Start Routine */
			new getcontext(context ).execute( out  GxContext) ;
			cmbavCollaborationmodel.Visible = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, cmbavCollaborationmodel_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(cmbavCollaborationmodel.Visible), 5, 0)));
			cmbavAuxcollaborationmodel.Visible = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, cmbavAuxcollaborationmodel_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(cmbavAuxcollaborationmodel.Visible), 5, 0)));
			edtavSearchbox2_Visible = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavSearchbox2_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavSearchbox2_Visible), 5, 0)));
			// By operator precedence this reads: not (name empty, or secure server and the user
			// has neither server-manage-security on the application nor view permission on this
			// knowledge base). So the name must be non-empty, and on a secure server one of the
			// two permissions is enough.
			if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV23kbName)) || GxContext.gxTpr_Issecureserver && ! AV40GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagesecurity) && ! AV40GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, AV23kbName, new SdtGXPermissions(context).gxTpr_Knowledgebaseview) ) )
			{
				// The context is switched only if it does not already hold this knowledge base and
				// version, which avoids reloading on every start.
				if ( GxContext.gxTpr_Kbselected && ( StringUtil.StrCmp(GxContext.gxTpr_Knowledgebase.gxTpr_Name, AV23kbName) == 0 ) && ( GxContext.gxTpr_Currentversion.gxTpr_Id == AV27versionId ) )
				{
				}
				else
				{
					// Both values are passed by reference and may be changed by setkbincontext, so
					// they are sent back to the client afterwards.
					new setkbincontext(context ).execute( ref  AV23kbName, ref  AV27versionId) ;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV23kbName", AV23kbName);
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV27versionId", StringUtil.LTrim( StringUtil.Str( (decimal)(AV27versionId), 10, 0)));
				}
			}
			else
			{
				if ( GxContext.gxTpr_Kbselected )
				{
					// Failed the check or no name given. If a knowledge base is already selected,
					// the page is reloaded with that knowledge base's name and current version id
					// as URL-encoded, comma-separated parameters. Otherwise the user goes to the
					// server home page.
					context.wjLoc = formatLink("home.aspx") + "?" + UrlEncode(StringUtil.RTrim(GxContext.gxTpr_Knowledgebase.gxTpr_Name)) + "," + UrlEncode("" +GxContext.gxTpr_Currentversion.gxTpr_Id);
					// The redirect is set with wjLocDisableFrm set to 1.
					context.wjLocDisableFrm = 1;
				}
				else
				{
					context.wjLoc = formatLink("serverhome.aspx") ;
					context.wjLocDisableFrm = 1;
				}
			}
		}

		/// <summary>
		/// Date change event: rebuilds the whole chart with the current date range and search box
		/// value.
		/// </summary>
		protected void E161V2( )
		{
			/* Datechanged Routine */
			S112 ();
			if (returnInSub) return;
		}

		/// <summary>
		/// Writes a 1020 by 161 pixel table holding a 52-pixel image cell and a 1000-pixel cell
		/// with a themed background image, and then hands off to the nested table writer. When
		/// wbgen is false no HTML is written here, but the nested writer is still called with false
		/// so the calls stay in step.
		/// </summary>
		protected void wb_table2_148_1V2( bool wbgen )
		{
			if ( wbgen )
			{
				sStyleString = "";
				sStyleString = sStyleString + " height: " + StringUtil.LTrim( StringUtil.Str( (decimal)(161), 10, 0)) + "px;";
				sStyleString = sStyleString + " width: " + StringUtil.LTrim( StringUtil.Str( (decimal)(1020), 10, 0)) + "px;";
				GxWebStd.gx_table_start( context, tblTable10_Internalname, tblTable10_Internalname, "", "tablebox", 0, "", "", 0, 0, sStyleString, "", 0);
				context.WriteHtmlText( "<tbody>") ;
				context.WriteHtmlText( "<tr>") ;
				context.WriteHtmlText( "<td style=\""+CSSHelper.Prettify( "height:52px;width:52px")+"\">") ;
				/* Image */
				ClassString = "Image";
				StyleString = "";
				GxWebStd.gx_bitmap( context, imgImage6_Internalname, context.GetImagePath( "871871c6-7671-4fdb-b533-f65ea3723683", "", context.GetTheme( )), "", "", "", context.GetTheme( ), 1, 1, "", "", 0, 0, 0, "px", 0, "px", 0, 0, 0, "", "", StyleString, ClassString, "", "", "", "", "", "", 1, false, false, "HLP_Home.htm");
				context.WriteHtmlText( "</td>") ;
				context.WriteHtmlText( "<td background=\""+context.convertURL( context.GetImagePath( "cd972e23-ee33-4b22-b48f-dee5b5206db9", "", context.GetTheme( )))+"\"  style=\""+CSSHelper.Prettify( "width:1000px")+"\">") ;
				wb_table3_153_1V2( true) ;
			}
			else
			{
				wb_table3_153_1V2( false) ;
			}
		}
	}
}
