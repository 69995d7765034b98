/*
 * Edits the JDBC settings of a ConnectionInfo through five fields: a driver combo list, driver
 * class, URL, port and classpath. Assigning a non-null ConnectionInformation fills the driver list
 * from the JDBCDriver property's converter. ConnectionInfoToControls copies the properties into
 * the fields, and ControlsToConnectionInfo writes them back. Each driver text change writes the
 * fields into the connection and raises DriverChanged, unless the connection was loaded from a
 * file. It then shows or hides the class and URL fields and resizes the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using Jalnora.ReverseEngineering.Config;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Config.Properties;

namespace Jalnora.ReverseEngineering.Controls
{
    public class JDBCControls : System.Windows.Forms.UserControl
    {
        public delegate void DriverChangedEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// Base height of the control. JDBC_SIZE uses it as is, and JDBC_SIZE_CUSTOM adds 64,
        /// giving 328 by 152 when the URL field is shown.
        /// </summary>
        public static int CTRL_SIZE = 88;
        public static Size JDBC_SIZE = new Size(328, CTRL_SIZE);
        public static Size JDBC_SIZE_CUSTOM = new Size(328, CTRL_SIZE + 64);

        private BrowseableEdit jdbcClasspath;
        private BrowseableEdit jdbcPort;
        private BrowseableEdit jdbcDriver;
        /// <summary>
        /// Backing delegate for DriverChanged. It stays null until a handler is added, which
        /// DoDriverChanged checks before calling.
        /// </summary>
        private DriverChangedEventHandler driverChanged;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Panel fillPanel;
        private BrowseableEdit driverClass;
        private BrowseableEdit jdbcUrl;
        /// <summary>
        /// Null until ConnectionInformation is set. Every method that reads it, except
        /// RefreshJDBCDrivers, does so without a null check.
        /// </summary>
        private ConnectionInfo connInfo;

        public JDBCControls()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JDBCControls));
            this.jdbcClasspath = new Jalnora.ReverseEngineering.Controls.BrowseableEdit();
            this.jdbcPort = new Jalnora.ReverseEngineering.Controls.BrowseableEdit();
            this.jdbcDriver = new Jalnora.ReverseEngineering.Controls.BrowseableEdit();
            this.topPanel = new System.Windows.Forms.Panel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.jdbcUrl = new Jalnora.ReverseEngineering.Controls.BrowseableEdit();
            this.driverClass = new Jalnora.ReverseEngineering.Controls.BrowseableEdit();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.fillPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // jdbcClasspath
            // 
            this.jdbcClasspath.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.BrowseForFolder;
            this.jdbcClasspath.ButtonVisible = true;
            this.jdbcClasspath.Checked = false;
            this.jdbcClasspath.ConcatenatePaths = true;
            this.jdbcClasspath.ControlSize = ControlSizes.CustomTop;
            this.jdbcClasspath.ControlType = ControlTypes.Edit;
            this.jdbcClasspath.DialogTitle = "";
            this.jdbcClasspath.Editable = true;
            this.jdbcClasspath.Filter = "";
            this.jdbcClasspath.LabelTextResourceId = "jdbcClasspath";
            resources.ApplyResources(this.jdbcClasspath, "jdbcClasspath");
            this.jdbcClasspath.Name = "jdbcClasspath";
            this.jdbcClasspath.NumericInput = false;
            this.jdbcClasspath.PasswordChar = '\0';
            // 
            // jdbcPort
            // 
            this.jdbcPort.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.BrowseForFolder;
            this.jdbcPort.ButtonVisible = false;
            this.jdbcPort.Checked = false;
            this.jdbcPort.ConcatenatePaths = false;
            this.jdbcPort.ControlSize = ControlSizes.CustomTop;
            this.jdbcPort.ControlType = ControlTypes.Edit;
            this.jdbcPort.DialogTitle = "";
            this.jdbcPort.Editable = true;
            this.jdbcPort.Filter = "";
            this.jdbcPort.LabelTextResourceId = "jdbcPort";
            resources.ApplyResources(this.jdbcPort, "jdbcPort");
            this.jdbcPort.Name = "jdbcPort";
            this.jdbcPort.NumericInput = true;
            this.jdbcPort.PasswordChar = '\0';
            // 
            // jdbcDriver
            // 
            this.jdbcDriver.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.BrowseForFolder;
            this.jdbcDriver.ButtonVisible = false;
            this.jdbcDriver.Checked = false;
            this.jdbcDriver.ConcatenatePaths = false;
            this.jdbcDriver.ControlSize = ControlSizes.CustomTop;
            this.jdbcDriver.ControlType = ControlTypes.ComboList;
            this.jdbcDriver.DialogTitle = "";
            this.jdbcDriver.Editable = false;
            this.jdbcDriver.Filter = "";
            this.jdbcDriver.LabelTextResourceId = "jdbcDriver";
            resources.ApplyResources(this.jdbcDriver, "jdbcDriver");
            this.jdbcDriver.Name = "jdbcDriver";
            this.jdbcDriver.NumericInput = false;
            this.jdbcDriver.PasswordChar = '\0';
            this.jdbcDriver.TextChanged += new BrowseableEdit.TextChangedEventHandler(this.jdbcDriver_TextChanged);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.jdbcDriver);
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Name = "topPanel";
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.jdbcClasspath);
            this.bottomPanel.Controls.Add(this.jdbcPort);
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Name = "bottomPanel";
            // 
            // fillPanel
            // 
            this.fillPanel.Controls.Add(this.jdbcUrl);
            this.fillPanel.Controls.Add(this.driverClass);
            resources.ApplyResources(this.fillPanel, "fillPanel");
            this.fillPanel.Name = "fillPanel";
            // 
            // jdbcUrl
            // 
            this.jdbcUrl.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.BrowseForFolder;
            this.jdbcUrl.ButtonVisible = false;
            this.jdbcUrl.Checked = false;
            this.jdbcUrl.ConcatenatePaths = false;
            this.jdbcUrl.ControlSize = ControlSizes.CustomTop;
            this.jdbcUrl.ControlType = ControlTypes.Edit;
            this.jdbcUrl.DialogTitle = "";
            this.jdbcUrl.Editable = true;
            this.jdbcUrl.Filter = "";
            this.jdbcUrl.LabelTextResourceId = "jdbcUrl";
            resources.ApplyResources(this.jdbcUrl, "jdbcUrl");
            this.jdbcUrl.Name = "jdbcUrl";
            this.jdbcUrl.NumericInput = false;
            this.jdbcUrl.PasswordChar = '\0';
            // 
            // driverClass
            // 
            this.driverClass.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.BrowseForFolder;
            this.driverClass.ButtonVisible = false;
            this.driverClass.Checked = false;
            this.driverClass.ConcatenatePaths = false;
            this.driverClass.ControlSize = ControlSizes.CustomTop;
            this.driverClass.ControlType = ControlTypes.Edit;
            this.driverClass.DialogTitle = "";
            this.driverClass.Editable = true;
            this.driverClass.Filter = "";
            this.driverClass.LabelTextResourceId = "driverClass";
            resources.ApplyResources(this.driverClass, "driverClass");
            this.driverClass.Name = "driverClass";
            this.driverClass.NumericInput = false;
            this.driverClass.PasswordChar = '\0';
            // 
            // JDBCControls
            // 
            this.Controls.Add(this.fillPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.Name = "JDBCControls";
            resources.ApplyResources(this, "$this");
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.fillPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public event DriverChangedEventHandler DriverChanged
        {
            add
            {
                this.driverChanged += value;
            }
            remove
            {
                this.driverChanged -= value;
            }
        }

        private void DoDriverChanged()
        {
            if (driverChanged != null)	
            {
                driverChanged(this, new System.EventArgs());
            }
        }

        public ConnectionInfo ConnectionInformation
        {
            get { return this.connInfo; }
            // A null value is stored without touching the fields. A non-null one refills the
            // driver list at once.
            set
            {
                this.connInfo = value;
                if (this.connInfo != null)
                {
                    this.InitWindowControls();
                }
            }
        }

        private void InitWindowControls()
        {
            SetJDBCDrivers();
        }

        private void SetJDBCDrivers()
        {
            // A connection loaded from a file keeps the list and driver text it already has;
            // nothing is cleared or added.
            if (connInfo.LoadedFromFile )
                return;

            jdbcDriver.ClearItems();
            CustomProperty prop = connInfo.Properties.GetProperty("JDBCDriver");
            // The JDBCDriver property's converter supplies the driver names. A null converter
            // leaves the list empty and the text unchanged.
            CustomStringConverter c = (CustomStringConverter) prop.Converter;
            if( c != null )
            {
                string driver = "";
                // The first non-empty value becomes the selected text. Values "", A, B give a list
                // of three entries with A selected; an empty array leaves the text as an empty
                // string.
                foreach( string value in c.GetValuesArray())
                {
                    if( driver.Equals(""))
                        driver = value;
                    jdbcDriver.AddItem(value);
                }
                jdbcDriver.Text = driver;
            }
        }

        public void ConnectionInfoToControls()
        {
            // The properties are rebuilt from the object and refreshed first, so the fields show
            // the object's current values.
            connInfo.ObjectToProperties();
            connInfo.RefreshProperties();
            jdbcPort.Text = connInfo.Properties.GetProperty("Port").Value.ToString();
            jdbcClasspath.Text = connInfo.Properties.GetProperty("JavaClasspath").Value.ToString();
            driverClass.Text = connInfo.Properties.GetProperty("JDBCDriverClass").Value.ToString();
            jdbcUrl.Text = connInfo.Properties.GetProperty("JDBCURL").Value.ToString();
            // The driver goes last: setting it raises jdbcDriver_TextChanged, which copies the
            // fields above back into the connection.
            jdbcDriver.Text = connInfo.Properties.GetProperty("JDBCDriver").Value.ToString();
            // Also enables the port field only when the Port property is visible.
            UpdateControlsVisibility();
        }

        public void ControlsToConnectionInfo()
        {
            // Every field is written into the properties before PropertiesToObject copies them to
            // the object. The driver handler calls this on each driver change.
            connInfo.Properties.GetProperty("JDBCDriver").Value = jdbcDriver.Text;
            connInfo.Properties.GetProperty("Port").Value = jdbcPort.Text;
            connInfo.Properties.GetProperty("JavaClasspath").Value = jdbcClasspath.Text;
            connInfo.Properties.GetProperty("JDBCDriverClass").Value = driverClass.Text;
            connInfo.Properties.GetProperty("JDBCURL").Value = jdbcUrl.Text;
            connInfo.PropertiesToObject();
            connInfo.RefreshProperties();
        }

        public void RefreshJDBCDrivers()
        {
            // Does nothing until a connection has been assigned.
            if( connInfo != null )
            {
                this.SetJDBCDrivers();
                ConnectionInfoToControls();
                jdbcPort.Enabled = connInfo.Properties.GetProperty("Port").Visible;
            }
        }

        private void jdbcDriver_TextChanged(object sender, System.EventArgs e)
        {
            // For a connection loaded from a file, a driver change neither writes the fields back
            // nor raises DriverChanged; only visibility and size follow.
            if (!connInfo.LoadedFromFile)
            {
                ControlsToConnectionInfo();
                DoDriverChanged();
            }
            driverClass.Visible = connInfo.Properties.GetProperty("JDBCDriverClass").Visible;
            jdbcUrl.Visible = connInfo.Properties.GetProperty("JDBCURL").Visible;
            // Only the URL field decides the size: visible gives 328 by 152, hidden gives 328 by
            // 88.
            if( jdbcUrl.Visible )
                this.Size = JDBC_SIZE_CUSTOM;
            else
                this.Size = JDBC_SIZE;
        }

        /// <summary>
        /// Unlike the driver handler, it also sets the port's enabled state, and it does not resize
        /// the control.
        /// </summary>
        private void UpdateControlsVisibility()
        {
            driverClass.Visible = connInfo.Properties.GetProperty("JDBCDriverClass").Visible;
            jdbcUrl.Visible = connInfo.Properties.GetProperty("JDBCURL").Visible;
            jdbcPort.Enabled = connInfo.Properties.GetProperty("Port").Visible;
        }
    }
}
