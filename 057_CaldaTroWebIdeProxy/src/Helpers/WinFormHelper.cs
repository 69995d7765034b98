/*
 * Renders a form in a chosen form class into a bitmap and writes it to the HTTP response.
 * WriteWinFormToResponse maps the requested class word to a FormType and searches the form's
 * definitions for a form class entity of that type. It renders with that entity's name. GetImage
 * hands the part and class name to a worker thread through fields under a static lock, waits on
 * Join, and the worker draws the designer's root control.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.WebIdeProxy.Internals;
using CaldaTro.WebIdeProxy.Objects;
using CaldaTro.WebIdeProxy.Parts;
using Jalnora.Packages.Editors.Win;
using Jalnora.Udm.Framework;
using Jalnora.WinEditor.DesignerControl;
using System.Threading;

namespace CaldaTro.WebIdeProxy.Helpers
{
	public class WinFormHelper
	{
        private String m_formClass = "Windows";
		private GxWinFormPart m_part;
		private System.Drawing.Bitmap m_image;
		#region Initialize
		private Bitmap GetImage(GxWinFormPart part, string formClass)
		{
			Bitmap result;
			try
			{
				lock (root)
				{
					m_part = part;
                    // Overwrites the default "Windows" on every render, and the worker reads it to
                    // resolve the form class.
                    m_formClass = formClass;

                    Thread thread = Threading.CreateServerThread(GetImageSTA);
                    thread.Start();
					thread.Join();
					result = m_image;
				}
			}
			catch (Exception ex)
			{
				result = HttpGdiHelpers.WriteExceptionImage(ex);
			}
			return result;
		}
        #endregion

        #region Public methods
        public void WriteWinFormToResponse(GxWinFormPart form, HttpResponse response, string formClass)
		{
			try
			{
				// When no definition matches, this 1 by 1 bitmap is what gets written.
				System.Drawing.Bitmap result = new System.Drawing.Bitmap(1,1);
                //Assume type 2 "web"
				CaldaTro.Common.Parts.Form.FormType formType = FormType.Web;
                // Any value other than "text" or "mobile", ignoring case and surrounding spaces,
                // selects Web.
                if (formClass.ToLower().Trim() == "text")
                {
                    formType = FormType.Text;
                }
                else if (formClass.ToLower().Trim() == "mobile")
                {
                    formType = FormType.Mobile;
                }
				// Each definition key is looked up as a FormClassEntity; the first one whose
				// FormType matches is rendered and the loop stops.
				foreach (int guid in form.InnerPart.MyDocument.Definitions.Keys)
				{
					Entity formClassEntity = form.InnerPart.Model.Objects.GetEntity(typeof(FormClassEntity).GUID, guid);
					if (formClassEntity != null)
					{
						FormClassEntity e = new FormClassEntity(form.InnerPart.Model);
						// Loads the stored entity into a typed FormClassEntity so its FormType and
						// Name can be read.
						Entity.LoadFrom<FormClassEntity>(e, formClassEntity);
						if (e.FormType == formType)
						{
                            result = GetImage(form, e.Name);
							break;
						}
					}
				}
				HttpGdiHelpers.WriteImageToResponse(result, response);
			}
			catch
			{
			}
		}
		#endregion

		#region Threaded methods
		private static object root = new object();
		private void GetImageSTA(object req)
		{
			try
			{
				Application.EnableVisualStyles();
				using (WinFormEditor wfe = new WinFormEditor())
				{
					wfe.Object = m_part.InnerPart.KBObject;
					CaldaTro.Common.Parts.Form.DOM.FormClass formClass = FormClassManager.GetByName(m_part.InnerPart.Model, m_formClass);
                    using (HostControl hc = wfe.GetRootControl(m_part.InnerPart, formClass))
					{
						// Pumps pending messages so the root control is laid out before its size
						// is read and it is drawn.
						Application.DoEvents();
						m_image = new System.Drawing.Bitmap(hc.RootControl.Width, hc.RootControl.Height);
						hc.RootControl.DrawToBitmap(m_image, new Rectangle(0, 0, hc.RootControl.Width, hc.RootControl.Height));
					}
				}
			}
			catch (Exception ex)
			{
				m_image = HttpGdiHelpers.WriteExceptionImage(ex);
			}
		}
		#endregion
	}
}
