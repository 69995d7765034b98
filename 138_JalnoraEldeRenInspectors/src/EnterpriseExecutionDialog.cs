/*
 * Drives a dialog that collects parameters for a single function call, runs it and shows what
 * comes back. The caller fills the parameter grid with fillGrid and must call setExecuter before
 * any execution, since Execute, the prompt button and the cell-click handler all go through
 * _executer; setNames toggles the instance-key controls. Grid rows are tied to parameters and
 * results by UISequenceNumber, and the value column is index 4. Each run stores its results in
 * _lastResult, so a later click on a value cell shows the returned table or struct in the result
 * tab instead of editing the input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace Jalnora.EldeRen.Inspectors
{
    public partial class EnterpriseExecutionDialog : Form
    {
        /// <summary>
        /// Set by setExecuter and never replaced by this class; every execution path dereferences
        /// it without a null check.
        /// </summary>
        EnterpriseExecution _executer;
        /// <summary>
        /// Shared by the grid handlers and the clear button; entries are matched to grid rows
        /// through UISequenceNumber.
        /// </summary>
        List<BAPIParameter> _parameters = new List<BAPIParameter>();
        /// <summary>
        /// Null until the first execution; afterwards, clicking a value cell looks here before
        /// treating the row as an input.
        /// </summary>
        List<BAPIResult> _lastResult;

        /// <summary>
        /// Instance key chosen in the prompt dialog and passed to every Execute call; it stays null
        /// until the user picks one.
        /// </summary>
        SAPItem _keyListValues;

        /// <summary>
        /// Lock object serializing progress bar increments.
        /// </summary>
        object obj = new Object();


        public EnterpriseExecutionDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps a reference to the caller's list, not a copy, so edits made through the grid land
        /// in the caller's parameter objects.
        /// </summary>
        public void fillGrid(List<BAPIParameter> listOfParms, bool headers)
        {
            _parameters = listOfParms;
            UIHelpers.fillGrid(listOfParms, dataGridParams, headers, true);
        }

        /// <summary>
        /// Writes into the value column of the row at each result's UISequenceNumber: "Table" or
        /// "Struct" for composite values, the text of a basic value otherwise, and leaves the cell
        /// unchanged when all three are null.
        /// </summary>
        public void fillGridReturn(List<BAPIResult> Outparms)
        {
            if (Outparms != null)
            {
                foreach (BAPIResult result in Outparms)
                {
                    if (result.TableValue != null)
                    {
                        dataGridParams.Rows[result.UISequenceNumber].Cells[4].Value = "Table";
                    }
                    else if (result.StructValue != null)
                    {
                        dataGridParams.Rows[result.UISequenceNumber].Cells[4].Value = "Struct";
                    }
                    else if (result.BasicValue != null)
                    {
                        dataGridParams.Rows[result.UISequenceNumber].Cells[4].Value = result.BasicValue.ToString();
                    }
                }
            }
        }

        public void fillGridReturnDetail(BAPIParameter param, SAPData data)
        {
            UIHelpers.createAndFillGrid(dataGridResult, param, data);
        }

        /// <summary>
        /// The static check also sets the default repetition count; for instance functions the
        /// count controls are hidden and textBox1 keeps whatever text it had.
        /// </summary>
        public void setExecuter(EnterpriseExecution executer)
        {
            _executer = executer;

            //if it's not static, it doesn't use the repetition count
            if (!_executer.getFunction().IsStatic)
            {
                //hide the count selection then
                label3.Visible = false;
                textBox1.Visible = false;
                return;
            }
            //static functions take a count parameter which by default is 1
            textBox1.Text = "1";
        }

        /// <summary>
        /// Instance methods need an object key, so the prompt button and key display are shown only
        /// when isStatic is false.
        /// </summary>
        public void setNames(string objName, string mthName, bool isStatic)
        {
            linkLabelObjType.Text = objName;
            linkLabelMethod.Text = mthName;
            if (!isStatic)
            {
                buttonPromptBO.Visible = true;
                labelInstanceKey.Visible = true;
                linkInstanceKey.Visible = true;
            }
            else
            {
                buttonPromptBO.Visible = false;
                labelInstanceKey.Visible = false;
                linkInstanceKey.Visible = false;
            }
        }

        private void EnterpriseExecutionDialog_Load()
        {

        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void EnterpriseExecutionDialog_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Only the value column reacts. A previous result for the row takes priority over editing,
        /// so after a run the cell shows output until another run or a clear resets it.
        /// </summary>
        private void dataGridParams_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4)
            {
                // Added to enable editing of Input or Changing params on later calls!
                BAPIParameter cont = null;
                BAPIResult contRes = null;
                if (_lastResult != null)
                {
                    // If several results carry the same row number, the last one wins; the
                    // parameter is looked up by indexing _parameters with that number, so list
                    // position must equal UISequenceNumber.
                    foreach (BAPIResult result in _lastResult)
                    {
                        if (result.UISequenceNumber == e.RowIndex)
                        {
                            cont = _parameters[result.UISequenceNumber];
                            contRes = result;
                        }
                    }
                }
                // Without a stored result, only parameters marked "I" or "A" can be edited;
                // clicking any other row does nothing.
                if (cont == null)
                {
                    foreach (BAPIParameter param in _parameters)
                    {
                        // Added to enable calling this form many times
                        if (param.UISequenceNumber == e.RowIndex)
                        {
                            if (param.ParameterIO == "I" || param.ParameterIO == "A")
                            {
                                cont = param;
                            }
                        }
                    }
                }
                // A result holding only a basic value produces no data, so the result tab is not
                // selected and the click has no visible effect beyond clearing the result grid's
                // columns.
                if (contRes != null)
                {
                    dataGridResult.Columns.Clear();
                    SAPData data = null;
                    if (contRes.TableValue != null)
                    {
                        data = SAPHelpers.copyFromSAPTable(contRes.TableValue, -1, null);
                        fillGridReturnDetail(cont, data);
                    }
                    else if (contRes.StructValue != null)
                    {
                        data = SAPHelpers.copyFromSAPStruct(contRes.StructValue, -1);
                        fillGridReturnDetail(cont, data);
                    }

                    if (data != null)
                    {
                        tabControl1.SelectedTab = tabResult;
                    }
                }
                else if (cont != null)
                {
                    #region SAPItem
                    // Parameters of internal type "u" are filled through the executer's own
                    // editor; the returned item replaces ObjectValue even when null, which
                    // discards the earlier value.
                    if (cont.InternalType == "u")
                    {
                        SAPItem item = _executer.fillGridInputParameters(cont.Metadata, cont.ObjectValue);
                        if (item != null)
                        {
                            if (cont.IsTable)
                            {
                                dataGridParams.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "<Table>";
                            }
                            else
                            {
                                dataGridParams.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "<Value>";
                            }
                        }
                        cont.ObjectValue = item;
                    }
                    #endregion
                    #region Not SAPItem
                    else
                    {
                        // Every other type is edited inline: the cell is unlocked, made current
                        // and put into edit mode, and dataGridParams_CellEndEdit stores the typed
                        // value.
                        dataGridParams.ReadOnly = false;
                        dataGridParams.Rows[e.RowIndex].ReadOnly = false;
                        dataGridParams.EditMode = DataGridViewEditMode.EditProgrammatically;
                        dataGridParams.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                        dataGridParams.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                        dataGridParams.CurrentCell = dataGridParams.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        dataGridParams.BeginEdit(true);
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Called through BeginInvoke, so it runs on the UI thread when the message loop processes
        /// it.
        /// </summary>
        private void IncrementProgress()
        {
            lock (obj)
            {
                progressBar1.Value += 1;
            }
        }

        #region Old School Turbo Mode
        /// <summary>
        /// Calling the delegate directly runs Execute on the UI thread before the handler returns.
        /// The designer also makes this button the AcceptButton, so Enter triggers it.
        /// </summary>
        private void buttonExec_Click(object sender, EventArgs e)
        {
            ThreadStart ts = new ThreadStart(Execute);
            ts.Invoke();
        }
        private void Execute()
        {
            this.Cursor = Cursors.WaitCursor;

            // Text that does not parse as an integer falls back to one repetition.
            Int32 repetitions = 0;

            // Get the number of require repetitions of the passed in BAPI
            if (!Int32.TryParse(textBox1.Text, out repetitions))
                repetitions = 1;

            //  Check whether we re using a static BAPI
            if (_executer.getFunction().IsStatic)
            {
                //create manual reset event
                ManualResetEvent signal = new ManualResetEvent(false);

                // Static calls run repetitions minus one times on the thread pool and once more
                // through ExecuteStatic. For a count of 3, two work items are queued, the second
                // decrement reaches 0 and sets the signal, then ExecuteStatic supplies the
                // displayed results.
                int numberofTask = repetitions - 1;
                this.progressBar1.Value = 0;
                this.progressBar1.Step = 1;
                // Maximum equals the full count, but the work items increment only repetitions
                // minus one times; the ExecuteStatic call does not advance the bar.
                this.progressBar1.Maximum = repetitions;

                //create as many user work items as we want to execute in parallel
                for (int i = 0; i < repetitions - 1; i++)
                {
                    // Each work item shares _parameters and _keyListValues with the others; its
                    // results go only to the message display and are not kept.
                    ThreadPool.QueueUserWorkItem(state =>
                        {
                            bool useTrn = checkBoxUseTrn.Checked;
                            List<BAPIResult> lstResult = null;
                            lstResult = _executer.Execute(_keyListValues, _parameters, useTrn);
                            this.BeginInvoke(new Action(IncrementProgress));

                            UIHelpers.showMessages(lstResult);

                            //decrement the task counter and check if this is the last thread
                            //and release the main thread
                            if (Interlocked.Decrement(ref numberofTask) == 0)
                            {
                                signal.Set();
                            }
                        });
                }

                //all work items fired, wait for them to signal release
                if (repetitions > 1)
                {
                    // With a count of 1 or less no work item is queued and nothing would set the
                    // signal, so the wait is skipped.
                    signal.WaitOne();
                }

                // Execute the static portion of the BAPI call
                bool staticResult = checkBoxUseTrn.Checked;
                // Only this call's results reach the grid and _lastResult.
                List<BAPIResult> staticResults = _executer.ExecuteStatic(_parameters, staticResult);

                // Pass the results to the statics grid
                UIHelpers.showMessages(staticResults);
                fillGridReturn(staticResults);
                _lastResult = staticResults;
            }
            else //not a static BAPI
            {
                // Execute the non-static part of the BAPI call
                List<BAPIResult> lstResult = _executer.Execute(_keyListValues, _parameters, checkBoxUseTrn.Checked);

                UIHelpers.showMessages(lstResult);
                fillGridReturn(lstResult);
                _lastResult = lstResult;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Has no body.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        // Turbo static exec event
        private void worker_DoWork_Static(object sender, DoWorkEventArgs e)
        {
            // Runs one static call and only shows its messages; the grid and _lastResult are left
            // untouched.
            bool useTrn = checkBoxUseTrn.Checked;
            List<BAPIResult> staticResult = null;
            staticResult = _executer.ExecuteStatic(_parameters, useTrn);
            UIHelpers.showMessages(staticResult);
        }
        #endregion

        /// <summary>
        /// Wired to the Done button on the result tab and returns to the execute tab.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabExecute;
        }

        private void tabExecute_Click(object sender, EventArgs e)
        {

        }

        private void tabResult_Click(object sender, EventArgs e)
        {

        }

        #region BO prompting
        /// <summary>
        /// Asks the executer for business-object data; when it returns some, the prompt dialog is
        /// preloaded with it, otherwise the dialog runs the parent class's prompt method itself
        /// with that method's parameters.
        /// </summary>
        private void buttonPromptBO_Click(object sender, EventArgs e)
        {
            // call the prompt for BO
            SAPData data = _executer.promptBusinessObject(1000);
            bool preseed = true;
            using ( PromptDialog pmd = new PromptDialog() )
            {
                if ( data != null )
                {
                    preseed = true;
                }
                else
                {
                    preseed = false; // simple mode, the method doesn't exist, so do the prompt manually
                    BAPIFunction mth = _executer.getFunction().ParentClass.PromptMethod;
                    List<BAPIParameter> parms = mth.Parameters;
                    pmd.PromptFunction = mth;
                    pmd.Executer = _executer;
                    pmd.fillGridParams(parms);
                }
                SAPItem item = null;
                pmd.PreloadData = preseed;
                if ( preseed )
                {
                    pmd.setPromptData(data);
                }

                pmd.adjustToGrid();
                // Uses the button's position within its tab page as desktop coordinates.
                pmd.SetDesktopLocation(buttonPromptBO.Location.X, buttonPromptBO.Location.Y);
                if ( pmd.ShowDialog() == DialogResult.OK )
                {
                    item = pmd.getPromptValue();
                }
                if ( item != null )
                {
                    // The display shows the key field read through pmd.getKeyString(), while the
                    // whole item is kept as the instance key for later calls.
                    linkInstanceKey.Text = item[pmd.getKeyString()] as string;
                    _keyListValues = item;
                }
            }
        }
        #endregion

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the form's CancelButton, so Escape also closes the dialog.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears every parameter's value, including outputs, and refills the grid; _lastResult is
        /// kept, so clicking a value cell afterwards can still show the previous output.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            foreach (BAPIParameter param in _parameters )
            {
                param.ObjectValue = null;
            }
            UIHelpers.fillGrid(_parameters, dataGridParams, false, false);
        }

        /// <summary>
        /// Uses the same "I"/"A" rule as the click handler to find the row's parameter. A cell left
        /// empty keeps the parameter's previous ObjectValue rather than clearing it.
        /// </summary>
        private void dataGridParams_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            BAPIParameter cont = null;
            if (cont == null)
            {
                foreach (BAPIParameter param in _parameters)
                {
                    // Added to enable calling this form many times
                    if ( param.UISequenceNumber == e.RowIndex )
                    {
                        if ( param.ParameterIO == "I" || param.ParameterIO == "A")
                        {
                            cont = param;
                        }
                    }
                }
            }
            if (cont != null)
            {
                if (dataGridParams.Rows[e.RowIndex].Cells[e.ColumnIndex] != null)
                {
                    if (dataGridParams.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        // The raw cell object is stored as entered, without conversion to the
                        // parameter's type.
                        cont.ObjectValue = dataGridParams.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    }
                }

            }
        }
    }
}
