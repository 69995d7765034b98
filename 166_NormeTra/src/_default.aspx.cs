/*
 * Redirects each load of the default page to home.aspx, keeping any query string, so "?a=1" lands
 * on "home.aspx?a=1".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NormeTra
{
    public partial class _default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string queryString = (Request.QueryString.Count > 0) ? "?" + Request.QueryString.ToString() : string.Empty;
            Response.Redirect(string.Format("home.aspx{0}", queryString));
        }
    }
}
