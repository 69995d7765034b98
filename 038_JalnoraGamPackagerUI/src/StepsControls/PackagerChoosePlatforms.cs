/*
 * Wizard step that shows the shared configuration's platforms as a checklist, leaving out the
 * knowledge base's own DBMS, and copies the user's checks back into the configuration. The list is
 * filled once when the control is constructed, using each platform's current checked state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.Gam.Common;
using Jalnora.Gam.Packager.UI.Resources;

namespace Jalnora.Gam.Packager.UI.StepsControls
{
    public partial class PackagerChoosePlatforms : UserControl, IStepControl
    {
        public PackagerChoosePlatforms()
        {
            InitializeComponent();
            MyInitializeComponent();
        }

        #region IStepControl Members

        public string Title
        {
            get { return Strings.STEP_SHOOSE_PLATFORMS_TITLE; }
        }

        public string Description
        {
            get { return Strings.STEP_SHOOSE_PLATFORMS_DSC; }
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
            get { return String.Empty; }
        }

        public int Step{get;set;}

        public UserControl StepUI
        {
            get { return this; }    
        }

        /// <summary>
        /// Each listed DBMS is matched to its Platform by Code, and that Platform's IsChecked is
        /// set from the box; platforms left out of the list are never changed here.
        /// </summary>
        public void UpdateGlobalConfiguration()
        {
            for (int i = 0; i < this.ChkListBxAvailablePlatforms.Items.Count; i++)
            {
                DbmsTypes item = (DbmsTypes)this.ChkListBxAvailablePlatforms.Items[i];
                bool isChecken = this.ChkListBxAvailablePlatforms.GetItemChecked(i);

                foreach (GlobalConfiguration.Platform value in GlobalConfiguration.Config.Platforms)
                {
                    if (value.Dbms.Code == item.Code)
                    {
                        //fuerzo por las dudas a true en caso de que no este el target
                        isChecken = isChecken || value.Dbms.Code == ManagerUI.Manager.GetKbInfo().Dbms;
                        value.IsChecked = isChecken;
                    }
                }

            }

        }
        #endregion IStepControl Members

        #region MyMethods

        /// <summary>
        /// The DbmsTypes objects themselves are stored as items so that UpdateGlobalConfiguration
        /// can cast them back; after a Full export type, every listed platform starts checked.
        /// </summary>
        private void MyInitializeComponent()
        {
            this.ChkListBxAvailablePlatforms.Items.Clear();
            foreach (GlobalConfiguration.Platform item in GlobalConfiguration.Config.Platforms)
            {
                if (item.Dbms.Code == ManagerUI.Manager.GetKbInfo().Dbms)
                    continue;

                this.ChkListBxAvailablePlatforms.Items.Add(item.Dbms, item.IsChecked);
            }
            this.TxtChoosePlatforms.Text = Strings.CHOOSE_PLATFORMS;
        }


        #endregion MyMethods
    }
}
