/*
 * Wizard step where the user picks the package file path. The text box starts from
 * GlobalConfiguration.Config.ExportFilePath. A path chosen with Browse and text left in the box
 * both pass through CompletePackageFileNameWithExtension, and UpdateGlobalConfiguration copies the
 * box text back.
 */
using Jalnora.Gam.Packager.UI.Resources;
using System;
using System.ComponentModel;
using Jalnora.Gam.Helpers;
using System.IO;
using System.Text.RegularExpressions;
using Jalnora.Gam.Common;
using System.Windows.Forms;

namespace Jalnora.Gam.Packager.UI.StepsControls
{
    public partial class PackagerStepThree : UserControl, IStepControl
    {
        public PackagerStepThree()
        {
            InitializeComponent();
            MyInitializeComponent();
        }

        #region publics
        public string Title
        {
            get { return Strings.STEP_THREE_TITLE; }
        }

        public string Description
        {
            get { return Strings.STEP_THREE_DESC; }
        }


        public bool HasNext
        {
            get { return true; }
        }

        public bool HasPrev
        {
            get { return true; }
        }

        public bool AllowCancel
        {
            get { return true; }
        }

        public string NextAction
        {
            get { return string.Empty; }
        }

        public int Step
        {
            get;
            set;
        }

        public UserControl StepUI
        {
            get { return this; }
        }

        public void UpdateGlobalConfiguration()
        {
            GlobalConfiguration.Config.ExportFilePath = TxtFilePath.Text;
        }
        #endregion

        private void MyInitializeComponent()
        {
            LblHelp.Text = Strings.CHOOSE_EXP_FILE;
            BtnBrowse.Text = Strings.BROWSE;
            TxtFilePath.Text = GlobalConfiguration.Config.ExportFilePath;
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            // The KB name fills the placeholder in the default file name the dialog offers.
            KBInfo kb = ManagerUI.Manager.GetKbInfo();
            SaveFileDialog dlgExport = new SaveFileDialog();
            dlgExport.Filter = Strings.DLG_SAVE_FILTER;
            dlgExport.Title = Strings.DLG_SAVE_TITLE;
            dlgExport.FileName = String.Format(Strings.DLG_DEF_FILE_NAME, kb.Name);
            if (dlgExport.ShowDialog(this) == DialogResult.OK)
            {
                TxtFilePath.Text = CompletePackageFileNameWithExtension(dlgExport.FileName);
            }
        }

        /// <summary>
        /// Appends a dot and the package extension unless the path already ends with them; a path
        /// that already ends that way is returned unchanged.
        /// </summary>
        string CompletePackageFileNameWithExtension(string filePath)
        {
            string fileName = Path.GetFileName(filePath);

            // An empty path, or one ending in a directory separator, has no file name and is
            // returned as is, so an empty box stays empty.
            if (string.IsNullOrEmpty(fileName))
            {
                return filePath;
            }

            Regex regex = new Regex(string.Format(@".*\.{0}$", Constants.GAM_DEPLOY_PACKAGE_FILE_EXTENSION));

            if (!regex.IsMatch(filePath))
            {
                fileName = fileName + "." + Constants.GAM_DEPLOY_PACKAGE_FILE_EXTENSION;
            }

            // For a bare name such as kb the directory part is empty, so Combine returns just kb
            // plus the extension; otherwise the folder is kept.
            return Path.Combine(Path.GetDirectoryName(filePath), fileName);
        }

        private void TxtFilePath_Leave(object sender, EventArgs e)
        {
            try
            {
                // Normalising on Leave gives typed paths the extension too, not only those chosen
                // with Browse; invalid characters make the Path calls throw ArgumentException.
                TxtFilePath.Text = CompletePackageFileNameWithExtension(TxtFilePath.Text);
            }
            catch (ArgumentException)
            {
                // A path with invalid characters is left as typed.
            }
        }
    }
}
