/*
 * A user control that builds one BrowseableEdit per ConnectionInfo property and stacks the visible
 * ones vertically in controlsPanel, instead of using fixed editors. Changes to the five properties
 * named in CauseRefreshProperty save everything and redo the layout. Two flags guard re-entry:
 * installingControls while editors are created, and inRefresh while values are synced, so text and
 * focus events raised by the control's own updates are ignored. Sizes and padding are scaled from
 * 96 DPI in the constructor and on Load.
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
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Data;

namespace Jalnora.ReverseEngineering.Controls{
	public class DBConnectionControl2 : System.Windows.Forms.UserControl
	{
		#region Members
        private int controlBrowsableWidth = 328;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox controlsGroup;
		private System.Windows.Forms.Panel controlsPanel;
		private Infragistics.Win.Misc.UltraButton loadButton;
		private System.Windows.Forms.OpenFileDialog openFileDlg;
		private ConnectionInfo connInfo;
		private BrowseableEditCollection connectionControls;
		private bool installingControls;
		private bool inRefresh;
		#endregion
		#region Constructor
		public DBConnectionControl2(){
            InitializeComponent();
            
            using (Graphics gr = CreateGraphics())
            {
                // The top padding is also multiplied by (DpiY - 96) / 10, so it becomes 0 at 96
                // DPI. At 120 DPI, a top of 10 becomes 10 * 120 / 96 * 24 / 10 = 30. Right is
                // scaled by DpiY and bottom by DpiX.
                controlsGroup.Padding = new Padding((int)(controlsGroup.Padding.Left * gr.DpiX / 96), (int)(controlsGroup.Padding.Top * gr.DpiY / 96 * (gr.DpiY - 96) / 10), (int)(controlsGroup.Padding.Right * gr.DpiY / 96), (int)(controlsGroup.Padding.Bottom * gr.DpiX / 96));
                // Adding 0.5 before truncating rounds to the nearest pixel: at 120 DPI, 328
                // becomes 410.
                controlBrowsableWidth = (int)(328 * gr.DpiX / 96 + 0.5f);
            }
            connectionControls = new BrowseableEditCollection();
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DBConnectionControl2));
            this.controlsGroup = new System.Windows.Forms.GroupBox();
            this.loadButton = new Infragistics.Win.Misc.UltraButton();
            this.controlsPanel = new System.Windows.Forms.Panel();
			this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.controlsPanel.SuspendLayout();
            this.controlsGroup.SuspendLayout();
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
			resources.ApplyResources(this.controlsPanel, "controlsPanel");
			this.controlsPanel.Name = "controlsPanel";
			// 
			// openFileDlg
			// 
			resources.ApplyResources(this.openFileDlg, "openFileDlg");
            this.openFileDlg.RestoreDirectory = true;
            //
            //DBConnectionControl2Resize
            //
            Load += new EventHandler(ResizeHdpi);

			this.Controls.Add(this.controlsGroup);
			this.AutoSize = true;
			this.Name = "DBConnectionControl2";
			resources.ApplyResources(this, "$this");
			this.controlsPanel.ResumeLayout(false);
			this.controlsGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Size
		/// <summary>
		/// Runs only when DPI differs from 96, scaling the panel's base position (128, 16) and size
		/// 344 x 232 by the DPI ratio.
		/// </summary>
		private void ResizeHdpi(object sender, EventArgs e)
		{
			using (Graphics gr = CreateGraphics())
			{
				if (gr.DpiX != 96 || gr.DpiY != 96)
				{
					this.SuspendLayout();
					controlsGroup.SuspendLayout();
					controlsPanel.SuspendLayout();

                    controlsPanel.Location = new Point((int)(gr.DpiX / 96 * 128), (int)(gr.DpiY / 96 * 16));
				    controlsPanel.Size = new Size((int)(gr.DpiX/96*344), (int)(gr.DpiY/96*232));

                    controlsGroup.ResumeLayout(false);
					controlsPanel.ResumeLayout(false);
					this.ResumeLayout(false);
				}
			}
		}
		#endregion

		#region Properties
		public ConnectionInfo ConnectionInformation{
			set{
				connInfo = value;
				if (connInfo != null)
					InstallPropertiesEditors();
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
		/// <summary>
		/// Each editor is linked back to its property through PropertyControl before the connection
		/// object refreshes its controls. installingControls silences the TextChanged events raised
		/// while the editors are built.
		/// </summary>
		private void InstallPropertiesEditors(){
			connectionControls.Clear();
			installingControls = true;
			foreach (CustomProperty property in connInfo.Properties){
				BrowseableEdit edit = new BrowseableEdit(property);
				property.PropertyControl = edit;
				connectionControls.Add(edit);
			    edit.Size = new Size(controlBrowsableWidth, edit.dpiHeight);
				edit.TextChanged += new BrowseableEdit.TextChangedEventHandler(control_TextChanged);
				edit.OnFocus += new BrowseableEdit.OnFocusEventHandler(control_OnFocus);
			}
			installingControls = false;
			connInfo.RefreshPropertiesControls();
			RefreshPropertiesControls();
		}

		/// <summary>
		/// Only properties that change the set of visible fields trigger a save and a relayout.
		/// Other edits stay in the editors until ControlsToConnectionInfo is called.
		/// </summary>
		private void control_TextChanged(object sender, EventArgs e){
			if (!installingControls && !inRefresh){
				BrowseableEdit editSender = (BrowseableEdit)sender;
				if (!inRefresh){
				CustomProperty property = editSender.AssociatedProperty;
					if (CauseRefreshProperty(property)){
						inRefresh = true;
						ControlsToConnectionInfo();
						RefreshPropertiesControls();
						inRefresh = false;
					}
				}
			}
		}

		/// <summary>
		/// Sets inRefresh so text events raised while the properties are refreshed do not cascade
		/// back.
		/// </summary>
		public void ControlsToConnectionInfo() {
			inRefresh = true;
			connInfo.ControlsToProperties();
			connInfo.PropertiesToObject();
			connInfo.RefreshProperties();
			inRefresh = false;
		}

		/// <summary>
		/// Reloads the object, pushes it to the properties and redoes the layout with events
		/// suppressed.
		/// </summary>
		public void LoadFromFile(string fileName) {
			inRefresh = true;
			connInfo.LoadFromFileSafe(fileName);
			connInfo.ObjectToProperties();
			connInfo.RefreshProperties();
			RefreshPropertiesControls();
			inRefresh = false;
		}

		private bool CauseRefreshProperty(CustomProperty property){
			return (property.Name.Equals("ConnectionDBMS") || property.Name.Equals("ConnectionType") || property.Name.Equals("TrustedConnection") || property.Name.Equals("Mechanism") || property.Name.Equals("JDBCDriver"));
		}
		
		/// <summary>
		/// Hidden editors are removed and given tab index 0, and visible ones are numbered from 1.
		/// At a DPI ratio of 1, three visible editors 20 high sit at tops 10, 40 and 70, giving a
		/// panel height of 70 + 20 = 90. With none visible, the height is 0.
		/// </summary>
		private void RefreshPropertiesControls(){
            float dpi = 1;
            using (Graphics gr = CreateGraphics())
            {
                dpi = gr.DpiY / 96;
            }
            int ypos = (int)(dpi * 10);
            int sep = (int)(dpi * 10);
			int ysum = 0;
            int ymaxpos = 0;
            int index = 1;
			controlsPanel.SuspendLayout();
			controlsPanel.Controls.Clear();
			controlsPanel.Height = 0;
			foreach (BrowseableEdit editControl in connectionControls){
                editControl.TabIndex = 0;
				if (editControl.Visible){
					controlsPanel.Controls.Add(editControl);
					editControl.Location = new Point(0, ypos);
                    editControl.TabIndex = index++;
					ysum = editControl.Height;
                    ymaxpos = ypos;
					ypos += editControl.Height + sep;
				}
			}
			controlsPanel.Height = ymaxpos + ysum;
			controlsPanel.Invalidate(true);
		}

		/// <summary>
		/// Focusing the Database editor saves the current values, then asks the connection object
		/// to load the database list.
		/// </summary>
		private void control_OnFocus(object sender, EventArgs e){
			if (!installingControls && !inRefresh){
				BrowseableEdit editSender = (BrowseableEdit)sender;
				if (editSender.AssociatedProperty.Name.Equals("Database")){
					inRefresh = true;
					connInfo.ControlsToProperties();
                    connInfo.PropertiesToObject();
					connInfo.TriggerDatabasesLoad();
					inRefresh = false;
				}
			}			
		}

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
		#endregion
    }
}
