/*
 * A Windows Forms control that turns XML files into HTML reports through XSLT stylesheets and
 * shows them in an embedded web browser. ShowObjectFile and ShowAttributeFile pass a stylesheet
 * and the input path to ReportGenerator, register the generated file for deletion and navigate to
 * it. The current page is held in htmlFile, and two stacks, backPages and nextPages, give
 * browser-style history for Back and Next. ClearFile resets the page, the object name and both
 * stacks. SaveReportToFile copies the current HTML to a path the user picks.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.GX;
using System.IO;
using System.Text;
using AxSHDocVw;
using Jalnora.ReverseEngineering.Config.Util;

namespace Jalnora.ReverseEngineering.Controls
{
	public class GXReport : System.Windows.Forms.UserControl
	{
        private AxSHDocVw.AxWebBrowser browser;
        private ReportGenerator reportGenerator;        
        //for internal events
        private ExternalObjectInt external;
        private Interop.MSHtmMst.ICustomDoc custDoc;
        private string htmlFile, objectName;
        /// <summary>
        /// History stacks of generated HTML paths; the top of backPages is the page shown before
        /// htmlFile.
        /// </summary>
        private Stack backPages, nextPages;
        private SaveFileDialog saveFileDlg;
        private System.Windows.Forms.Panel bottomPanel;
		
        private System.ComponentModel.IContainer components = null;

		public GXReport()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			this.backPages = new Stack();
            this.nextPages = new Stack();

			//Create the external object and connect it to the WebBrowser control
			this.ClearFile();
			external = new ExternalObjectImpl();
            custDoc = (Interop.MSHtmMst.ICustomDoc)browser.Document;
			// Connects the external object to the browser document through a UI handler.
			custDoc.SetUIHandler(new ExternalObjectEventHandler(external));
		    this.reportGenerator = new ReportGenerator();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GXReport));
            this.browser = new AxSHDocVw.AxWebBrowser();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.bottomPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.browser)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // browser
            //
            resources.ApplyResources(this.browser, "browser");
            this.browser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browser.OcxState")));
            // 
            // saveFileDlg
            //
            resources.ApplyResources(this.saveFileDlg, "saveFileDlg");
            this.saveFileDlg.RestoreDirectory = true;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.browser);
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Name = "bottomPanel";
            // 
            // GXReport
            //
            this.Controls.Add(this.bottomPanel);
            this.Name = "GXReport";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.browser)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        #region Getters

        /// <summary>
        /// Path of the generated HTML now shown, or an empty string after ClearFile or a failed
        /// generation.
        /// </summary>
        public string HtmlFile
        {
            get
            {
                return htmlFile;
            }            
        }

        /// <summary>
        /// Set by the caller; SaveReportToFile uses it as the default file name and does nothing
        /// while it is empty.
        /// </summary>
        public string ObjectName
        {
            get
            {
                return objectName;
            }
            set
            {
                objectName = value;
            }
        }
        #endregion
		#region Private methods
        private void EnableDisableControls()
        {
        }
		#endregion
		#region Control events
        public void ClearFile()
        {
            browser.Navigate("about:blank");
            htmlFile = "";
            objectName = "";
            backPages.Clear();
            nextPages.Clear();
            this.EnableDisableControls();
        }

        public void ShowObjectFile(string path)
        {
            try
            {
                // Only a real page goes onto the back stack, and opening a new report drops
                // forward history. Example: A shown, then B gives back=[A]; Back gives next=[B]
                // and shows A; opening C gives back=[A], next=[] and shows C.
                if (!htmlFile.Trim().Equals("")) {
                    backPages.Push(htmlFile);
                    nextPages.Clear();
                }                
                // The stylesheet is read from a fixed folder under the application's startup
                // directory.
                string xslFile = System.Windows.Forms.Application.StartupPath + "\\Packages\\ReverseEngineering\\synenor.xslt";
                htmlFile = reportGenerator.GenerateReport(xslFile, path, Encoding.UTF8);
                
                // The generated HTML is a temporary file, so its path goes onto the shared file
                // manager's delete list.
                DVGSystemClass.Instance.FilesManager.AddFileToDelete(htmlFile);

                browser.Navigate(htmlFile);

                this.EnableDisableControls();
            }
            catch (Exception e)
            {
                // On failure, the page and all history are reset, so Back and Next do nothing
                // until a report succeeds.
                this.ClearFile();
                DVGSystemClass.Instance.HandleError("Error generating report", e);
            }
        }

        public void ShowAttributeFile(string path)
        {
            try
            {
                // Same history handling as ShowObjectFile; only the stylesheet differs.
                if (!htmlFile.Trim().Equals(""))
                {
                    backPages.Push(htmlFile);
                    nextPages.Clear();
                }
                string xslFile = System.Windows.Forms.Application.StartupPath + "\\Packages\\ReverseEngineering\\gxattribute.xslt";
                htmlFile = reportGenerator.GenerateReport(xslFile, path, Encoding.UTF8);
                
                DVGSystemClass.Instance.FilesManager.AddFileToDelete(htmlFile);

                browser.Navigate(htmlFile);

                this.EnableDisableControls();
            }
            catch (Exception e)
            {
                this.ClearFile();
                DVGSystemClass.Instance.HandleError("Error generating report", e);
            }
        }

		public void SaveReportToFile()
		{
            try
            {
                // Both a current page and an object name are needed; the copy overwrites an
                // existing target file.
                if (!objectName.Trim().Equals("") && !htmlFile.Trim().Equals(""))
                {
                    saveFileDlg.FileName = objectName + ".html";
                    if (saveFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        File.Copy(htmlFile, saveFileDlg.FileName, true);
                    }
                }
            }
            catch (Exception e)
            {
                DVGSystemClass.Instance.HandleError("Error saving file", e);
            }
            finally
            {
                saveFileDlg.Dispose();
            }
		}

        public void Back()
        {
            try
            {
                // Moves the current page onto the forward stack and shows the previous one; any
                // exception is swallowed.
                if (backPages.Count != 0 && !htmlFile.Trim().Equals(""))
                {
                    nextPages.Push(htmlFile);
                    htmlFile = (string)backPages.Pop();
                    browser.Navigate(htmlFile);
                    this.EnableDisableControls();
                }
            }
            catch { }
        }

        public void Next()
        {
            try
            {
                // Mirror of Back: the current page goes onto the back stack and the most recent
                // forward page is shown.
                if (nextPages.Count != 0 && !htmlFile.Trim().Equals(""))
                {
                    backPages.Push(htmlFile);
                    htmlFile = (string)nextPages.Pop();
                    browser.Navigate(htmlFile);
                    this.EnableDisableControls();
                }
            }
            catch { }
        }

		#endregion
	}
}
