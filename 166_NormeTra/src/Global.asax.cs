/*
 * Starts the business layer when the application starts, stops it when the application ends, and
 * routes unhandled request errors to the error page. Application_Start runs StartBLOperation on a
 * separate en-US thread and waits for it; that thread hands back any failure through
 * m_blException. Application_Error unloads the app domain on a StartGXserverException. For other
 * errors it traces each inner exception, and for .aspx requests it stores the exception in the
 * session under Util.GX_EX before redirecting to showerror.aspx.
 */
using System;
using System.IO;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Protection;
using Jalnora.Common.Tracing;
using NormeTra.Exceptions;
using NormeTra.Resources;
using NormeTra.Common;
using Jalnora.Core;
using System.Globalization;
using Jalnora.Common.Exceptions;

namespace NormeTra
{
    public class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Written only by the start thread and read after Join, so the value seen here is the one
        /// that thread left.
        /// </summary>
        private Exception m_blException = null;

        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                AuthorizationHelper.ForceLocal = true;
                AuthorizationHelper.SetLogSettings(true, LogType.File, Path.Combine(PathHelper.WebStartupPath, "..\\Protection.log"), 500);

                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                Thread th = new Thread(StartBLOperation);
                th.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                th.Name = string.Format("START_BL:{0}:{1}", th.ManagedThreadId, Thread.CurrentThread.ManagedThreadId);
                m_blException = null;
                th.Start();
                // Join blocks until StartBL returns, so startup does not go on until the business
                // layer has finished starting or failed.
                th.Join();
                if (m_blException != null)
                    throw m_blException;
                // A start that threw nothing but left Connector not started raises
                // BLNotStartedException, which is only logged, so the application keeps running.
                // Every other failure is logged and rethrown wrapped in StartGXserverException.
                if (!Connector.IsBLStarted)
                    throw new BLNotStartedException(Connector.StartError);
                ServerLogger.ApplicationStarted();
            }
            catch (BLNotStartedException ex)
            {
                ServerLogger.StartUpException(ex);
            }
            catch (Exception ex)
            {
                ServerLogger.StartUpException(ex);
                throw new StartGXserverException("An occurred starting GXserver", ex);
            }
        }

        /// <summary>
        /// Tracing is set up on this thread before StartBL so the start can trace. Exceptions are
        /// caught and stored rather than thrown, because one thrown on this worker thread would not
        /// reach Application_Start.
        /// </summary>
        protected void StartBLOperation()
        {
            try
            {
                TraceManager.Initialize("NormeTra", Path.Combine(HttpRuntime.AppDomainAppPath, "gxtracer.config"));
                BLManager.Instance.StartBL();
            }
            catch (Exception ex)
            {
                m_blException = ex;
            }
        }

        protected void Application_End(object sender, EventArgs e)
        {
            // Runs on application shutdown

            try
            {
                // The empty catch swallows every shutdown failure, so ending the application never
                // throws from here.
                BLManager.Instance.EndBL();
                ServerLogger.ApplicationEnded();
            }
            catch
            {
            }
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            Exception ex = null;
            HttpApplication app = sender as HttpApplication;

            // A StartGXserverException means startup failed; unloading the app domain makes
            // ASP.NET start the application again, running Application_Start anew, on a later
            // request.
            if (Server.GetLastError() != null)
            {
                ex = Server.GetLastError();
                if (ex is StartGXserverException)
                {
                    HttpRuntime.UnloadAppDomain();
                    return;
                }

                ex = Server.GetLastError();
                ManageException("Application_Error: LastError", ex);

                // GetBaseException returns the exception itself when it has no inner one, so ex
                // always ends as the innermost exception, and a single-level error is traced
                // twice.
                if (Server.GetLastError().GetBaseException() != null)
                {
                    ex = Server.GetLastError().GetBaseException();
                    ManageException("Application_Error: BaseException", ex);
                }
            }

            if (ex == null)
                TraceManager.Info("ex is null :(");

            // Only requests whose URL contains ".aspx", in any letter case, go to the error page,
            // and they carry the innermost exception found above.
            if (app != null && IsIdeWebCall(app))
            {
                try
                {
                    // Clearing the error stops ASP.NET from rendering its own error page. Redirect
                    // with false leaves the request running instead of ending it with a
                    // ThreadAbortException.
                    Session[Util.GX_EX] = ex;
                    Context.ClearError();
                    TraceManager.Info("Redirecting to showerror.aspx");
                    Response.Redirect("showerror.aspx", false);
                }
                catch (Exception ex1)
                {
                    TraceManager.Error("Error redirecting to showerror", ex1);
                }
            }
        }

        /// <summary>
        /// Traces the exception, then recurses into each inner exception, writing one Fatal entry
        /// per level.
        /// </summary>
        private void ManageException(string message, Exception ex)
        {
            TraceManager.Fatal(message, ex);

            if (ex.InnerException != null)
            {
                ManageException(message, ex.InnerException);
            }
        }

        /// <summary>
        /// Uses the given application's request, or else this instance's Request. Any exception
        /// while reading the URL counts as not an .aspx call.
        /// </summary>
        private bool IsIdeWebCall(HttpApplication app)
        {
            try
            {
                if (app != null)
                    return app.Context.Request.RawUrl.ToLower().Contains(".aspx");

                return Request.RawUrl.ToLower().Contains(".aspx");
            }
            catch (Exception ex)
            {
                TraceManager.Error("Exception on IsIdeWebCall", ex);
                return false;
            }
        }
    }
}
