using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Jalnora.Gam.Packager.UI.Resources;
using Jalnora.Gam.Packager.UI.Properties;
using Jalnora.Gam.Common;
using Jalnora.Common.Controls.Basic;

namespace Jalnora.Gam.Packager.UI
{
    /// <summary>
    /// Form to choose the repositories and connections to be added to the connection file  
    /// </summary>
    public partial class ChoseConnections : Form
    {
        /// <summary>
        /// BtnConfirm.Tag holds one of these two values and decides whether the button fetches the
        /// connections or generates the file.
        /// </summary>
        private const int BTN_CONFIRM_ACTION_LOGIN = 1;
        private const int BTN_CONFIRM_ACTION_GENERATE = 2;
        /// <summary>
        /// When true, the next Select All click checks every node. It is flipped after each click.
        /// </summary>
        private bool _SelectAll;


        public ChoseConnections()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it sets texts on the designer controls and
            // builds the tree view that replaces the credentials group.
            MyInitializeComponent();
        }

        /// <summary>
        /// Worker which will do the job of connecting to the administrator webservice to generate the connection file with the selected connections 
        /// </summary>
        private void UpdateConnectionFileWorker_DoWork(object sender, DoWorkEventArgs e)
        {           
            List<WWConnectionFileInput.Filter> selectedConnections = new List<WWConnectionFileInput.Filter>();
            foreach (TreeNode repositoryNode in TViewRepConnections.Nodes)
            {
                foreach (TreeNode connectionNode in repositoryNode.Nodes)
                {
                    if (connectionNode.Checked)
                    {
                        // Connection node tags are { true, connection name, repository key }. Only
                        // child nodes are read, so a checked repository node adds nothing by
                        // itself.
                        object[] keys = (object[])connectionNode.Tag;
                        WWConnectionFileInput.Filter filter = new WWConnectionFileInput.Filter { ConnectionName = (string) keys[1], Repository = (string) keys[2]};
                        selectedConnections.Add(filter);
                    } 
                } 
            }
            // If nothing is checked, the list sent is empty.
            WWConnectionFileOutput result = ManagerUI.Manager.GenerateConnectionFile(TxtUser.Text, TxtPassword.Text, selectedConnections);            
            e.Result = result;
        }

        /// <summary>
        /// End worker to generate the connection file, this will show the result of the generation 
        /// </summary>        
        private void UpdateConnectionFileWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enables the form that BtnConfirm_Click disabled before starting the worker.
            this.Enabled = true;

            // get the result from the web service     
            WWConnectionFileOutput result = e.Error == null ? (WWConnectionFileOutput) e.Result : null;

            string caption = Strings.GAM_DETAIL_NAME;
            if (String.IsNullOrEmpty(caption))
                caption = Strings.GAM_DETAIL_NAME;
            // A status code of 0 means success. Any other code, or a null result, goes to the
            // error branch.
            if (result != null && result.Status.Code == 0)
            {
                string msg = Strings.GEN_CONNECTION_FILE_FINISH_OK;                
                if (String.IsNullOrEmpty(msg))
                    msg = Strings.GEN_CONNECTION_FILE_FINISH_OK;                

                StandardMessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                string msg = String.Empty;

                // Each error becomes one line, for example message "Bad login" with code 5 gives
                // "Bad login (GAM5)\n".
                if (result != null)
                    result.Status.Errors.ForEach(error => msg += string.Format("{0} (GAM{1})\n", error.Message, error.Code));

                // This covers a null result as well as a failed status with an empty error list.
                if (String.IsNullOrEmpty(msg))
                    msg = Strings.UNKNOWN_ERROR;
                
                StandardMessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The dialog closes after either outcome.
            this.Quit();
        }

        /// <summary>
        /// Worker which will do the job of connecting to the administrator webservice to get the connections repository repository 
        /// </summary>
        private void GetConnectionsWorker_DoWork(object sender, DoWorkEventArgs e)
        {            
            WWConnectionFileOutput result = ManagerUI.Manager.GetRepositoriesConnections(TxtUser.Text, TxtPassword.Text);
            e.Result = result;
        }

