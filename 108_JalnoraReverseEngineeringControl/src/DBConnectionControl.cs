/*
 * A Windows Forms user control for editing a ConnectionInfo through fixed editors for DBMS,
 * connection type, server, database, user name, password and trusted connection, plus nested ODBC
 * and JDBC sub-panels. Setting ConnectionInformation fills the DBMS list and copies property
 * values into the editors. Edits go back through ControlsToConnectionInfo, which writes the
 * properties and then calls PropertiesToObject and RefreshProperties; the handlers then read each
 * property's Visible flag to enable or disable editors. The connection type and DBMS decide the
 * panel height and which sub-panel is shown. While LoadedFromFile is true, the DBMS and
 * connection-type handlers skip their cascades; LoadFromFile clears the flag when it finishes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using Jalnora.ReverseEngineering.Config;
using Jalnora.ReverseEngineering.Config.Properties;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Core;

namespace Jalnora.ReverseEngineering.Controls{
	public class DBConnectionControl : System.Windows.Forms.UserControl
	{
		#region Members
		/// <summary>
		/// Base height shared by every size constant. ODBC and JDBC add their sub-panel's height,
		/// and the Informix and custom-URL variants add 64 more, so JDBC_SIZE_CUSTOM is 230 +
		/// JDBCControls.JDBC_SIZE.Height + 64 high.
		/// </summary>
		private static int CTRL_HEIGHT = 230;
		private static System.Drawing.Size ADONET_SIZE = new System.Drawing.Size(360, CTRL_HEIGHT);
		private static System.Drawing.Size ODBC_SIZE = new System.Drawing.Size(360, CTRL_HEIGHT + ODBCControls.CTRL_SIZE);
		private static System.Drawing.Size ODBC_SIZE_INFORMIX = new System.Drawing.Size(360, CTRL_HEIGHT + ODBCControls.CTRL_SIZE + 64);
		private static System.Drawing.Size JDBC_SIZE =
			new System.Drawing.Size(360, CTRL_HEIGHT + JDBCControls.JDBC_SIZE.Height);
		private static System.Drawing.Size JDBC_SIZE_CUSTOM = 
			new System.Drawing.Size(360, CTRL_HEIGHT + JDBCControls.JDBC_SIZE.Height + 64);
		private System.Windows.Forms.GroupBox controlsGroup;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel controlsPanel;
		private System.Windows.Forms.Panel topPanel;
		private BrowseableEdit connectionType;
		private System.Windows.Forms.Panel bottomPanel;
		private BrowseableEdit server;
		private BrowseableEdit database;
		private BrowseableEdit password;
		private BrowseableEdit username;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor trustedConnection;
		private System.Windows.Forms.Panel fillPanel;
		private JDBCControls jdbcControls;
		private ODBCControls odbcControls;
		private Infragistics.Win.Misc.UltraButton loadButton;
		private System.Windows.Forms.OpenFileDialog openFileDlg;
		private BrowseableEdit dbms;
		/// <summary>
		/// The object every editor reads from and writes to. Most methods use it without a null
		/// check, so ConnectionInformation must be set before they run.
		/// </summary>
		private ConnectionInfo connInfo;
		#endregion


		#region Constructor
		/// <summary>
		/// Both sub-panels start hidden. SetOdbcJdbcSettings later shows at most one of them.
		/// </summary>
		public DBConnectionControl(){
			InitializeComponent();
			AddEventsHandlers();
			odbcControls.Visible = false;
			jdbcControls.Visible = false;
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent(){
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DBConnectionControl));
			this.controlsGroup = new System.Windows.Forms.GroupBox();
			this.loadButton = new Infragistics.Win.Misc.UltraButton();
			this.controlsPanel = new System.Windows.Forms.Panel();
			this.fillPanel = new System.Windows.Forms.Panel();
			this.jdbcControls = new JDBCControls();
			this.odbcControls = new ODBCControls();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.server = new BrowseableEdit();
			this.database = new BrowseableEdit();
			this.password = new BrowseableEdit();
			this.username = new BrowseableEdit();
			this.trustedConnection = new UltraCheckEditor();
			this.topPanel = new System.Windows.Forms.Panel();
			this.dbms = new BrowseableEdit();
			this.connectionType = new BrowseableEdit();
			this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.controlsGroup.SuspendLayout();
			this.controlsPanel.SuspendLayout();
			this.fillPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.trustedConnection).BeginInit();
			this.topPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// controlsGroup
			// 
			this.controlsGroup.Controls.Add(this.loadButton);
			this.controlsGroup.Controls.Add(this.controlsPanel);
			resources.ApplyResources(this.controlsGroup, "controlsGroup");
			this.controlsGroup.Name = "controlsGroup";
			this.controlsGroup.TabStop = false;
			// 
			// loadButton
			// 
			resources.ApplyResources(this.loadButton, "loadButton");
			this.loadButton.Name = "loadButton";
			this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
			// 
			// controlsPanel
			// 
			this.controlsPanel.Controls.Add(this.fillPanel);
			this.controlsPanel.Controls.Add(this.bottomPanel);
			this.controlsPanel.Controls.Add(this.topPanel);
			resources.ApplyResources(this.controlsPanel, "controlsPanel");
			this.controlsPanel.Name = "controlsPanel";
			// 
			// fillPanel
			// 
			this.fillPanel.Controls.Add(this.jdbcControls);
			this.fillPanel.Controls.Add(this.odbcControls);
			resources.ApplyResources(this.fillPanel, "fillPanel");
			this.fillPanel.Name = "fillPanel";
			// 
			// jdbcControls
			// 
			this.jdbcControls.BackColor = System.Drawing.SystemColors.Control;
			this.jdbcControls.ConnectionInformation = null;
			resources.ApplyResources(this.jdbcControls, "jdbcControls");
			this.jdbcControls.Name = "jdbcControls";
			// 
			// odbcControls
			// 
			this.odbcControls.ConnectionInformation = null;
			resources.ApplyResources(this.odbcControls, "odbcControls");
			this.odbcControls.Name = "odbcControls";
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.server);
			this.bottomPanel.Controls.Add(this.database);
			this.bottomPanel.Controls.Add(this.password);
			this.bottomPanel.Controls.Add(this.username);
			this.bottomPanel.Controls.Add(this.trustedConnection);
			resources.ApplyResources(this.bottomPanel, "bottomPanel");
			this.bottomPanel.Name = "bottomPanel";
			// 
			// server
			// 
			this.server.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.None;
			this.server.ButtonVisible = false;
			this.server.Checked = false;
			this.server.ConcatenatePaths = false;
			this.server.ControlSize = Jalnora.ReverseEngineering.Config.ControlSizes.Small;
			this.server.ControlType = Jalnora.ReverseEngineering.Config.ControlTypes.TextBox;
			this.server.DialogTitle = "";
			this.server.Editable = true;
			this.server.Filter = "";
			this.server.LabelTextResourceId = "server";
			resources.ApplyResources(this.server, "server");
			this.server.Name = "server";
			this.server.NumericInput = false;
			this.server.PasswordChar = '\0';
			// 
			// database
			// 
			this.database.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.None;
			this.database.ButtonVisible = true;
			this.database.Checked = false;
			this.database.ConcatenatePaths = false;
			this.database.ControlSize = Jalnora.ReverseEngineering.Config.ControlSizes.Small;
			this.database.ControlType = Jalnora.ReverseEngineering.Config.ControlTypes.TextBox;
			this.database.DialogTitle = "Select an mdb file";
			this.database.Editable = true;
			this.database.Filter = "mdb file (*.mdb)|*.mdb";
			this.database.LabelTextResourceId = "database";
			resources.ApplyResources(this.database, "database");
			this.database.Name = "database";
			this.database.NumericInput = false;
			this.database.PasswordChar = '\0';
			// 
			// password
			// 
			this.password.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.None;
			this.password.ButtonVisible = false;
			this.password.Checked = false;
			this.password.ConcatenatePaths = false;
			this.password.ControlSize = Jalnora.ReverseEngineering.Config.ControlSizes.Small;
			this.password.ControlType = Jalnora.ReverseEngineering.Config.ControlTypes.TextBoxPassword;
			this.password.DialogTitle = "";
			this.password.Editable = true;
			this.password.Filter = "";
			this.password.LabelTextResourceId = "password";
			resources.ApplyResources(this.password, "password");
			this.password.Name = "password";
			this.password.NumericInput = false;
			this.password.PasswordChar = '*';
			// 
			// username
			// 
			this.username.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.None;
			this.username.ButtonVisible = false;
			this.username.Checked = false;
			this.username.ConcatenatePaths = false;
			this.username.ControlSize = Jalnora.ReverseEngineering.Config.ControlSizes.Small;
			this.username.ControlType = Jalnora.ReverseEngineering.Config.ControlTypes.TextBoxPassword;
			this.username.DialogTitle = "";
			this.username.Editable = true;
			this.username.Filter = "";
			this.username.LabelTextResourceId = "username";
			resources.ApplyResources(this.username, "username");
			this.username.Name = "username";
			this.username.NumericInput = false;
			this.username.PasswordChar = '\0';
			// 
			// trustedConnection
			// 
			resources.ApplyResources(this.trustedConnection, "trustedConnection");
			this.trustedConnection.Name = "trustedConnection";
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.dbms);
			this.topPanel.Controls.Add(this.connectionType);
			resources.ApplyResources(this.topPanel, "topPanel");
			this.topPanel.Name = "topPanel";
			// 
			// dbms
			// 
			this.dbms.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.None;
			this.dbms.ButtonVisible = false;
			this.dbms.Checked = false;
			this.dbms.ConcatenatePaths = false;
			this.dbms.ControlSize = Jalnora.ReverseEngineering.Config.ControlSizes.Small;
			this.dbms.ControlType = Jalnora.ReverseEngineering.Config.ControlTypes.TextBox;
			this.dbms.DialogTitle = "";
			this.dbms.Editable = false;
			this.dbms.Filter = "";
			this.dbms.LabelTextResourceId = "dbms";
			resources.ApplyResources(this.dbms, "dbms");
			this.dbms.Name = "dbms";
			this.dbms.NumericInput = false;
			this.dbms.PasswordChar = '\0';
			// 
			// connectionType
			// 
			this.connectionType.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.None;
			this.connectionType.ButtonVisible = false;
			this.connectionType.Checked = false;
			this.connectionType.ConcatenatePaths = false;
			this.connectionType.ControlSize = Jalnora.ReverseEngineering.Config.ControlSizes.Small;
			this.connectionType.ControlType = Jalnora.ReverseEngineering.Config.ControlTypes.TextBox;
			this.connectionType.DialogTitle = "";
			this.connectionType.Editable = false;
			this.connectionType.Filter = "";
			this.connectionType.LabelTextResourceId = "connectiontype";
			resources.ApplyResources(this.connectionType, "connectionType");
			this.connectionType.Name = "connectionType";
			this.connectionType.NumericInput = false;
			this.connectionType.PasswordChar = '\0';
			// 
			// openFileDlg
			// 
			resources.ApplyResources(this.openFileDlg, "openFileDlg");
			this.openFileDlg.RestoreDirectory = true;
			// 
			// DBConnectionControl
			// 
			this.Controls.Add(this.controlsGroup);
			this.Name = "DBConnectionControl";
			resources.ApplyResources(this, "$this");
			this.controlsGroup.ResumeLayout(false);
			this.controlsPanel.ResumeLayout(false);
			this.fillPanel.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trustedConnection)).EndInit();
			this.topPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties
		/// <summary>
		/// A non-null value fills the editors and is handed to both sub-panels. Null only clears
		/// the field and leaves the editors unchanged.
		/// </summary>
		public ConnectionInfo ConnectionInformation{
			set{
				connInfo = value;
				if (connInfo != null){
					InitWindowControls();
					jdbcControls.ConnectionInformation = connInfo;
					odbcControls.ConnectionInformation = connInfo;
				}
			}
			get{
				return connInfo;
		}
		}

		public Infragistics.Win.Misc.UltraButton LoadButton{
			get{return loadButton;}
		}
		#endregion

		#region Private Methods

		private void AddEventsHandlers() {
			connectionType.TextChanged += new BrowseableEdit.TextChangedEventHandler(connectionType_TextChanged);
			dbms.TextChanged += new BrowseableEdit.TextChangedEventHandler(dbms_TextChanged);
			trustedConnection.CheckedChanged += new EventHandler(trustedConnection_CheckedChanged);
			database.Enter += new EventHandler(database_Enter);
			odbcControls.MechanismChanged += new ODBCControls.MechanismChangedEventHandler(odbcControls_MechanismChanged);
			jdbcControls.DriverChanged += new JDBCControls.DriverChangedEventHandler(jdbcControls_DriverChanged);
			server.Enter += new EventHandler(server_Enter);
		}

		/// <summary>
		/// The DBMS list is filled first, then ConnectionInfoToControls selects the stored value,
		/// and visibility comes last because it reads dbms.Text and the refreshed Visible flags.
		/// </summary>
		private void InitWindowControls(){
			SetConnectionDBMSs();
			ConnectionInfoToControls();
			UpdateControlsVisibility();
		}

		/// <summary>
		/// Lists the DBMS values from the property's converter and preselects "SQL Server", which
		/// ConnectionInfoToControls may then overwrite with the stored value. With no converter the
		/// list stays empty.
		/// </summary>
		private void SetConnectionDBMSs(){
			dbms.ClearItems();
			CustomStringConverter converter =
				(CustomStringConverter)this.connInfo.Properties.GetProperty("ConnectionDBMS").Converter;
			if (converter != null){
				foreach (string connectionDBMS in converter.GetValuesArray()){
					dbms.AddItem(connectionDBMS);
				}
				dbms.Text = "SQL Server";
			}
		}

		/// <summary>
		/// Rebuilds the type list and selects the first value the converter returns, or "" if it
		/// returns none.
		/// </summary>
		private void SetConnectionTypes(){
			connectionType.ClearItems();
			CustomStringConverter converter =
				(CustomStringConverter)this.connInfo.Properties.GetProperty("ConnectionType").Converter;
			if (converter != null){
				string connTypeDefault = "";
				foreach (string connType in converter.GetValuesArray()){
					// An empty string means "no default yet", so the first item wins. If the first
					// item is itself empty, the next non-empty one becomes the default.
					if (connTypeDefault.Equals("")){
						connTypeDefault = connType;
					}
					connectionType.AddItem(connType);
				}
                connectionType.Text = connTypeDefault;
			}
		}

		/// <summary>
		/// Same pattern as SetConnectionTypes: the first server value becomes the default text.
		/// </summary>
		private void SetConnectionServers(){
			server.ClearItems();
			CustomStringConverter converter =
				(CustomStringConverter)this.connInfo.Properties.GetProperty("Server").Converter;
			if (converter != null){
				string srvDefault = "";
				foreach (string srv in converter.GetValuesArray()){
					if (srvDefault.Equals("")){
						srvDefault = srv;
					}
					server.AddItem(srv);
				}
				server.Text = srvDefault;
			}
		}

		/// <summary>
		/// Same pattern for databases. It is called on entering the database editor, so the list is
		/// rebuilt from the settings current at that moment.
		/// </summary>
		private void SetConnectionDatabases(){
			database.ClearItems();
			CustomStringConverter converter =
				(CustomStringConverter)this.connInfo.Properties.GetProperty("Database").Converter;
			if (converter != null){
				string dbDefault = "";
				foreach (string db in converter.GetValuesArray()){
					if (dbDefault.Equals("")){
						dbDefault = db;
					}
					database.AddItem(db);
				}
				database.Text = dbDefault;
			}
		}

		/// <summary>
		/// Reads the stored properties, not the editor text, so ControlsToConnectionInfo must run
		/// first, as every caller here does. For example, ODBC with Informix gives height 230 +
		/// ODBCControls.CTRL_SIZE + 64 and shows only the ODBC panel.
		/// </summary>
		private void SetOdbcJdbcSettings(){
			string ctype = this.connInfo.Properties.GetProperty("ConnectionType").Value.ToString();
			string dbms = this.connInfo.Properties.GetProperty("ConnectionDBMS").Value.ToString();

			if (ctype.Equals("ODBC")){
				if (dbms.Equals("Informix")) {
					controlsPanel.Size = ODBC_SIZE_INFORMIX;
				}
				else {
					controlsPanel.Size = ODBC_SIZE;
				}
				odbcControls.Visible = true;
				jdbcControls.Visible = false;
			}
			else if (ctype.Equals("JDBC")){
				// The taller JDBC layout is used only when the JDBCURL property is visible.
				if (!this.connInfo.Properties.GetProperty("JDBCURL").Visible){
					controlsPanel.Size = JDBC_SIZE;
				}
				else{
					controlsPanel.Size = JDBC_SIZE_CUSTOM;
				}
				odbcControls.Visible = false;
				jdbcControls.Visible = true;
			}
			else {
				controlsPanel.Size = ADONET_SIZE;
				odbcControls.Visible = false;
				jdbcControls.Visible = false;
			}
			// For ArchitectPro, the group's current height is reduced by 100 on every call.
			if (DVGSystemClass.Product == DVGSystemClass.Products.ArchitectPro) {
				controlsGroup.Size = new System.Drawing.Size(controlsGroup.Size.Width, controlsGroup.Size.Height - 100);
			}
        }

		/// <summary>
		/// First refreshes the properties from the object, then copies them into the editors. The
		/// password editor takes PasswordValue rather than Value.
		/// </summary>
		public void ConnectionInfoToControls() {
			((UIBindableObject)this.connInfo).ObjectToProperties();
            ((UIBindableObject)this.connInfo).RefreshProperties();

			dbms.Text = this.connInfo.Properties.GetProperty("ConnectionDBMS").Value.ToString();
			connectionType.Text = this.connInfo.Properties.GetProperty("ConnectionType").Value.ToString();
			// Boolean.Parse accepts only "True" or "False", ignoring case, and throws
			// FormatException otherwise.
			bool isTrusted = Boolean.Parse(this.connInfo.Properties.GetProperty("TrustedConnection").Value.ToString());
			trustedConnection.Checked = isTrusted;
			username.Text = this.connInfo.Properties.GetProperty("Username").Value.ToString();
			password.Text = this.connInfo.Properties.GetProperty("Password").PasswordValue.ToString();
			// After a file load, the server and database lists are rebuilt first, so the stored
			// values assigned next replace the list defaults.
			if (this.connInfo.LoadedFromFile){
				SetConnectionServers();
				SetConnectionDatabases();
			}
			server.Text = this.connInfo.Properties.GetProperty("Server").Value.ToString();
			database.Text = this.connInfo.Properties.GetProperty("Database").Value.ToString();
		}
		
		/// <summary>
		/// Passing true also flushes the ODBC and JDBC sub-panels into the same object.
		/// </summary>
		public void ControlsToConnectionInfo(bool updateInnerControls) {
			ControlsToConnectionInfo();
			if (updateInnerControls){
				odbcControls.ControlsToConnectionInfo();
				jdbcControls.ControlsToConnectionInfo();
			}
		}

		private void ControlsToConnectionInfo() {
			this.connInfo.Properties.GetProperty("ConnectionType").Value = connectionType.Text;
			this.connInfo.Properties.GetProperty("ConnectionDBMS").Value = dbms.Text;
			this.connInfo.Properties.GetProperty("TrustedConnection").Value = trustedConnection.Checked.ToString();
			this.connInfo.Properties.GetProperty("Username").Value = username.Text;
			// The password is stored in both Value and PasswordValue, matching how
			// ConnectionInfoToControls reads PasswordValue back.
			this.connInfo.Properties.GetProperty("Password").Value = password.Text;
			this.connInfo.Properties.GetProperty("Password").PasswordValue = password.Text;
			this.connInfo.Properties.GetProperty("Server").Value = server.Text;
			this.connInfo.Properties.GetProperty("Database").Value = database.Text;
			((UIBindableObject)this.connInfo).PropertiesToObject();
			((UIBindableObject)this.connInfo).RefreshProperties();
		}

		/// <summary>
		/// Saves first, so the refreshed Visible flags for the user name and password reflect the
		/// new trusted setting.
		/// </summary>
		private void trustedConnection_CheckedChanged(object sender, EventArgs e) {
			ControlsToConnectionInfo();
			username.Enabled = this.connInfo.Properties.GetProperty("Username").Visible;
			password.Enabled = this.connInfo.Properties.GetProperty("Password").Visible;
		}

		private void database_Enter(object sender, EventArgs e) {
			ControlsToConnectionInfo();
			// The sub-panels are flushed only when one is shown, so the database list is built
			// from their settings too.
			if (jdbcControls.Visible || odbcControls.Visible) {
				odbcControls.ControlsToConnectionInfo();
				jdbcControls.ControlsToConnectionInfo();
			}
			SetConnectionDatabases();
		}

		/// <summary>
		/// Outside a file load, a DBMS change saves, rebuilds the type list and updates enabled
		/// states. The database text is cleared in every case, including during a load.
		/// </summary>
		private void dbms_TextChanged(object sender, EventArgs e) {
			if (!connInfo.LoadedFromFile){
				ControlsToConnectionInfo();
				SetConnectionTypes();
				UpdateControlsVisibility();
			}
			database.Text = "";
		}

		/// <summary>
		/// Outside a file load, a type change saves, resizes and switches the sub-panel, reloads
		/// the servers and asks both sub-panels to refresh their own lists.
		/// </summary>
		private void connectionType_TextChanged(object sender, EventArgs e) {
			if (!connInfo.LoadedFromFile){
				ControlsToConnectionInfo();
				SetOdbcJdbcSettings();
				SetConnectionServers();
				odbcControls.RefreshInformixControls();
				jdbcControls.RefreshJDBCDrivers();
			}
		}

		/// <summary>
		/// A new ODBC mechanism can change which of the server and database editors are enabled, so
		/// both are re-read after the save.
		/// </summary>
		private void odbcControls_MechanismChanged(object sender, EventArgs e) {
			ControlsToConnectionInfo();
			SetOdbcJdbcSettings();
			server.Enabled = this.connInfo.Properties.GetProperty("Server").Visible;
            database.Enabled = this.connInfo.Properties.GetProperty("Database").Visible;
		}

		private void jdbcControls_DriverChanged(object sender, EventArgs e) {
			ControlsToConnectionInfo();
			SetOdbcJdbcSettings();
			server.Enabled = this.connInfo.Properties.GetProperty("Server").Visible;
			database.Enabled = this.connInfo.Properties.GetProperty("Database").Visible;
		}
		
		/// <summary>
		/// Only an OK result loads the chosen file.
		/// </summary>
		private void loadButton_Click(object sender, EventArgs e){
			try{
				if (openFileDlg.ShowDialog() == DialogResult.OK){
					LoadFromFile(openFileDlg.FileName);
				}
			}
			finally{
				openFileDlg.Dispose();
			}
		}

		/// <summary>
		/// LoadedFromFile is true during ConnectionInfoToControls, so the server and database lists
		/// are filled and the text-change cascades stay quiet. The type text is set again because
		/// SetConnectionTypes selects the first type. Clearing the flag at the end turns the normal
		/// cascades back on.
		/// </summary>
		public void LoadFromFile(string fileName) {
			connInfo.LoadFromFileSafe(fileName);
			ConnectionInfoToControls();
			SetConnectionTypes();
			connectionType.Text = this.connInfo.Properties.GetProperty("ConnectionType").Value.ToString();
			server.Enabled = this.connInfo.Properties.GetProperty("Server").Visible;
			SetOdbcJdbcSettings();
			odbcControls.ConnectionInformation = connInfo;
			jdbcControls.ConnectionInformation = connInfo;
			odbcControls.ConnectionInfoToControls();
			jdbcControls.ConnectionInfoToControls();
			UpdateControlsVisibility();
			connInfo.LoadedFromFile = false;
		}

		/// <summary>
		/// The database browse button is shown only for Access. ArchitectPro hides the
		/// connection-type editor, while other products only disable it.
		/// </summary>
		private void UpdateControlsVisibility() {
			database.ButtonVisible = dbms.Text.Equals("Access");
			if (DVGSystemClass.Product == DVGSystemClass.Products.ArchitectPro) {
				connectionType.Visible = this.connInfo.Properties.GetProperty("ConnectionType").Visible;
			}
			else {
				connectionType.Enabled = this.connInfo.Properties.GetProperty("ConnectionType").Visible;
			}
			username.Enabled = this.connInfo.Properties.GetProperty("Username").Visible;
			password.Enabled = this.connInfo.Properties.GetProperty("Password").Visible;
			server.Enabled = this.connInfo.Properties.GetProperty("Server").Visible;
			database.Enabled = this.connInfo.Properties.GetProperty("Database").Visible;
		}

		/// <summary>
		/// Refreshes the properties before rebuilding the server list, so the list reflects the
		/// current settings.
		/// </summary>
		private void server_Enter(object sender, EventArgs e) {
            this.connInfo.RefreshProperties();
            SetConnectionServers();
		}
		#endregion
	}
}
