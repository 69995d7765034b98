/*
 * A user control that edits the ODBC part of a ConnectionInfo. One combo chooses between "Driver"
 * and "Datasource", a second combo lists the drivers or data sources for that choice, and two edit
 * fields hold the Informix host and service. ConnectionInformation must be set first, since every
 * other path reads connInfo, and setting it fills the mechanism list. ConnectionInfoToControls
 * copies stored property values into the fields, and ControlsToConnectionInfo writes them back. A
 * change of mechanism text saves the fields, reloads the second list, raises MechanismChanged and
 * re-enables the Informix fields from their properties' Visible flags, except for connections
 * loaded from a file.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Config;
using Jalnora.ReverseEngineering.Config.Properties;
using Jalnora.ReverseEngineering.Controls.Resources;

namespace Jalnora.ReverseEngineering.Controls
{
	/// <summary>
	/// Summary description for ODBCControls.
	/// </summary>
	public class ODBCControls : System.Windows.Forms.UserControl
	{
        public delegate void MechanismChangedEventHandler(object sender, EventArgs e);

        private BrowseableEdit driverDatasource;
		private BrowseableEdit odbcMechanism;
		private BrowseableEdit informixHost;
		private BrowseableEdit informixService;
        public static int CTRL_SIZE = 58;
        /// <summary>
        /// Backing delegate for MechanismChanged; it is null while nobody is subscribed.
        /// </summary>
        private MechanismChangedEventHandler mechanismChanged = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Connection being edited; it is null until ConnectionInformation is set, and most methods
        /// below read it without a null check.
        /// </summary>
        private ConnectionInfo connInfo;

        public ODBCControls()
		{
            InitializeComponent();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ODBCControls));
            this.driverDatasource = new Jalnora.ReverseEngineering.Controls.BrowseableEdit();
            this.odbcMechanism = new Jalnora.ReverseEngineering.Controls.BrowseableEdit();
            this.informixHost = new Jalnora.ReverseEngineering.Controls.BrowseableEdit();
            this.informixService = new Jalnora.ReverseEngineering.Controls.BrowseableEdit();
            this.SuspendLayout();
            // 
            // driverDatasource
            // 
            this.driverDatasource.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.None;
            this.driverDatasource.ButtonVisible = false;
            this.driverDatasource.Checked = false;
            this.driverDatasource.ConcatenatePaths = false;
            this.driverDatasource.ControlSize = Jalnora.ReverseEngineering.Config.ControlSizes.Big;
            this.driverDatasource.ControlType = Jalnora.ReverseEngineering.Config.ControlTypes.Combo;
            this.driverDatasource.DialogTitle = "";
            this.driverDatasource.Editable = false;
            this.driverDatasource.Filter = "";
            this.driverDatasource.LabelTextResourceId = "driverDatasource";
            resources.ApplyResources(this.driverDatasource, "driverDatasource");
            this.driverDatasource.Name = "driverDatasource";
            this.driverDatasource.NumericInput = false;
            this.driverDatasource.PasswordChar = '\0';
            // 
            // odbcMechanism
            // 
            this.odbcMechanism.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.None;
            this.odbcMechanism.ButtonVisible = false;
            this.odbcMechanism.Checked = false;
            this.odbcMechanism.ConcatenatePaths = false;
            this.odbcMechanism.ControlSize = Jalnora.ReverseEngineering.Config.ControlSizes.Big;
            this.odbcMechanism.ControlType = Jalnora.ReverseEngineering.Config.ControlTypes.Combo;
            this.odbcMechanism.DialogTitle = "";
            this.odbcMechanism.Editable = false;
            this.odbcMechanism.Filter = "";
            this.odbcMechanism.LabelTextResourceId = "odbcMechanism";
            resources.ApplyResources(this.odbcMechanism, "odbcMechanism");
            this.odbcMechanism.Name = "odbcMechanism";
            this.odbcMechanism.NumericInput = false;
            this.odbcMechanism.PasswordChar = '\0';
            this.odbcMechanism.TextChanged += new Jalnora.ReverseEngineering.Controls.BrowseableEdit.TextChangedEventHandler(this.odbcMechanism_TextChanged);
            // 
            // informixHost
            // 
            this.informixHost.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.None;
            this.informixHost.ButtonVisible = false;
            this.informixHost.Checked = false;
            this.informixHost.ConcatenatePaths = false;
            this.informixHost.ControlSize = Jalnora.ReverseEngineering.Config.ControlSizes.Big;
            this.informixHost.ControlType = Jalnora.ReverseEngineering.Config.ControlTypes.Edit;
            this.informixHost.DialogTitle = "";
            this.informixHost.Editable = true;
            this.informixHost.Filter = "";
            this.informixHost.LabelTextResourceId = "informixHost";
            resources.ApplyResources(this.informixHost, "informixHost");
            this.informixHost.Name = "informixHost";
            this.informixHost.NumericInput = false;
            this.informixHost.PasswordChar = '\0';
            // 
            // informixService
            // 
            this.informixService.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.None;
            this.informixService.ButtonVisible = false;
            this.informixService.Checked = false;
            this.informixService.ConcatenatePaths = false;
            this.informixService.ControlSize = Jalnora.ReverseEngineering.Config.ControlSizes.Big;
            this.informixService.ControlType = Jalnora.ReverseEngineering.Config.ControlTypes.Edit;
            this.informixService.DialogTitle = "";
            this.informixService.Editable = true;
            this.informixService.Filter = "";
            this.informixService.LabelTextResourceId = "informixService";
            resources.ApplyResources(this.informixService, "informixService");
            this.informixService.Name = "informixService";
            this.informixService.NumericInput = false;
            this.informixService.PasswordChar = '\0';
            // 
            // ODBCControls
            // 
            this.Controls.Add(this.informixService);
            this.Controls.Add(this.informixHost);
            this.Controls.Add(this.driverDatasource);
            this.Controls.Add(this.odbcMechanism);
            this.Name = "ODBCControls";
            this.ResumeLayout(false);
            
        }
        #endregion

        #region Events

        public event MechanismChangedEventHandler MechanismChanged
        {
            add
            {
                mechanismChanged += value;
            }
            remove
            {
                mechanismChanged -= value;
            }
        }

        /// <summary>
        /// Raises MechanismChanged with a new EventArgs and does nothing when there are no
        /// subscribers.
        /// </summary>
        private void DoMechanismChanged()
        {
            if (mechanismChanged != null)
            {
                mechanismChanged(this, new EventArgs());
            }
        }

        #endregion

        #region Properties
        
        public ConnectionInfo ConnectionInformation
        {
            get
            {
                return connInfo;
            }
            set
            {
                connInfo = value;
                // Assigning null only clears the field; the controls keep what they already show.
                if (connInfo != null)
                {
                    InitWindowControls();
                }
            }
        }
        
        #endregion

        #region Private Methods
        
        private void InitWindowControls()
        {
            SetODBCMechanisms();
        }

        private void SetODBCMechanisms()
        {
            // For a connection loaded from a file, the mechanism list is neither cleared nor
            // refilled.
            if (connInfo.LoadedFromFile)
            {
                return;
            }
            
            odbcMechanism.ClearItems();
            // The Mechanism property's converter supplies the allowed values. A null converter
            // leaves the list empty, and a converter of any other type makes the cast throw
            // InvalidCastException.
            CustomStringConverter converter = (CustomStringConverter) connInfo.Properties.GetProperty("Mechanism").Converter;
            if (converter != null)
            {
                foreach (string mechValue in converter.GetValuesArray())
                {
                    odbcMechanism.AddItem(mechValue);
                }

                //Set Mechanism property according to Product in Genexus; v9 have ODBC Driver as default option. In previous verion, the default is Datasource
                if (DVGSystemClass.Product == DVGSystemClass.Products.GeneXus)
                {
                    // If assigning Text raises TextChanged, odbcMechanism_TextChanged runs here
                    // and fills the driver or data source list.
                    odbcMechanism.Text = "Driver";
                }
                else
                {
                    odbcMechanism.Text = "Datasource";
                }
            }
        }

        private void SetODBCMechItems()
        {
            if (connInfo.LoadedFromFile)
            {
                return;
            }
            string mechanism = "";
            // Maps the mechanism choice to the property holding its values and relabels the second
            // combo: "Driver" reads ODBCDriver and "Datasource" reads Datasource. Any other text
            // leaves mechanism empty and the label unchanged.
            if (odbcMechanism.Text.Equals("Driver"))
            {
                mechanism = "ODBCDriver";
                driverDatasource.LabelText = MessagesLabels.odbcdriver;
            }
            else if (odbcMechanism.Text.Equals("Datasource"))
            {
                mechanism = "Datasource";
                driverDatasource.LabelText = MessagesLabels.datasource;

            }

            driverDatasource.ClearItems();
            CustomStringConverter converter = (CustomStringConverter) connInfo.Properties.GetProperty(mechanism).Converter;
            if (converter != null)
            {
                string firstValue = "";
                // firstValue keeps the first non-empty entry: for values "", "A", "B" the list
                // gets all three and the text becomes "A". With no non-empty value the text is "".
                foreach (string val in converter.GetValuesArray())
                {
                    if (firstValue.Equals(""))
                    {
                        firstValue = val; 
                    }
                    driverDatasource.AddItem(val);
                }
                driverDatasource.Text = firstValue;
            }
        }

        #endregion

        #region Public Methods
        
        public void ConnectionInfoToControls()
        {
            // ObjectToProperties and RefreshProperties run before any value is read, the reverse
            // of the two calls that end ControlsToConnectionInfo.
            connInfo.ObjectToProperties();
            connInfo.RefreshProperties();            
            string mechValue = connInfo.Properties.GetProperty("Mechanism").Value.ToString();
            // The fields are filled first, so the handler below writes the stored values back.
            driverDatasource.Text = connInfo.Properties.GetProperty(mechValue.Equals("Driver") ? "ODBCDriver" : "Datasource").Value.ToString();
            informixHost.Text = connInfo.Properties.GetProperty("InformixHost").Value.ToString();
            informixService.Text = connInfo.Properties.GetProperty("InformixService").Value.ToString(); 
            // An empty stored mechanism keeps whatever the combo already shows.
            if (!mechValue.Equals(""))
            {
                odbcMechanism.Text = mechValue;
            }            
            // The branch is chosen from the combo text rather than mechValue, so an empty stored
            // value falls back to the current choice. The field is then set again from the
            // matching property, with the matching label.
            if (odbcMechanism.Text.Equals("Driver"))
            {
                driverDatasource.LabelText = MessagesLabels.odbcdriver;
                driverDatasource.Text = connInfo.Properties.GetProperty("ODBCDriver").Value.ToString();;
            }
            else if (odbcMechanism.Text.Equals("Datasource"))
            {
                driverDatasource.LabelText = MessagesLabels.datasource;
                driverDatasource.Text = connInfo.Properties.GetProperty("Datasource").Value.ToString();
            }

            UpdateControlsVisibility();

        }
        
        public void ControlsToConnectionInfo()
        {
            connInfo.Properties.GetProperty("Mechanism").Value = odbcMechanism.Text;
            // ODBCDriver and Datasource both receive the same combo text; the Mechanism value
            // written above decides which one ConnectionInfoToControls reads back.
            connInfo.Properties.GetProperty("ODBCDriver").Value = driverDatasource.Text;
            connInfo.Properties.GetProperty("Datasource").Value = driverDatasource.Text;
            connInfo.Properties.GetProperty("InformixHost").Value = informixHost.Text;
            connInfo.Properties.GetProperty("InformixService").Value = informixService.Text;  
            // The properties are pushed to the object and refreshed only after all five values are
            // set.
            connInfo.PropertiesToObject();          
            connInfo.RefreshProperties();
        }
        #endregion

        #region Change Methods
        private void odbcMechanism_TextChanged(object sender, EventArgs e)
        {
            // The new mechanism is stored first, so SetODBCMechItems and MechanismChanged
            // subscribers see it through connInfo. The Informix fields are re-enabled last, from
            // the refreshed properties.
            if (!connInfo.LoadedFromFile)
            {
                ControlsToConnectionInfo();
                SetODBCMechItems();
                DoMechanismChanged();

                RefreshInformixControls();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Null-tolerant public counterpart of UpdateControlsVisibility; each Informix field is
        /// enabled exactly when its property is Visible.
        /// </summary>
        public void RefreshInformixControls()
        {
            if (connInfo != null)
            {
                informixHost.Enabled = connInfo.Properties.GetProperty("InformixHost").Visible;
                informixService.Enabled = connInfo.Properties.GetProperty("InformixService").Visible;
            }
        }

        /// <summary>
        /// Same as RefreshInformixControls but without the null check; it is called only from
        /// ConnectionInfoToControls.
        /// </summary>
        private void UpdateControlsVisibility()
        {
            informixHost.Enabled = connInfo.Properties.GetProperty("InformixHost").Visible;
            informixService.Enabled = connInfo.Properties.GetProperty("InformixService").Visible;            
        }
        #endregion Methods

    }
}