        /// <summary>
        /// End worker to connect to the administrator webservice and this will show the connection repository in the view 
        /// </summary>        
        private void GetConnectionsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Enabled = true;
            // Cleared first so a retry never shows duplicates. On failure the tree stays empty.
            TViewRepConnections.Nodes.Clear();

            // get the connections from the web service     
            WWConnectionFileOutput result = e.Error == null ? (WWConnectionFileOutput)e.Result : null;
            if (result != null && result.Status.Code == 0) 
            {
                // update the tree view for repository/connections
                foreach (WWConnectionFileOutput.RepConnectionsItem item in result.RepConnections)
                {
                    TreeNode nodeRep = new TreeNode(item.RepositoryName);
                    // Tag[0] false marks a repository node, and NodeMouseClick branches on it.
                    nodeRep.Tag = new object[] {false, item.Repository};                    

                    foreach (WWConnectionFileOutput.RepConnectionsItem.Connection connection in item.Connections)
                    {
                        TreeNode nodeConn = new TreeNode();
                        nodeConn.Text = String.Format("[{0}] {1}", connection.ConnectionType, connection.ConnectionName);
                        // The repository key is item.Repository, not the displayed RepositoryName.
                        // The generate worker reads [1] and [2].
                        nodeConn.Tag = new object[] { true, connection.ConnectionName, item.Repository };                        
                        nodeRep.Nodes.Add(nodeConn);
                    }
                    TViewRepConnections.Nodes.Add(nodeRep);
                }

                // change the view
                PnlPage.Controls.Remove(GBoxCredentials);
                PnlPage.Controls.Add(TViewRepConnections);

                // change the text in the Next button 
                BtnConfirm.Tag = BTN_CONFIRM_ACTION_GENERATE;
                BtnConfirm.Text = Strings.GENERATE_BTN_TEXT;

                // change labels text
                LblStepDsc.Text = Strings.GEN_CONNECTION_FILE_STEP_01;

                // show select all button
                BtnSelectAll.Visible = true;
            }
            else
            {
                string msg = String.Empty;
                string caption = Strings.GRAL_ERROR_CAPTION;

                if (result != null)
                    result.Status.Errors.ForEach(error => msg += string.Format("{0} (GAM{1})\n", error.Message, error.Code));

                if (String.IsNullOrEmpty(msg))
                    msg = Strings.ERROR_GETTING_REPOSITORIES_CONNECTIONS;

                if (String.IsNullOrEmpty(caption))
                    caption = Strings.GAM_DETAIL_NAME;

                StandardMessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// If the user clicked one of the main nodes (repositories node) this function will select/unselect all their children
        /// if the user clicked a children node and no child of its repository is checked it must uncheck the repository      
        /// </summary>
        private void TViewRepConnections_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode clickedNode = e.Node;
            if (clickedNode != null)
            {
                object[] keys = (object[]) clickedNode.Tag;

                // A repository node pushes its checked state down to all of its connections.
                if ((bool) keys[0] == false)
                {
                    foreach (TreeNode node in clickedNode.Nodes)
                        node.Checked = clickedNode.Checked;
                }
                else
                {
                    // if no child is checked uncheck their parent
                    bool uncheck = true;
                    // A connection node always has a repository parent, so parent is not null
                    // here.
                    TreeNode parent = clickedNode.Parent;
                    // The loop stops at the first checked sibling. The parent is only ever
                    // unchecked here, never checked.
                    foreach (TreeNode node in parent.Nodes)
                    {
                        uncheck = uncheck && !node.Checked;
                        if (!uncheck)
                            break;                        
                    }

                    if (uncheck)
                        parent.Checked = false;
                }
            }
        }

