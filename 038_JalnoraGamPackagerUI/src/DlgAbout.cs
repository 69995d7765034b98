using System;
using System.Windows.Forms;
using System.Reflection;
using Jalnora.Gam.Packager.UI.Resources;
using Jalnora.Gam.Common;

namespace Jalnora.Gam.Packager.UI
{
    /// <summary>
    /// Dialog for Information about GAM Deployer
    /// </summary>
    public partial class DlgAbout : Form
    {
        private const string DEFAULT_COPYRIGHT = "Copyright © 1988-2012 Jalnora. All rights reserved";
        /// <summary>
        /// Set once by the static constructor before any instance exists, and never empty, because
        /// a missing or empty attribute value falls back to the default.
        /// </summary>
        private static readonly string COPYRIGHT;

        static DlgAbout()
        {
            // get the copyright applicted to the assembly
            string copyright = String.Empty;
            try
            {
                object[] customAttrs = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (customAttrs != null && customAttrs.Length > 0)
                    copyright = ((AssemblyCopyrightAttribute)customAttrs[0]).Copyright;
            }
            catch
            {
                // no handling in case some problems occur when trying to execute GetCustomAttributes
            }
            COPYRIGHT = String.IsNullOrEmpty(copyright) ? DEFAULT_COPYRIGHT : copyright;
        }
        
        public DlgAbout()
        {
            InitializeComponent();
        }

        private void DlgAbout_Paint(object sender, PaintEventArgs e)
        {
            LblProdName.Text = Constants.TOOL_PROD_NAME;
            LblProdVersion.Text = String.Format(Strings.ABOUT_PRODUCT_VERSION, Constants.GAM_VERSION);
            LblProdCopyright.Text = COPYRIGHT;

            LblToolVersion.Text = String.Format(Strings.ABOUT_TOOL_VERSION, Assembly.GetEntryAssembly().GetName().Version);
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
