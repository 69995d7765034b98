/*
 * Shows an error page listing an exception's message and stack trace, then those of each inner
 * exception. The exception comes from the session under Util.GX_EX, where Application_Error puts
 * it, or else from application state under the same key. Whatever happens, the response carries
 * status 306.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Jalnora.Common.Localization;
using Jalnora.Common.Tracing;
using Jalnora.Core;
using NormeTra.Resources;

namespace NormeTra
{
    public partial class showerror : Page
    {
        private const string ExceptionTemplate = "<br/> <b>{0}</b> <br/> {1} <br/>";

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The Culture app setting picks the language of the title. If that setting is
                // missing or unknown, the call throws, and the error is only traced, so no
                // exception is shown.
                CachingResourceManager.CurrentUICulture = CultureInfo.GetCultureInfo(ConfigurationManager.AppSettings.Get("Culture"));
                if (!IsPostBack)
                {
                    lblTitle.Text = Messages.ExceptionTitle;
                 }
                Exception ex = Session[Util.GX_EX] as Exception;
                if (ex == null && Application.Get(Util.GX_EX) != null)
                    ex = Application.Get(Util.GX_EX) as Exception;

                if (ex != null)
                    ShowException(ex);
            }
            catch (Exception ex)
            {
                TraceManager.Error("Could not show exception message", ex);
            }
            finally
            {
                Response.StatusCode = 306;
                Response.Status = "306 show error page";
            }
        }

        private void ShowException(Exception ex)
        {
            StringBuilder message = new StringBuilder();
            // Message and stack trace are HTML-encoded because the label emits its text as markup,
            // and the template adds line breaks between entries.
            message.AppendFormat(ExceptionTemplate, HttpUtility.HtmlEncode(ex.Message), HttpUtility.HtmlEncode(ex.StackTrace));
            for (Exception innerException = ex.InnerException; innerException != null; innerException = innerException.InnerException)
                message.AppendFormat(ExceptionTemplate, HttpUtility.HtmlEncode(innerException.Message), HttpUtility.HtmlEncode(innerException.StackTrace));
            lblMessage.Text = message.ToString();
        }
    }
}
