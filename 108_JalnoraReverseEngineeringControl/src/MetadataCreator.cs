/*
 * Shows a ConnectionInfo's properties in a PropertyGrid and turns them into a metadata file. Grid
 * edits are accepted only with a blank or numeric port. Accepted edits are copied to the object
 * with PropertiesToObject and refreshed. CreateMetadata checks the paths, saves the connection
 * file, connects with DBConnection, reads a DataSet and disconnects. It then writes the DataSet
 * with MetadataWriter and raises MetadataCreated, but only while anyError stays false. The control
 * registers itself with DBEventsHandler as an IDBListener, so database errors set anyError and
 * progress is passed on to DVGSystemClass. The password is typed into a TextBox laid over the
 * grid's Password row, while the grid itself shows only asterisks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using Jalnora.ReverseEngineering.Config;
using Jalnora.ReverseEngineering.Config.Properties;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Data.Database;
using Jalnora.ReverseEngineering.Data.Errors;
using Jalnora.ReverseEngineering.Data.Runtime;
using Jalnora.ReverseEngineering.Data.Resources;
using Jalnora.ReverseEngineering.Controls.Resources;

namespace Jalnora.ReverseEngineering.Controls
{
	public class MetadataCreator : System.Windows.Forms.UserControl, IDBListener
	{
		/// <summary>
		/// Carries the metadata path to MetadataCreated handlers. DoMetadataCreated fills it from
		/// the MetadataPath property.
		/// </summary>
		public class MetadataCreatedEventArgs: EventArgs 
		{
			private string metadataPath;

			public MetadataCreatedEventArgs(string mdataPath) 
			{
				metadataPath = mdataPath;
			}
			public string MetadataPath 
			{
				get 
				{ 
					return metadataPath; 
				}
			}
		}
		
		public delegate void MetadataCreatedEventHandler(object sender, MetadataCreatedEventArgs e);

		private System.ComponentModel.Container components = null;
		private PropertyGrid connSettings;
		/// <summary>
		/// The selected grid item and its siblings, walked by the Tab handlers. It is rebuilt in
		/// the constructor and after every accepted property edit.
		/// </summary>
		private GridItemCollection allGridItems;
		private DBConnection conn;
		private ConnectionInfo connInfo;
		private DataSet dataSet;
		private string metadataPath;
		private bool databaseDebug;
		/// <summary>
		/// Set by the IDBListener HandleError calls during a run. It is read after disconnecting to
		/// decide whether metadata is written and the event raised.
		/// </summary>
		private bool anyError;
		/// <summary>
		/// Holds the real password. The grid's Password value shows only asterisks of the same
		/// length.
		/// </summary>
		private TextBox passTxt;
		private MetadataCreatedEventHandler metadataCreated;
		
		public MetadataCreator()
		{
			InitializeComponent();
			dataSet = null;
			conn = null;
			connInfo = new ConnectionInfo();
			// Properties must be built from the new ConnectionInfo before the grid is bound to
			// them.
			connInfo.ObjectToProperties();
			connSettings.SelectedObject = connInfo.Properties;
			passTxt.KeyDown += new KeyEventHandler(MetadataCreator_KeyDown);
			// Tab is caught both in the overlay password box and in the grid's own edit area, so
			// Tab moves between properties rather than leaving the grid. (Mono's grid has no active
			// view before it is shown, so there the grid's own edit area is not hooked.)
			if (connSettings.ActiveControl != null)
				connSettings.ActiveControl.Controls[1].KeyDown += new KeyEventHandler(MetadataCreator_KeyDown);
			// Dereferences the grid's selected item and its parent, so the grid must already have
			// a selection after binding.
			RefreshGridItemsList();
			metadataPath = "";
			databaseDebug = false;
			anyError = false;
			// Registering with DBEventsHandler routes database progress and error callbacks to the
			// IDBListener methods below.
			DBEventsHandler.Instance.AddListener(this);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetadataCreator));
			this.connSettings = new System.Windows.Forms.PropertyGrid();
			this.passTxt = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// connSettings
			// 
			resources.ApplyResources(this.connSettings, "connSettings");
			this.connSettings.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.connSettings.Name = "connSettings";
			this.connSettings.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.connSettings.ToolbarVisible = false;
			this.connSettings.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.connSettings_SelectedGridItemChanged);
			this.connSettings.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.connSettings_PropertyValueChanged);
			// 
			// passTxt
			// 
			this.passTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.passTxt, "passTxt");
			this.passTxt.Name = "passTxt";
			this.passTxt.Leave += new System.EventHandler(this.passTxt_Leave);
			this.passTxt.MouseHover += new System.EventHandler(this.passTxt_MouseHover);
			// 
			// MetadataCreator
			// 
			this.Controls.Add(this.connSettings);
			this.Name = "MetadataCreator";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);

		}
		#endregion
		
		public bool DatabaseDebug
		{
			get
			{
				return databaseDebug;
			}
			set
			{
				this.databaseDebug = value;
			}
		}

		public bool AnyError
		{
			get
			{
				return anyError;
			}
			set
			{
				this.anyError = value;
			}
		}

		public ConnectionInfo ConnectionInformation
		{
			get
			{
				return connInfo;
			}
		}

		public DBConnection Connection
		{
			get
			{
				return conn;
			}
		}

		/// <summary>
		/// Evento que se notifica al datavg cuando la metadata fue creada.
		/// Cuando la metadata fue creada, y la informacion de la conexion fue cargada, 
		/// se dispara este evento
		/// </summary>
		public event MetadataCreatedEventHandler MetadataCreated 
		{
			add 
			{
				this.metadataCreated += value;
			}
			remove 
			{
				this.metadataCreated -= value;
			}
		}

		private void DoMetadataCreated() 
		{
			if( metadataCreated != null )
				metadataCreated(this, new MetadataCreatedEventArgs(
					(string)connInfo.Properties.GetProperty("MetadataPath").Value));
		}

		/// <summary>
		/// When the port is not numeric, the edit stays in the properties but is not copied to the
		/// object, and the grid is not refreshed.
		/// </summary>
		private void connSettings_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			if (CheckPortValue()) 
			{
				UpdatePropertyChanged(e);
				connInfo.PropertiesToObject();
				connInfo.RefreshProperties();
				connSettings.Refresh();
				RefreshGridItemsList();
			}
		}
		
		/// <summary>
		/// Parent.GridItems gives the selected item and its siblings. With categorized sorting that
		/// is the selected item's category, so Tab moves only within it.
		/// </summary>
		private void RefreshGridItemsList()
		{
			allGridItems = connSettings.SelectedGridItem.Parent.GridItems;
		}

		/// <summary>
		/// Choosing another DBMS clears all five manually-changed flags. Editing the port, JDBC
		/// driver, ODBC datasource, ODBC driver or ODBC mechanism sets just its own flag.
		/// </summary>
		private void UpdatePropertyChanged(PropertyValueChangedEventArgs e)
		{
			// Update "Manually Changed" flag if necessary
			if (e.ChangedItem.Label.Equals(CustomPropertiesLabels.DBMS)) 
			{
				// Clear flags
				connInfo.PortManuallyChanged = false;
				connInfo.JDBCDriverManuallyChanged = false;
				connInfo.ODBCDatasourceManuallyChanged = false;
				connInfo.ODBCDriverManuallyChanged = false;	
				connInfo.ODBCMechanismManuallyChanged = false;
			}
			if (e.ChangedItem.Label.Equals(CustomPropertiesLabels.ServerPort)) 
				connInfo.PortManuallyChanged = true;
			if (e.ChangedItem.Label.Equals(CustomPropertiesLabels.JDBCDriver))
				connInfo.JDBCDriverManuallyChanged = true;
			if (e.ChangedItem.Label.Equals(CustomPropertiesLabels.ODBCDatasource))
				connInfo.ODBCDatasourceManuallyChanged = true;
			if (e.ChangedItem.Label.Equals(CustomPropertiesLabels.ODBCDriver))
				connInfo.ODBCDriverManuallyChanged = true;	
			if (e.ChangedItem.Label.Equals(CustomPropertiesLabels.ODBCMechanism))
				connInfo.ODBCMechanismManuallyChanged = true;	
		}
		
		/// <summary>
		/// An empty or blank port is accepted. "1521" passes, while "15a" fails int.Parse, reports
		/// "Port must be numeric" and returns false.
		/// </summary>
		private bool CheckPortValue()
		{		
			object serverPort = connInfo.Properties.GetProperty("Port").Value;
			if ( serverPort.ToString().Trim().Equals("") )
				return true;

			try
			{
				int.Parse(serverPort.ToString());
			}
			catch
			{
				DVGSystemClass.Instance.HandleError("Port must be numeric");
				return false;
			}
			return true;
		}

		private bool CheckProperties()
		{
			// Check for Port only integer values 
			if( CheckPortValue() ) 
			{
				string metadataPath = connInfo.Properties.GetProperty("MetadataPath").Value.ToString();
				string connPath = connInfo.Properties.GetProperty("ConnectionSettingsFile").Value.ToString();
				
				// A blank metadata path or a bare file name gives an empty folder, which skips the
				// metadata folder check. "out.xml" goes straight to the connection file check,
				// while a path whose folder is missing fails.
				string folderPath = metadataPath.Trim().Equals("") ? "" : Path.GetDirectoryName(metadataPath);
				if( String.IsNullOrEmpty(folderPath) || Directory.Exists(folderPath)) 
				{
					// The connection settings file's folder must exist. A bare connection file
					// name gives an empty folder, for which Directory.Exists returns false.
					folderPath = Path.GetDirectoryName(connPath);
					if( !Directory.Exists(folderPath) )
					{
						DVGSystemClass.Instance.HandleError("Connection file path doesn't exist");
						return false;
					}
				}
				else 
				{
					DVGSystemClass.Instance.HandleError("Metadata path doesn't exist");
					return false;
				}
			} 
			else
				return false;

			return true;
		}
		
		/// <summary>
		/// Load errors are reported through HandleError and not rethrown.
		/// </summary>
		public void LoadFromFile(string fileName)
		{
			try
			{
				connInfo.LoadFromFile(fileName);
				connInfo.ObjectToProperties();
				// The real password goes into the overlay box, since the grid holds only its
				// masked value.
				passTxt.Text = connInfo.Properties.GetProperty("Password").PasswordValue;
				connInfo.RefreshProperties();
				connSettings.Refresh();
			}
			catch (Exception ex)
			{
				DVGSystemClass.Instance.HandleError("Invalid Connection File", ex);
			}
		}
		
		/// <summary>
		/// With a non-numeric port nothing is saved, since CheckPortValue has already reported the
		/// error. The box's password is copied into the properties before they go to the object.
		/// </summary>
		public  void SaveToFile(string fileName)
		{
			if (CheckPortValue())
			{
				connInfo.Properties.GetProperty("Password").PasswordValue = passTxt.Text;
				connInfo.PropertiesToObject();
				DVGSystemClass.Instance.FilesManager.AddRecentConnection(fileName);
				connInfo.SaveToFile(fileName);
			}
		}

		public bool CreateMetadata(ConnectionInfo connInf)
		{
			// Replaces the control's connection and skips reading the password box. It presets
			// anyError so that a failing CheckProperties makes this return false.
			connInfo = connInf;
			anyError = true;
			CreateMetadata(false);
			return !anyError;
		}

		public void CreateMetadata()
		{
			CreateMetadata(true);
		}

		private void CreateMetadata(bool passwordFromGrid)
		{
			// Steps run in order: the password goes into the properties, the connection file is
			// saved and added to recent connections, and only then does the database work start.
			if(CheckProperties())
			{
				anyError = false;
				if ( passwordFromGrid )
				{
					connInfo.Properties.GetProperty("Password").PasswordValue = passTxt.Text;
					connInfo.PropertiesToObject();
				}

				metadataPath = this.connInfo.MetadataPath;
				string conFile = connInfo.Properties.GetProperty("ConnectionSettingsFile").Value.ToString();
				this.connInfo.SaveToFile(conFile);
				DVGSystemClass.Instance.FilesManager.AddRecentConnection(conFile);

				// A blank metadata path falls back to DBRETMetadata.xml, a relative name resolved
				// against the current directory, and is stored back into the connection.
				if (metadataPath.Trim().Equals("") ) 
				{
					metadataPath = "DBRETMetadata.xml";
					this.connInfo.MetadataPath = metadataPath;
				}

				try
				{
					// Any existing file at the metadata path is deleted before connecting.
					if( File.Exists(this.metadataPath) ) 
					{
						File.Delete(this.metadataPath);
					}
					
					DVGSystemClass.Instance.StartListeners();
					DVGSystemClass.Instance.NotifyProcessNoProgress(Messages.msgopconn);
					conn = new DBConnection(connInfo);
					conn.Connect();
					DVGSystemClass.Instance.NotifyProcessNoProgress(Messages.msgrddbinf);
					dataSet = conn.GetDBInformation();

					// The closing message is shown only for connection types other than JDBC; the
					// disconnect runs for all types.
					if (!connInfo.ConnectionType.Equals("JDBC"))
						DVGSystemClass.Instance.NotifyProcessNoProgress(Messages.msgclconn);
					conn.Disconnect();

					DVGSystemClass.Instance.StopListeners();

					// HandleError calls made while connecting or reading set anyError, and then
					// neither the file is written nor the event raised.
					if(!anyError)
					{
						MetadataWriter w = new MetadataWriter(dataSet, connInfo);
						w.WriteMetadata(metadataPath);
					}
					// Checked again so that errors reported while writing also stop the event.
					if(!anyError) 
					{
						DoMetadataCreated();
					}
				}
				catch (InvalidConnectionTypeException ex_type)
				{
					anyError = true;
					MessageBox.Show(this, ex_type.Message, Messages.msgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch (InvalidConnectionDBMSException ex_dbms)
				{
					anyError = true;
					MessageBox.Show(this, ex_dbms.Message, Messages.msgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		public DataSet GetDataSet()
		{
			return dataSet;
		}

		/// <summary>
		/// The overlay box is put into the second child of the grid's active control while Password
		/// is selected, and taken out for any other row.
		/// </summary>
		private void connSettings_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
		{
			Control mainControl = connSettings.ActiveControl;

			if (e.NewSelection.Label.Equals("Password"))
			{
				mainControl.Controls[1].Controls.Add(passTxt);
			    }
			else
			{
				mainControl.Controls[1].Controls.Remove(passTxt);
			}
		}

		/// <summary>
		/// The real text goes to PasswordValue, and the grid value becomes one asterisk per
		/// character, so "abc" shows as "***".
		/// </summary>
		private void passTxt_Leave(object sender, EventArgs e)
		{
			connInfo.Properties.GetProperty("Password").PasswordValue = passTxt.Text;
			
			String actualPassword = passTxt.Text;
			String passToShow = "";
			for (int i = 0; i < actualPassword.Length; i++)
			{
				passToShow = passToShow + "*";
			}
			connInfo.Properties.GetProperty("Password").Value = passToShow;
		}

		private void passTxt_MouseHover(object sender, EventArgs e)
		{
			passTxt.Select();
		}

		#region IDBListener Members

		/// <summary>
		/// Metodo para reportar el inicio de alguna actividad del Data.VG
		/// </summary>
		public void StartActivity()
		{
			// Stopping before starting resets the listeners for the writing step.
			DVGSystemClass.Instance.StopListeners();
			DVGSystemClass.Instance.StartListeners();
			DVGSystemClass.Instance.NotifyProcessName("Writing Metadata");
		}
		/// <summary>
		/// Metodo para reportar la cantidad total de objetos que procesará el hilo actual
		/// </summary>
		/// <param name="objsQty">Cantidad actual de objetos</param>
		public void UpdateObjectsQuantity(int objsQty)
		{
			DVGSystemClass.Instance.NotifyObjectsQuantity(objsQty);
		}

		/// <summary>
		/// Metodo para avisar sobre el procesamiento de un objeto en el Data.VG
		/// </summary>
		/// <param name="message">id del mensaje</param>
		public void NotifyAboutObject(string message)
		{
			DVGSystemClass.Instance.NotifyListenersAboutObject(message);
		}
		/// <summary>
		/// Metodo para reportar finalizacion de alguna actividad del Data.VG
		/// </summary>
		public void StopActivity()
		{
			DVGSystemClass.Instance.StopListeners();
		}

		/// <summary>
		/// Metodo para reportar que se ha producido un error en el Data.VG
		/// </summary>
		/// <param name="errorMessage">mensaje que identifica el error</param>
		/// <param name="innerException">excepcion interna</param>
		public void HandleError(string errorMessage, Exception innerException)
		{
			// Any error reported by the database layer marks the whole run as failed.
			anyError = true;
			DVGSystemClass.Instance.HandleError(errorMessage, innerException);
		}

		void IDBListener.HandleError(string errorMessage)
		{
			anyError = true;
			DVGSystemClass.Instance.HandleError(errorMessage);
		}
        #endregion

        /// <summary>
        /// Tab selects the next property and Shift+Tab the previous one; other keys are left alone.
        /// </summary>
        private void MetadataCreator_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Tab)
			{
				if (!e.Shift)
				{
					this.SetFocusNextProperty();
				}
				else
				{
					this.SetFocusPreviousProperty();
				}
			}
		}
		
		private void SetFocusNextProperty()
		{
			// Items are matched by label, so with duplicate labels the first match counts. After
			// the last item it wraps to the first.
			IEnumerator myEnumerator = allGridItems.GetEnumerator();
			GridItem current;
			while (myEnumerator.MoveNext())
			{
				current = (GridItem)myEnumerator.Current;
				if (current.Label.Equals(connSettings.SelectedGridItem.Label))
				{
					if (myEnumerator.MoveNext())
					{
						current = (GridItem)myEnumerator.Current;
						current.Select();
					}
					else
					{
						allGridItems[0].Select();
					}
					
					// Focus then moves to the control after the grid's first inner child, and on
					// to the password box when Password is now selected.
					this.GetNextControl(connSettings.ActiveControl.Controls[0],true).Focus();
					if (connSettings.SelectedGridItem.Label.Equals("Password") )
						{
						passTxt.Select();
						}
					return;
				}
			}
		}

		/// <summary>
		/// Does the same walk backwards by index: item i selects i - 1, and the first item wraps to
		/// the last.
		/// </summary>
		private void SetFocusPreviousProperty()
		{
			GridItem current;
			int cant = allGridItems.Count;
			for (int i = 0; i<cant; i++)
			{
				current = allGridItems[i];
				if (current.Label.Equals(connSettings.SelectedGridItem.Label))
				{
					if (i == 0)
					{
						current = allGridItems[cant - 1];
					}
					else
					{
						current = allGridItems[i - 1];
					}

					current.Select();
					this.GetNextControl(connSettings.ActiveControl.Controls[0],true).Focus();
					if (connSettings.SelectedGridItem.Label.Equals("Password") )
					{
						passTxt.Select();
					}
					return;
				}
			}
		}
	}
}