        #region Click Events

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            // action depends on the tag saved on the button
            if ((int) BtnConfirm.Tag == BTN_CONFIRM_ACTION_LOGIN )
            {
                // disable the form
                this.Enabled = false;

                // background thread to load connections from the web service
                this._GetConnectionsWorker.RunWorkerAsync();                
            }
            else
            {
                // a confirmation is required to overwrite the connection file
                string strConfirmMsg = Strings.OVERWRITE_CONNECTION_FILE_CONF_MSG; ;
                string strConfirmCaption = Strings.OVERWRITE_CONNECTION_FILE_CONF_CAP;

                // Yes generates the file, No closes without generating, and Cancel keeps the
                // dialog open.
                DialogResult dialogResult = MessageBox.Show(strConfirmMsg,
                    strConfirmCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                switch (dialogResult)
                {
                    case DialogResult.Yes:
                        // disable the form
                        this.Enabled = false;

                        // background thread to generate the connection file
                        this._UpdateConnectionFileWorker.RunWorkerAsync(); 
                        break;
                    case DialogResult.No:
                        this.Quit();                
                        break;
                    default:
                        return;
                }
            }  
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }        

        private void TxtCredentials_TextChanged(object sender, EventArgs e)
        {
            // In the login step both user and password must be non-empty. Once in the generate
            // step, the button stays enabled.
            BtnConfirm.Enabled = (int) BtnConfirm.Tag != BTN_CONFIRM_ACTION_LOGIN || (!String.IsNullOrEmpty(TxtUser.Text) && !String.IsNullOrEmpty(TxtPassword.Text));
        }

        private void BtnSelectAll_Click(object sender, EventArgs e)
        {
            foreach ( TreeNode repositoryNode in TViewRepConnections.Nodes )
            {
                // Applies the current flag to every node, then flips it. The first click checks
                // everything and changes the text to UNSELECT_ALL.
                repositoryNode.Checked = _SelectAll;
          
                foreach (TreeNode connectionNode in repositoryNode.Nodes)
                {
                    connectionNode.Checked = _SelectAll;
                }
            }

            _SelectAll = !_SelectAll;
            if (_SelectAll)
                BtnSelectAll.Text = Strings.SELECT_ALL;
            else
                BtnSelectAll.Text = Strings.UNSELECT_ALL;
        }
        #endregion
      
        #region Private Functions
        /// <summary>
        /// Init not customizable component 
        /// </summary>        
        private void MyInitializeComponent()
        {
            // Buttons Texts
            this.BtnCancel.Text = Strings.CANCEL;
            this.BtnConfirm.Enabled = false;
            this.BtnConfirm.Text = Strings.GET_CONNS_BTN_TEXT;
            this.BtnConfirm.Tag = BTN_CONFIRM_ACTION_LOGIN;

            // View Connections and parameters
            this.TViewRepConnections = new TreeView();
            this.TViewRepConnections.CheckBoxes = true;
            this.TViewRepConnections.Location = new System.Drawing.Point(3, 3);
            this.TViewRepConnections.Name = "TViewRepConnections";            
            this.TViewRepConnections.Size = new System.Drawing.Size(443, 342);
            this.TViewRepConnections.TabIndex = 3;
            this.TViewRepConnections.NodeMouseClick += new TreeNodeMouseClickEventHandler(TViewRepConnections_NodeMouseClick);

            //  Labels
            this.LblStep.Text = Strings.GEN_CONNECTION_FILE_TITLE;
            this.LblStepDsc.Text = Strings.GEN_CONNECTION_FILE_STEP_00;

            // Button Select All
            this.BtnSelectAll.Text = Strings.SELECT_ALL;

            // Background to get the repository connections
            // Working with threads to allow the UI to repaint when the web service is communicating
            this._GetConnectionsWorker = new BackgroundWorker();
            this._GetConnectionsWorker.DoWork += new DoWorkEventHandler(GetConnectionsWorker_DoWork);
            this._GetConnectionsWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetConnectionsWorker_RunWorkerCompleted);

            // Background to update the connection file
            // Working with threads to allow the UI to repaint when the web service is communicating
            this._UpdateConnectionFileWorker = new BackgroundWorker();
            this._UpdateConnectionFileWorker.DoWork += new DoWorkEventHandler(UpdateConnectionFileWorker_DoWork);
            this._UpdateConnectionFileWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(UpdateConnectionFileWorker_RunWorkerCompleted);

            // Default Settings
            this._SelectAll = true;
        }        

        /// <summary>
        /// Quits the application
        /// </summary>        
        private void Quit()
        {                        
            // Closes only this form.
            this.Close();
        }
        #endregion
    }
}
