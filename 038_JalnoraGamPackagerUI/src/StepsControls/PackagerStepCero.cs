/*
 * First wizard step, which collects the GAM administrator's user name and password. Its step
 * properties are settable and raise PropertyChanged only when a value actually changes, so a host
 * can follow HasNext and the other properties. Every change to either text box recomputes HasNext,
 * so Next is offered only when both boxes are non-empty. The boxes start with the values already
 * in the shared configuration, and UpdateGlobalConfiguration writes the current text back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.Gam.Packager.UI.Resources;

namespace Jalnora.Gam.Packager.UI.StepsControls
{
    public partial class PackagerStepCero : UserControl, IStepControl
    {
        public PackagerStepCero()
        {
            InitializeComponent();
            this.MyInitializeComponent();
        }

        #region IStepControl Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter here returns early on an equal value, so a repeated assignment raises no
        /// event.
        /// </summary>
        public string Title
        {
            get { return this._Title; }
            set
            {
                if (this._Title == value)
                    return;
                this._Title = value;
                this.Notify("Title");
            }
        }

        public string Description
        {
            get { return this._Description; }
            set
            {
                if (this._Description == value)
                    return;
                this._Description = value;
                this.Notify("Description");
            }
        }

        public string NextAction
        {
            get { return this._NextAction; }
            set
            {
                if (this._NextAction == value)
                    return;
                this._NextAction = value;
                this.Notify("NextAction");
            }
        }

        public bool HasNext
        {
            get { return this._HasNext; }
            set
            {
                if (this._HasNext == value)
                    return;
                this._HasNext = value;
                this.Notify("HasNext");
            }
        }

        public bool HasPrev
        {
            get { return this._HasPrev; }
            set
            {
                if (this._HasPrev == value)
                    return;
                this._HasPrev = value;
                this.Notify("HasPrev");
            }
        }

        public bool AllowCancel
        {
            get { return this._AllowCancel; }
            set
            {
                if (this._AllowCancel == value)
                    return;
                this._AllowCancel = value;
                this.Notify("AllowCancel");
            }
        }

        public int Step
        {
            get { return this._Step; }
            set
            {
                if (this._Step == value)
                    return;
                this._Step = value;
                this.Notify("Step");
            }
        }

        public UserControl StepUI
        {
            get { return this; }
        }

        /// <summary>
        /// The text is copied as it is, including empty strings.
        /// </summary>
        public void UpdateGlobalConfiguration()
        {
            GlobalConfiguration.Config.GamAdminName = this.TxtUser.Text;
            GlobalConfiguration.Config.GamAdminPass = this.TxtPassword.Text;
        }
        #endregion IStepControl Members


        #region MyMethods

        /// <summary>
        /// Runs in the constructor before any handler can subscribe, so these notifications reach
        /// no one. Filling the boxes fires TextChanged, which can change HasNext back to false. If
        /// the stored values leave the boxes unchanged, HasNext keeps the true set here.
        /// </summary>
        private void MyInitializeComponent()
        {
            this.Title = Strings.STEP_CERO_TITLE;
            this.Description = Strings.STEP_CERO_DSC;
            this.NextAction = String.Empty;
            this.HasNext = true;
            this.HasPrev = false;
            this.AllowCancel = true;

            this.TxtPassword.Text = GlobalConfiguration.Config.GamAdminPass;
            this.TxtUser.Text = GlobalConfiguration.Config.GamAdminName;
        }

        /// <summary>
        /// The event is raised with this control as sender only when at least one handler is
        /// attached.
        /// </summary>
        private void Notify(string propertyName)
        {
            if (this.PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion MyMethods


        #region PrivateMembers

        private string _Title;
        private string _Description;
        private string _NextAction;
        private bool _HasNext;
        private bool _HasPrev;
        private bool _AllowCancel;
        private int _Step;

        #endregion PrivateMembers

        /// <summary>
        /// User "admin" with an empty password gives false; both non-empty gives true.
        /// </summary>
        private void TextBlocks_TextChanged(object sender, EventArgs e)
        {
            this.HasNext = !String.IsNullOrEmpty(this.TxtPassword.Text) &&
                !String.IsNullOrEmpty(this.TxtUser.Text);
        }
    }
}
