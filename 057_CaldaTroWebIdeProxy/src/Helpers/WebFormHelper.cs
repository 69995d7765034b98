/*
 * Renders a web form into a bitmap and writes it to the HTTP response. The form's preview HTML,
 * with a stylesheet link to its theme CSS put in front, is loaded into a WinForms WebBrowser on a
 * separate thread, and the browser is drawn into a bitmap. GetImage puts the part in a field,
 * starts the worker and waits on Join under a static lock, then reads the bitmap field back.
 * GetCss writes the theme's CSS and images into the knowledge base folder before it returns the
 * CSS path.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Tracing;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.WebIdeProxy.Internals;
using CaldaTro.WebIdeProxy.Parts;
using Jalnora.Udm.Framework;

namespace CaldaTro.WebIdeProxy.Helpers
{
    public class WebFormHelper
    {
        /// <summary>
        /// Read once per instance from the app settings, ignoring case; when true, the HTML source
        /// is drawn below the form image.
        /// </summary>
        private readonly bool m_DrawFormHtml = string.Equals(ConfigurationManager.AppSettings["DebugWebformHtml"], "true", StringComparison.InvariantCultureIgnoreCase);
        private Bitmap m_Bmp;
        private static readonly object m_Root = new object();
        private GxWebFormPart m_Part;
        /// <summary>
        /// Set only by the DocumentCompleted handler and only ever set to true here. On a second
        /// render with the same instance, the wait loop ends at once.
        /// </summary>
        private bool m_DocumentCompleted;
        private void GetImageSTA(object req)
        {
            TraceManager.Debug("Generating webform image");
            try
            {
                String html = WebFormRender.RenderForm(m_Part.InnerPart, GetXmlOptions.Preview);

                // agrega la clase path para resolver provisoriamente el tema.
                html = string.Format("{0}{1}",
                    string.Format("<link rel=\"stylesheet\" type=\"text/css\" href=\"{0}\" >", GetCss()),
                    html);

                using (WebBrowser web = new WebBrowser())
                {
                    web.ScrollBarsEnabled = false;
                    web.ScriptErrorsSuppressed = true;
                    web.DocumentCompleted += WebOnDocumentCompleted;
                    try
                    {
                        // Setting DocumentText starts an asynchronous load. The loop pumps
                        // messages with DoEvents until the handler sets the flag, because the
                        // event is raised only while messages are processed. The loop has no
                        // timeout.
                        web.DocumentText = html;
                        while (!m_DocumentCompleted)
                        {
                            Application.DoEvents();
                        }
                    }
                    finally
                    {
                        // The handler is removed in finally, so it is detached even when the load
                        // loop throws.
                        web.DocumentCompleted -= WebOnDocumentCompleted;
                    }
                    // The body's scroll rectangle gives the full content size. Resizing the
                    // control to it lets DrawToBitmap capture all of the content.
                    int width = web.Document.Body.ScrollRectangle.Width;
                    int height = web.Document.Body.ScrollRectangle.Height;

                    //Hack: para que respete el contenido del webbrowser
                    web.Width = width;
                    web.Height = height;

                    if (m_DrawFormHtml) //makes debbuging html easy
                    {
                        // The debug bitmap is at least 500 wide and 500 taller than the form. The
                        // form fills the top, and the HTML text is drawn in a 500 by 500 area
                        // starting at y equal to the form height.
                        m_Bmp = new Bitmap(Math.Max(width, 500), height + 500);
                        web.DrawToBitmap(m_Bmp, new Rectangle(0, 0, width, height));
                        HttpGdiHelpers.WriteExceptionImage(new Exception("BEGIN HTML" + Environment.NewLine + html + Environment.NewLine + "END HTML"), 0, height, 500, 500, m_Bmp);
                    }
                    else
                    {
                        m_Bmp = new Bitmap(width, height);
                        web.DrawToBitmap(m_Bmp, new Rectangle(0, 0, width, height));
                    }
                }
            }
            catch (Exception e)
            {
                // A failure leaves an exception image in the field, so GetImage still returns a
                // bitmap.
                m_Bmp = HttpGdiHelpers.WriteExceptionImage(e);
            }
        }

        /// <summary>
        /// DocumentCompleted can fire before the page is fully loaded, so the ready state or the
        /// top-level address is checked too.
        /// </summary>
        private void WebOnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs webBrowserDocumentCompletedEventArgs)
        {
            WebBrowser webBrowser = (WebBrowser)sender;
            // Completion is accepted when the ready state is Complete or when the event is for the
            // browser's top-level URL. Other events are only traced.
            if (webBrowser.ReadyState == WebBrowserReadyState.Complete || webBrowserDocumentCompletedEventArgs.Url == webBrowser.Url)
            {
                m_DocumentCompleted = true;
                return;
            }
            TraceManager.Debug("DocumentCompleted triggered, but not ready yet");
        }

        public void WriteWebFormToResponse(GxWebFormPart form, HttpResponse response)
        {
            try
            {
                Bitmap result = GetImage(form);
                HttpGdiHelpers.WriteImageToResponse(result, response);
            }
            catch (Exception ex)
            {
                TraceManager.Error("Unable to generate webform image", ex);
            }
        }

        #region Initialize
        private Bitmap GetImage(GxWebFormPart part)
        {
            Bitmap result;
            try
            {
                lock (m_Root)
                {
                    m_Part = part;
                    Thread thread = Threading.CreateServerThread(GetImageSTA);
                    thread.Start();
                    thread.Join();
                    result = m_Bmp;
                }
            }
            catch (Exception ex)
            {
                result = HttpGdiHelpers.WriteExceptionImage(ex);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Returns the path of a CSS file written for the form's Theme property. It returns empty
        /// when there is no theme reference or the theme cannot be loaded from the design model.
        /// Example: theme name "Carmine" gives "&lt;KB location&gt;/Carmine.css", and images go
        /// under "&lt;KB location&gt;/&lt;ImagesPrefix&gt;Resources".
        /// </summary>
        private String GetCss()
        {
            KBObjectReference theme = m_Part.InnerPart.KBObject.GetPropertyValue("Theme") as KBObjectReference;
            if (theme != null)
            {
                String nameObj = System.ComponentModel.TypeDescriptor.GetConverter(theme).ConvertToString(
                    new TypeDescriptorContext(null, m_Part.InnerPart.KBObject), theme);
                String cssPath = Path.Combine(m_Part.InnerPart.KBObject.KB.Location, String.Format("{0}.css", nameObj));
                // The same relative subpath is passed to WriteCssSourceToFile, next to the folder
                // the images are saved into.
                String subPath = CaldaTro.Common.ConfigGx.ConfigGx.GetValue(m_Part.InnerPart.KBObject.KB, "ImagesPrefix") + "Resources";
                String imgPath = Path.Combine(m_Part.InnerPart.KBObject.KB.Location, subPath);

                // The folder is created before SaveImagesTo writes into it.
                if (!Directory.Exists(imgPath))
                {
                    Directory.CreateDirectory(imgPath);
                }

                Theme designTheme = Jalnora.Architecture.Common.Objects.KBObject.Get(m_Part.InnerPart.KBObject.Model.GetDesignModel(),
                                                                                    theme.EntityKey) as Theme;
                if (designTheme != null)
                {
                    designTheme.WriteCssSourceToFile(cssPath, subPath, true);
                    designTheme.SaveImagesTo(imgPath);
                    return cssPath;
                }
            }

            return string.Empty;
        }
    }
}
