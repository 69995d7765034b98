/*
 * Validates and normalizes a date-time string. The input is split at its first space into a date
 * part and a time part. Two-character hour, minute and second fields are read from the time part,
 * with missing fields defaulting to 00. The date part goes to gxpl_parsedate. If that succeeds and
 * all three time fields are two digits within range, " HH:MM:SS" is appended to the date text it
 * returned. Otherwise the validity flag becomes false.
 */
namespace GXplorer.Services {
   using GeneXus.Application;
   using GeneXus.Cache;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Http.Client;
   using GeneXus.Encryption;
   using GeneXus.Http;
   using GeneXus.Mail;
   using GeneXus.Metadata;
   using GeneXus.Notifications;
   using GeneXus.Printer;
   using GeneXus.Printer.Metadata;
   using GeneXus.Procedure;
   using GeneXus.Resources;
   using GeneXus.Search;
   using GeneXus.Store;
   using GeneXus.Utils;
   using GeneXus.Web;
   using GeneXus.Web.Security;
   using GeneXus.Workunit;
   using GeneXus.Workunit.Synchronization;
   using GeneXus.WebRemote;
   using GeneXus.XML;
   using GeneXus.XML.Schema;
   using System;
   using System.Net.Mail;
   using System.Xml.Serialization;
   public class gxpl_parsedatetime : GXProcedure {
      public gxpl_parsedatetime( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_parsedatetime( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public new void release( )
      {
      }

      public void execute( string aP0_DatetimeIn ,
                           out string aP1_DatetimeOut ,
                           out bool aP2_IsValid )
      {
         this.AV8DatetimeIn = aP0_DatetimeIn;
         this.AV9DatetimeOut = "" ;
         this.AV16IsValid = false ;
         initialize();
         executePrivate();
         aP1_DatetimeOut=this.AV9DatetimeOut;
         aP2_IsValid=this.AV16IsValid;
      }

      public bool executeUdp( string aP0_DatetimeIn ,
                              out string aP1_DatetimeOut )
      {
         this.AV8DatetimeIn = aP0_DatetimeIn;
         this.AV9DatetimeOut = "" ;
         this.AV16IsValid = false ;
         initialize();
         executePrivate();
         aP1_DatetimeOut=this.AV9DatetimeOut;
         aP2_IsValid=this.AV16IsValid;
         return AV16IsValid ;
      }

      public void executeSubmit( string aP0_DatetimeIn ,
                                 out string aP1_DatetimeOut ,
                                 out bool aP2_IsValid )
      {
         gxpl_parsedatetime objgxpl_parsedatetime;
         objgxpl_parsedatetime = new gxpl_parsedatetime();
         objgxpl_parsedatetime.AV8DatetimeIn = aP0_DatetimeIn;
         objgxpl_parsedatetime.AV9DatetimeOut = "" ;
         objgxpl_parsedatetime.AV16IsValid = false ;
         objgxpl_parsedatetime.context.SetSubmitInitialConfig(context);
         objgxpl_parsedatetime.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_parsedatetime);
         aP1_DatetimeOut=this.AV9DatetimeOut;
         aP2_IsValid=this.AV16IsValid;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_parsedatetime)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // 1-based position of the first space, or 0 when the input has none.
         AV10PosSep = StringUtil.StringSearch( AV8DatetimeIn, " ", 1);
         if ( AV10PosSep > 0 )
         {
            // Example: in "X 13:45" the space is at 2, so the date part is "X" and the time part
            // is the 7-2=5 characters from position 3, "13:45".
            AV12DatePart = StringUtil.Substring( AV8DatetimeIn, 1, AV10PosSep-1);
            AV11TimePart = StringUtil.Substring( AV8DatetimeIn, AV10PosSep+1, StringUtil.Len( AV8DatetimeIn)-AV10PosSep);
         }
         else
         {
            AV12DatePart = StringUtil.Substring( AV8DatetimeIn, 1, StringUtil.Len( AV8DatetimeIn));
            // Without a space, the whole input is the date part and the time is midnight.
            AV11TimePart = "00:00:00";
         }
         if ( StringUtil.Len( AV11TimePart) >= 2 )
         {
            // Takes the first two characters whatever they are. "9:30" gives the hour "9:", which
            // later fails the digit check and makes the result invalid.
            AV13HourPart = StringUtil.Substring( AV11TimePart, 1, 2);
            // Minutes are read only when there are at least 5 characters and a colon at position
            // 3. "13:45" gives minute 45, while "1345" leaves minute and second at 00 but still
            // passes with hour 13.
            if ( StringUtil.Len( AV11TimePart) >= 5 && StringUtil.StrCmp(StringUtil.Substring( AV11TimePart, 3, 1), ":") == 0 )
            {
               AV14MinutePart = StringUtil.Substring( AV11TimePart, 4, 2);
               // Seconds are read from positions 7–8, but only after a second colon at position 6.
               if ( StringUtil.Len( AV11TimePart) >= 8 && StringUtil.StrCmp(StringUtil.Substring( AV11TimePart, 6, 1), ":") == 0 )
               {
                  AV15SecondPart = StringUtil.Substring( AV11TimePart, 7, 2);
               }
               else
               {
                  AV15SecondPart = "00";
               }
            }
            else
            {
               AV14MinutePart = "00";
               AV15SecondPart = "00";
            }
         }
         else
         {
            // A time shorter than two characters falls back to 00:00:00 instead of failing.
            AV13HourPart = "00";
            AV14MinutePart = "00";
            AV15SecondPart = "00";
         }
         // The date part is checked first. gxpl_parsedate sets both the normalized date text and
         // the validity flag.
         new GXplorer.Services.gxpl_parsedate(context ).execute( AV12DatePart, out  AV9DatetimeOut, out  AV16IsValid) ;
         if ( AV16IsValid )
         {
            // These are ordinal string comparisons, not numeric ones, and they only work because
            // every part is first checked to be exactly two digits.
            if ( IsTwoDigits(AV13HourPart) && IsTwoDigits(AV14MinutePart) && IsTwoDigits(AV15SecondPart) && ( StringUtil.StrCmp(AV13HourPart, "00") >= 0 ) && ( StringUtil.StrCmp(AV13HourPart, "23") <= 0 ) && ( StringUtil.StrCmp(AV14MinutePart, "00") >= 0 ) && ( StringUtil.StrCmp(AV14MinutePart, "59") <= 0 ) && ( StringUtil.StrCmp(AV15SecondPart, "00") >= 0 ) && ( StringUtil.StrCmp(AV15SecondPart, "59") <= 0 ) )
            {
               // Example: if gxpl_parsedate returns the date text D and the fields are 13, 45 and
               // 00, the output is "D 13:45:00".
               AV9DatetimeOut = AV9DatetimeOut + " " + AV13HourPart + ":" + AV14MinutePart + ":" + AV15SecondPart;
            }
            else
            {
               // A bad time invalidates the whole value, although the output still holds the date
               // text on its own.
               AV16IsValid = false;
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

      /// <summary>
      /// Accepts exactly two ASCII digits; null or any other length returns false.
      /// </summary>
      private static bool IsTwoDigits( string s )
      {
         return s != null && s.Length == 2 && s[0] >= '0' && s[0] <= '9' && s[1] >= '0' && s[1] <= '9';
      }

      public override void initialize( )
      {
         // Clears every part so an input with no time portion cannot reuse parts from an earlier
         // run.
         AV12DatePart = "" ;
         AV11TimePart = "" ;
         AV13HourPart = "" ;
         AV14MinutePart = "" ;
         AV15SecondPart = "" ;
         context.Gx_err = 0;
      }

      private int AV10PosSep ;
      private string AV8DatetimeIn ;
      private string AV12DatePart ;
      private string AV11TimePart ;
      private string AV13HourPart ;
      private string AV14MinutePart ;
      private string AV15SecondPart ;
      private string AV9DatetimeOut ;
      private bool AV16IsValid ;
      private string aP1_DatetimeOut ;
      private bool aP2_IsValid ;
   }

}
