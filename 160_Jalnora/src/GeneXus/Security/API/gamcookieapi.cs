/*
 * Gets, sets or removes a named HTTP cookie, but only when gamiswebapplication reports a web
 * application; otherwise it does nothing apart from cleanup. execute copies the mode, name,
 * string, date and error list into fields, then initialize creates the cookie, the response object
 * and today's date. In web mode, executePrivate reads the cookie into the string for "get", or
 * writes an HttpOnly cookie whose path comes from getscriptpathtocookie for "set" and "rem". The
 * string is in-out.
 */
using System;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
    using System;

    public class gamcookieapi : GeneXus.Procedure.GXProcedure
    {
        private short AV15Ok;
        private string AV12GAMCookieMode;
        private string AV13GAMCookieName;
        private string AV16String;
        private string AV20OldString;
        private string AV17Text;
        private DateTime AV8Date;
        private DateTime Gx_date;
        private bool AV19isWebApplication;
        private bool GXt_boolean1;
        private string AV22ScriptPath;
        private GeneXus.Http.Server.GxHttpResponse AV14HttpResponse;
        /// <summary>
        /// Backing field passed by executeUdp as the error collection argument.
        /// </summary>
        private string aP2_String;
        private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP4_Errors;
        private GeneXus.Http.Server.GxHttpCookie AV18Cookie;
        private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> AV11Errors;
        private SdtErrorSDT AV10Error;
        private SdtCacheRepository AV21CacheRepository;
        public gamcookieapi()
        {
            context = new GeneXus.Application.GxContext();
            GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
            IsMain = true;
            context.SetDefaultTheme("Modern");
        }
        public gamcookieapi(GeneXus.Application.IGxContext context)
        {
            this.context = context;
            IsMain = false;
        }
        public void release()
        {
        }
        /// <summary>
        /// The string and the error collection are returned through ref parameters. Errors are
        /// added to the collection the caller passed in.
        /// </summary>
        public void execute(string aP0_GAMCookieMode, string aP1_GAMCookieName, ref string aP2_String, DateTime aP3_Date, ref GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP4_Errors)
        {
            this.AV12GAMCookieMode = aP0_GAMCookieMode;
            this.AV13GAMCookieName = aP1_GAMCookieName;
            this.AV16String = aP2_String;
            this.AV8Date = aP3_Date;
            this.AV11Errors = aP4_Errors;
            initialize();
            executePrivate();
            aP2_String = this.AV16String;
            aP4_Errors = this.AV11Errors;
        }
        /// <summary>
        /// Like execute, but returns the error collection.
        /// </summary>
        public GeneXus.Utils.GXBaseCollection<SdtErrorSDT> executeUdp(string aP0_GAMCookieMode, string aP1_GAMCookieName, ref string aP2_String, DateTime aP3_Date)
        {
            execute(aP0_GAMCookieMode, aP1_GAMCookieName, ref aP2_String, aP3_Date, ref aP4_Errors);
            return AV11Errors;
        }
        /// <summary>
        /// Queues a separate instance on the thread pool and returns without waiting for the cookie
        /// work.
        /// </summary>
        public void executeSubmit(string aP0_GAMCookieMode, string aP1_GAMCookieName, ref string aP2_String, DateTime aP3_Date, ref GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP4_Errors)
        {
            gamcookieapi objgamcookieapi;
            objgamcookieapi = new gamcookieapi();
            objgamcookieapi.AV12GAMCookieMode = aP0_GAMCookieMode;
            objgamcookieapi.AV13GAMCookieName = aP1_GAMCookieName;
            objgamcookieapi.AV16String = aP2_String;
            objgamcookieapi.AV8Date = aP3_Date;
            objgamcookieapi.AV11Errors = aP4_Errors;
            objgamcookieapi.context.SetSubmitInitialConfig(context);
            objgamcookieapi.initialize();
            System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamcookieapi);
            aP2_String = this.AV16String;
            aP4_Errors = this.AV11Errors;
        }

        /// <summary>
        /// Runs on a pool thread with the prepared instance as stateInfo.
        /// </summary>
        private void executePrivateCatch(object stateInfo)
        {
            try
            {
                ((gamcookieapi)stateInfo).executePrivate();
            }
            catch (Exception e)
            {
                GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
                // The exception is logged and not rethrown, so an error on the pool thread is
                // recorded without ending the process.
            }
        }

        private void executePrivate()
        {
            // Non-web callers skip the whole cookie block.
            GXt_boolean1 = AV19isWebApplication;
            new GeneXus.Security.API.gamiswebapplication(context).execute(out  GXt_boolean1) ;
            AV19isWebApplication = GXt_boolean1;
            if ( AV19isWebApplication )
            {
               // The script path becomes the cookie Path for both "set" and "rem".
               new GeneXus.Security.API.getscriptpathtocookie(context).execute( AV21CacheRepository, ref  AV22ScriptPath) ;
               AV18Cookie.HttpOnly = true;
               // The input string is trimmed, so "set" compares and stores it without surrounding
               // spaces.
               AV16String = StringUtil.Trim( AV16String);
               AV18Cookie.Name = StringUtil.Trim( AV13GAMCookieName);
               if ( StringUtil.StrCmp(AV12GAMCookieMode, "get") == 0 )
               {
                  // "get" replaces the string with the request cookie's value, read by the
                  // untrimmed name.
                  AV16String = context.GetCookie( AV13GAMCookieName);
               }
               else if ( StringUtil.StrCmp(AV12GAMCookieMode, "set") == 0 )
               {
                  AV20OldString = context.GetCookie( AV13GAMCookieName);
                  // A cookie is written only when the value changes. Example: an existing value "
                  // abc " and a new "abc" compare equal after trimming, so no cookie is sent.
                  if ( StringUtil.StrCmp(StringUtil.Trim( AV20OldString), AV16String) != 0 )
                  {
                     AV18Cookie.CurrentValue = AV16String;
                     // Passing DateTime.MinValue leaves ExpirationDate unset.
                     if ( ! ( (DateTime.MinValue==AV8Date) ) )
                     {
                        AV18Cookie.ExpirationDate = AV8Date;
                     }
                     AV18Cookie.Path = AV22ScriptPath;
                     // SetCookie returns a short status. A non-zero result becomes error code 86
                     // only for the "GAMRememberUser" cookie; for other names it is ignored.
                     AV15Ok = AV14HttpResponse.SetCookie(AV18Cookie);
                     if ( StringUtil.StrCmp(AV13GAMCookieName, "GAMRememberUser") == 0 )
                     {
                        if ( AV15Ok != 0 )
                        {
                           AV10Error = new SdtErrorSDT(context);
                           AV10Error.gxTpr_Code = 86;
                           AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
                           // The message text is filled with the cookie's domain description and
                           // the status formatted as up to two digits.
                           AV10Error.gxTpr_Message = StringUtil.Format( AV10Error.gxTpr_Message, gxdomaingamcookies.getDescription(context,(String)AV13GAMCookieName), StringUtil.LTrimStr( (decimal)(AV15Ok), 2, 0), "", "", "", "", "", "", "");
                           AV11Errors.Add(AV10Error, 0);
                        }
                     }
                  }
               }
               else if ( StringUtil.StrCmp(AV12GAMCookieMode, "rem") == 0 )
               {
                  // Removal sends an empty value that expires today, using the date set in
                  // initialize.
                  AV18Cookie.CurrentValue = "";
                  AV18Cookie.ExpirationDate = Gx_date;
                  AV18Cookie.Path = AV22ScriptPath;
                  AV15Ok = AV14HttpResponse.SetCookie(AV18Cookie);
               }
            }
            cleanup();
        }

        public override void cleanup()
        {
            CloseOpenCursors();
            if (IsMain)
            {
                context.CloseConnections();
            }
            ExitApp();
        }
        protected void CloseOpenCursors()
        {
        }

        /// <summary>
        /// Creates the cookie and response objects before executePrivate uses them, and sets
        /// Gx_date to today's date.
        /// </summary>
        public override void initialize()
        {
            AV21CacheRepository = new SdtCacheRepository(context);
            AV22ScriptPath = "";
            AV18Cookie = new GeneXus.Http.Server.GxHttpCookie();
            AV20OldString = "";
            AV14HttpResponse = new GeneXus.Http.Server.GxHttpResponse( context);
            AV10Error = new SdtErrorSDT(context);
            AV17Text = "";
            Gx_date = (DateTime)(DateTime.MinValue);
            /* GeneXus formulas. */
            Gx_date = DateTimeUtil.Today( context);
            Gx_date = DateTimeUtil.Today( context);
            context.Gx_err = 0;
        }

    }

}
