/*
 * Renders a diagram knowledge-base object to a bitmap and writes it to an HTTP response.
 * WriteDiagramToResponse calls GetImage. GetImage takes a process-wide lock and stores the diagram
 * in an instance field. It then runs GetImageSTA on a separate server thread, waits for that
 * thread, and returns the bitmap the thread left in another field. A failure in rendering, or in
 * creating and starting the thread, yields an image describing the exception rather than a thrown
 * exception. The constructor registers the Nevron licence, so it is already set when rendering
 * runs.
 */
using System;
using Jalnora.Packages.Diagram;
using System.Drawing;
using CaldaTro.WebIdeProxy.Internals;
using System.Web;
using Jalnora.WinEditor.DesignerControl;
using Nevron.Utility;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.WebIdeProxy.Objects;
using System.Threading;

namespace CaldaTro.WebIdeProxy.Helpers
{
    public class DiagramHelper
    {
        private GxDiagram m_diagram;
        private Bitmap m_image;
        static bool m_NV_initialized = false;

        /// <summary>
        /// Static lock object shared by every instance, so only one diagram is rendered at a time
        /// across the process.
        /// </summary>
        private static object root = new object();
        private static string Nevron2006Q1License = "NEVRON-LICENSE-KEY";

        public DiagramHelper()
        {
            //inicializacion de la Nevron, requerida para controlar el diagrama desde la clase que edita la imagen
            InitializeNevronLicense();
        }

        /// <summary>
        /// Para que la nevron funcione tenemos que registrar su licencia y asignarsela al NLicenseManager
        /// </summary>
        private static void InitializeNevronLicense()
        {
            if (!m_NV_initialized)
            {
                NLicense L = new NLicense(Nevron2006Q1License);

                NLicenseManager.Instance.SetLicense(L);
                NLicenseManager.Instance.LockLicense = true;
            }
        }

        private Bitmap GetImage(GxDiagram diagram)
        {
            Thread thr;
            try
            {
                //Nevron no es thread safe, entonces tenemos que poner el lock
                lock (root)
                {
                    // The diagram reaches GetImageSTA through this field rather than the thread
                    // argument. The lock keeps a concurrent call on the same instance from
                    // replacing it while the render runs.
                    m_diagram = diagram;

                    // Rendering runs on a thread made by Threading.CreateServerThread. Join blocks
                    // the request thread until that thread ends, so the call is synchronous for
                    // the caller and m_image holds its result when it is read.
                    thr = Threading.CreateServerThread(new ParameterizedThreadStart(GetImageSTA));
                    thr.Start();
                    thr.Join();

                    return this.m_image;
                }
            }
            catch (Exception ex)
            {
                // Errors from creating, starting or joining the thread become an exception image,
                // so the caller always gets a bitmap back.
                return HttpGdiHelpers.WriteExceptionImage(ex);
            }
        }

        public void WriteDiagramToResponse(GxDiagram diagram, HttpResponse response)
        {
            try
            {
                Bitmap image = GetImage(diagram);
                HttpGdiHelpers.WriteImageToResponse(image, response);
            }
            catch { }
        }

        private void GetImageSTA(object req)
        {
            try
            {
                // The document is built from the wrapped KB object and then filled from the
                // Diagram part's graph before rendering. A failed cast of InnerKBObject to Diagram
                // lands in the catch below.
                DiagramDocument diag = new DiagramDocument(this.m_diagram.InnerKBObject);
                diag.UpdateFromGraph(((CaldaTro.Common.Objects.Diagram)this.m_diagram.InnerKBObject).DiagramPart.Graph);
                this.m_image = diag.RenderToBitmap();
            }
            catch (Exception ex)
            {
                // Stored in the same field as a normal result, so GetImage returns it unchanged.
                this.m_image = HttpGdiHelpers.WriteExceptionImage(ex);
            }

        }
    }
}
