/*
 * Checks a date typed as text and rewrites it in yyyy-mm-dd form. Only inputs of length 8 or 10
 * are parsed. The date order returned by gxpl_getdateformat (DMY, MDY or YMD) decides where day,
 * month and year sit. A two-digit year is widened to four digits using the configured year limit.
 * Each part is then range-checked as text before the parts are joined. IsValid starts as true and
 * is cleared on any failure, and DateOut is only set on success.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
    public class gxpl_parsedate : GXProcedure
	{
		public gxpl_parsedate( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
            context.SetDefaultTheme("GeneXusX");
        }

        public gxpl_parsedate(IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_DateIn ,
				 out string aP1_DateOut ,
				 out bool aP2_IsValid )
		{
			this.AV10DateIn = aP0_DateIn;
			this.AV11DateOut = "" ;
			this.AV16IsValid = false ;
			initialize();
			executePrivate();
			aP1_DateOut=this.AV11DateOut;
			aP2_IsValid=this.AV16IsValid;
		}

		/// <summary>
		/// Returns the validity flag as the function result and hands back the rewritten date
		/// through the out parameter.
		/// </summary>
		public bool executeUdp( string aP0_DateIn ,
		                        out string aP1_DateOut )
		{
			this.AV10DateIn = aP0_DateIn;
			this.AV11DateOut = "" ;
			this.AV16IsValid = false ;
			initialize();
			executePrivate();
			aP1_DateOut=this.AV11DateOut;
			aP2_IsValid=this.AV16IsValid;
			return AV16IsValid ;
		}

		public void executeSubmit( string aP0_DateIn ,
		                           out string aP1_DateOut ,
		                           out bool aP2_IsValid )
		{
			gxpl_parsedate objgxpl_parsedate;
			objgxpl_parsedate = new gxpl_parsedate();
			objgxpl_parsedate.AV10DateIn = aP0_DateIn;
			objgxpl_parsedate.AV11DateOut = "" ;
			objgxpl_parsedate.AV16IsValid = false ;
			objgxpl_parsedate.context.SetSubmitInitialConfig(context);
			objgxpl_parsedate.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_parsedate);
			aP1_DateOut=this.AV11DateOut;
			aP2_IsValid=this.AV16IsValid;
		}

		void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_parsedate)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			AV16IsValid = true;
			// Length 8 means a two-digit year and length 10 a four-digit year, with one separator
			// character between parts. The separators are skipped by position, not checked.
			if ( ( StringUtil.Len( AV10DateIn) == 8 ) || ( StringUtil.Len( AV10DateIn) == 10 ) )
			{
				GXt_char1 = AV9DateFmt;
				new gxpl_getdateformat(context ).execute( out  GXt_char1) ;
				AV9DateFmt = GXt_char1;
				// The year limit comes from the config object created in initialize.
				AV14Year_Limit = AV8Config.getyearlimit();
				if ( StringUtil.StrCmp(AV9DateFmt, "DMY") == 0 )
				{
					AV12DayPart = StringUtil.Substring( AV10DateIn, 1, 2);
					AV13MonthPart = StringUtil.Substring( AV10DateIn, 4, 2);
					// For DMY, the day is characters 1-2 and the month 4-5. The year starts at
					// character 7 and is 4 characters long for 10-character input, 2 for
					// 8-character input.
					AV15YearPart = StringUtil.Substring( AV10DateIn, 7, StringUtil.Len( AV10DateIn)==10 ? 4 : 2);
				}
				else if ( StringUtil.StrCmp(AV9DateFmt, "MDY") == 0 )
				{
					AV13MonthPart = StringUtil.Substring( AV10DateIn, 1, 2);
					AV12DayPart = StringUtil.Substring( AV10DateIn, 4, 2);
					AV15YearPart = StringUtil.Substring( AV10DateIn, 7, StringUtil.Len( AV10DateIn)==10 ? 4 : 2);
				}
				else if ( StringUtil.StrCmp(AV9DateFmt, "YMD") == 0 )
				{
					AV15YearPart = StringUtil.Substring( AV10DateIn, 1, StringUtil.Len( AV10DateIn)==10 ? 4 : 2);
					AV13MonthPart = StringUtil.Substring( AV10DateIn, StringUtil.Len( AV10DateIn)==10 ? 6 : 4, 2);
					// For YMD, a 10-character input has the month at 6 and the day at 9. An
					// 8-character input has them at 4 and 7.
					AV12DayPart = StringUtil.Substring( AV10DateIn, StringUtil.Len( AV10DateIn)==10 ? 9 : 7, 2);
				}
				// If the date order is none of the three handled above, all parts stay empty and
				// the range check below marks the input invalid.
				if ( StringUtil.Len( AV15YearPart) == 2 )
				{
					// Example with a limit of 40: "35" becomes "2035" and "75" becomes "1975". A
					// year equal to the limit goes to the 1900s.
					if ( NumberUtil.Val( AV15YearPart, ".") < Convert.ToDecimal( AV14Year_Limit) )
					{
						AV15YearPart = "20" + AV15YearPart;
					}
					else
					{
						AV15YearPart = "19" + AV15YearPart;
					}
				}
				// The ranges are compared as text, which depends on the parts being fixed-width,
				// zero-padded digits. For example, "07" falls between "01" and "12".
				if ( (StringUtil.StrCmp(AV12DayPart, "01")>=0 && StringUtil.StrCmp(AV12DayPart, "31")<=0) && (StringUtil.StrCmp(AV13MonthPart, "01")>=0 && StringUtil.StrCmp(AV13MonthPart, "12")<=0) && (StringUtil.StrCmp(AV15YearPart, "0001")>=0 && StringUtil.StrCmp(AV15YearPart, "9999")<=0) )
				{
					// The parts are joined in year-month-day order whatever the input order was,
					// so the result always has the form yyyy-mm-dd.
					AV11DateOut = AV15YearPart + "-" + AV13MonthPart + "-" + AV12DayPart;
				}
				else
				{
					AV16IsValid = false;
				}
			}
			else
			{
				AV16IsValid = false;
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV9DateFmt = "";
			GXt_char1 = "";
			AV8Config = new Sdtgxpl_Config(context);
			AV12DayPart = "";
			AV13MonthPart = "";
			AV15YearPart = "";
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		int AV14Year_Limit ;
		string AV10DateIn ;
		string AV9DateFmt ;
		string GXt_char1 ;
		string AV12DayPart ;
		string AV13MonthPart ;
		string AV15YearPart ;
		string AV11DateOut ;
		bool AV16IsValid ;
		Sdtgxpl_Config AV8Config ;
		string aP1_DateOut ;
		bool aP2_IsValid ;
	}

}
