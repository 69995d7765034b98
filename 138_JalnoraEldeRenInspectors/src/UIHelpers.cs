/*
 * Static helpers that move BAPI parameter and result data into WinForms controls and read values
 * back. The showMessages overloads scan message rows for error markers and show a MessageBox for
 * each reported error. fillGrid lays parameters out as rows of five cells, and readGrid later
 * reads the value cell back by row index. createAndFillGrid builds result columns from parameter
 * metadata or from the first data row's keys, hiding columns that stay empty. displayRFMDoc
 * renders documentation lines into a RichTextBox, turning <ZH>…</> and <DS>…</> spans into bold
 * text, with getMarkup locating the opening tags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using EnterpriseInspector.Resources;

namespace Jalnora.EldeRen.Inspectors
{
    class UIHelpers
    {
        /// <summary>
        /// Only rows named RESULT are shown, and a table value is preferred over a struct value.
        /// The bool returned by the inner overload is discarded.
        /// </summary>
        static public void showMessages(List<BAPIResult> parmList)
        {
            if (parmList != null)
            {
                SAPData sd;
                foreach (BAPIResult tableResult in parmList)
                {
                    if (tableResult.Name == "RESULT")
                    {
                        if (tableResult.TableValue != null)
                        {
                            sd = SAPHelpers.copyFromSAPTable(tableResult.TableValue);
                            UIHelpers.showMessages(sd, false);
                        }
                        else if (tableResult.StructValue != null)
                        {
                            sd = SAPHelpers.copyFromSAPStruct(tableResult.StructValue);
                            UIHelpers.showMessages(sd, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when at least one row was treated as an error, whether or not its box was
        /// shown. Two row layouts are recognised: one keyed by ERRORTYPE with CODE and TEXT, and
        /// one keyed by TYPE with NUMBER or CODE plus MESSAGE.
        /// </summary>
        static public bool showMessages(SAPData messageList, bool IgnoreEmptyErrors)
        {
            bool retValueError = false;

            foreach (KeyValuePair<string, SAPItem> singleRow in messageList)
            {
                string type = "";
                string msgcode = "";
                string msgtext = "";
                string msgID;
                // success becomes true when the row is to be reported as an error.
                bool success = false;

                if (singleRow.Value.TryGetValue("ERRORTYPE", out type))
                {
                    // In the ERRORTYPE layout any value other than "0" counts as an error, for
                    // example "1" or "E".
                    if (
                      ((type != "0"))
                    )
                        success = true;
                    msgcode = singleRow.Value["CODE"];
                    msgtext = singleRow.Value["TEXT"];
                }
                else if (singleRow.Value.TryGetValue("TYPE", out type))
                {
                    if ((type.Equals("E")) ||
                        (type.Equals("I"))
                        )
                        success = true;
                    // NUMBER takes precedence as the code, and CODE is read when NUMBER is absent.
                    // The text comes from MESSAGE in both cases.
                    if (singleRow.Value.TryGetValue("NUMBER", out msgcode))
                        msgtext = singleRow.Value["MESSAGE"];
                    else
                    {
                        msgcode = singleRow.Value["CODE"];
                        msgtext = singleRow.Value["MESSAGE"];
                    }

                    if (!singleRow.Value.TryGetValue("ID", out msgID))
                        msgID = "";
                }

                // With IgnoreEmptyErrors, type-E rows with code 009 or V4213 still count toward
                // the return value but show no box. For example, a row with TYPE=E and NUMBER=009
                // returns true with nothing displayed.
                if (IgnoreEmptyErrors)
                {
                    if ((msgcode.Equals("009")) || (msgcode.Equals("V4213")))
                        if (type.Equals("E"))
                        {
                            retValueError = success;
                            continue;
                        }
                }

                if (success)
                {
                    System.Windows.Forms.MessageBox.Show(" ERR: " + msgcode + " " + msgtext);
                    retValueError = success;
                }
            }

            return retValueError;
        }

        static public void showException(SAP.Middleware.Connector.RfcAbapBaseException ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message);
        }

        static public void ShowError(SAP.Middleware.Connector.IRfcStructure error)
        {

        }

        /// <summary>
        /// Widens the field list to its base type so the BAPIParameter overload does the reading;
        /// keyValues is handed on unchanged.
        /// </summary>
        static public string readGrid(List<BAPIField> keyFields, DataGridView dataGridKeyFields, SAPItem keyValues)
        {
            List<BAPIParameter> parameters = new List<BAPIParameter>();

            foreach (BAPIField field in keyFields)
            {
                parameters.Add(field);
            }

            return readGrid(parameters, dataGridKeyFields, keyValues);
        }

        /// <summary>
        /// Concatenates the Value cell (index 4) of the first keyFields.Count rows, with no
        /// separator. keyFields is sorted in place, so the caller's list order changes.
        /// </summary>
        static public string readGrid(List<BAPIParameter> keyFields, DataGridView dataGridKeyFields, SAPItem keyValues)
        {
            keyFields.Sort(new sortBAPIParameters());

            int i = 0;
            string returnString = "";
            string formatted;

            foreach (BAPIParameter key in keyFields)
            {
                formatted = dataGridKeyFields.Rows[i].Cells[4].Value.ToString();
                returnString += formatted;
                i++;
            }

            return returnString;
        }

        /// <summary>
        /// Copies the fields into a BAPIParameter list so one fillGrid body serves both types. The
        /// caller's original list is not reordered.
        /// </summary>
        static public void fillGrid(List<BAPIField> listofFields, DataGridView grid, bool headers, bool setValues)
        {
            List<BAPIParameter> listOfParms = new List<BAPIParameter>();
            foreach(BAPIField field in listofFields)
            {
                listOfParms.Add(field);
            }
            fillGrid(listOfParms, grid, headers, setValues);
        }

        /// <summary>
        /// Writes one row per parameter after sorting listOfParms in place. With headers true the
        /// columns are rebuilt as an editable value grid. With headers false the existing columns
        /// are kept, and InternalType u values become link cells. setValues decides whether
        /// ObjectValue text is shown.
        /// </summary>
        static public void fillGrid(List<BAPIParameter> listOfParms, DataGridView grid, bool headers, bool setValues)
        {
            // Numbers shown in the # column start at 1, while UISequenceNumber stores the
            // zero-based row index.
            int i = 1;

            if (headers)
            {
                DataGridViewTextBoxColumn column1 = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn column4 = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn column5 = new DataGridViewTextBoxColumn();
                DataGridViewButtonColumn column6 = new DataGridViewButtonColumn();

                ComponentResourceManager resources = new ComponentResourceManager(typeof(EnterpriseInspectorDialog));

                grid.ReadOnly = false;
                grid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;

                // Clearing the columns lets one grid be reused for a different parameter list.
                grid.Columns.Clear();

  

                column1.HeaderText = "#";
                column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                column1.ReadOnly = true;


                column2.HeaderText = Messages.Name;
                column2.ReadOnly = true;
                column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                column3.HeaderText = Messages.Type;
                column3.ReadOnly = true;

                column4.HeaderText = "";
                column4.Visible = false;
                column4.ReadOnly = true;

                column5.HeaderText = Messages.Value;
                column5.ReadOnly = false;
                column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                column6.Visible = false;

                // Column order is #, hidden marker, Name, Type, Value, button. The cells added to
                // each row follow the same order, which puts the value at cell index 4 as readGrid
                // expects.
                grid.Columns.Add(column1);
                grid.Columns.Add(column4);
                grid.Columns.Add(column2);
                grid.Columns.Add(column3); 
                grid.Columns.Add(column5);
                grid.Columns.Add(column6);

                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;   
            }
            // Rows are cleared on every call, so repeated calls replace the rows rather than
            // appending to them.
            grid.Rows.Clear();

            listOfParms.Sort(new sortBAPIParameters());

            foreach (BAPIParameter p in listOfParms)
            {
                DataGridViewRow row = new DataGridViewRow();

                DataGridViewTextBoxCell posCell = new DataGridViewTextBoxCell();
                DataGridViewTextBoxCell titleCell = new DataGridViewTextBoxCell();
                DataGridViewTextBoxCell typeCell = new DataGridViewTextBoxCell();
                DataGridViewTextBoxCell hiddenCell = new DataGridViewTextBoxCell();
                DataGridViewCell valueCell;
                // When headers are built every value cell is a text box, so link cells appear only
                // on grids whose columns were set up by an earlier call.
                if (headers)
                {
                    valueCell = new DataGridViewTextBoxCell();
                }
                else if (p.InternalType == "u")
                {
                    valueCell = new DataGridViewLinkCell();
                }
                else
                {
                    valueCell = new DataGridViewTextBoxCell();
                }
                valueCell.ReadOnly = false;

                posCell.Value = i.ToString();
                titleCell.Value = p.CamelName;
                // The hidden second column carries a * for mandatory parameters.
                hiddenCell.Value = p.IsMandatory ? "*" : "";
                typeCell.Value = ParameterTypeString(p);

                // With ReferenceType D, table parameters show <Table> and InternalType u
                // parameters show <Value> instead of their object text.
                if (setValues && p.ObjectValue != null)
                {
                    if (p.ReferenceType == "D")
                    {
                        if (p.IsTable)
                        {
                            valueCell.Value = "<Table>";
                        }
                        else if (p.InternalType == "u")
                        {
                            valueCell.Value = "<Value>";
                        }
                        else
                        {
                            valueCell.Value = p.ObjectValue.ToString();
                        }
                    }
                    else
                    {
                        valueCell.Value = p.ObjectValue.ToString();
                    }
                }
                else if ((p.ParameterIO != "E") && (p.ReferenceType == "D"))
                {
                    valueCell.Value = new string(' ', 16) + "";
                }
                else
                {
                    valueCell.Value = "";
                }

                // The row tag holds Name when headers are built and ParameterName otherwise.
                if (headers)
                {
                    row.Tag = p.Name;
                }
                else
                {
                    row.Tag = p.ParameterName;
                }

                row.Cells.Add(posCell);
                row.Cells.Add(hiddenCell);
                row.Cells.Add(titleCell);
                row.Cells.Add(typeCell);
                row.Cells.Add(valueCell);
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                p.UISequenceNumber = i - 1;
                // Parameters whose ParameterIO is not E are drawn blue on white, and E parameters
                // are black on light gray. One style object is shared by four cells of the row,
                // while posCell keeps the default style.
                if (p.ParameterIO != "E")
                {
                    style.ForeColor = Color.Blue;
                    style.BackColor = Color.White;
                }
                else
                {
                    style.ForeColor = Color.Black;
                    style.BackColor = Color.LightGray;
                }

                hiddenCell.Style = style;
                titleCell.Style = style;
                valueCell.Style = style;
                typeCell.Style = style;

                grid.Rows.Add(row);
                i++;
            }
        }

        /// <summary>
        /// Maps D-typed parameters to ReferenceTable plus a suffix chosen by InternalType: I/N
        /// gives (INT), P/F gives (NUM), C/X gives (CHAR), D gives (DATE) and T gives (TIME).
        /// InternalType u shows ReferenceTable alone. For example, D with P and ReferenceTable
        /// AMOUNT gives "AMOUNT (NUM)". A D type with any other InternalType shows just "D".
        /// Otherwise ReferenceType is shown, or Type when ReferenceType is null.
        /// </summary>
        static public string ParameterTypeString(BAPIParameter p)
        {
            string retvalue = "";

            if ((p.ReferenceType == "D") & (p.InternalType == "u"))
            {
                retvalue = p.ReferenceTable;
            }
            else
            {
                if ((p.ReferenceType == "D") &&
                    ((p.InternalType == "I") ||
                     (p.InternalType == "N")
                    ))
                {
                    retvalue = p.ReferenceTable + " (INT)";
                }
                else if ((p.ReferenceType == "D") &&
                    ((p.InternalType == "P") ||
                     (p.InternalType == "F")
                    ))
                {
                    retvalue = p.ReferenceTable + " (NUM)";
                }
                else if ((p.ReferenceType == "D") &&
                    ((p.InternalType == "C") ||
                     (p.InternalType == "X")
                    ))
                {
                    retvalue = p.ReferenceTable + " (CHAR)";
                }
                else if ((p.ReferenceType == "D") && (p.InternalType == "D"))
                    retvalue = p.ReferenceTable + " (DATE)";
                else if ((p.ReferenceType == "D") && (p.InternalType == "T"))
                    retvalue = p.ReferenceTable + " (TIME)";
                else
                    retvalue = p.ReferenceType == null? p.Type.ToString() : p.ReferenceType;
            }

            return retvalue;
        }

        /// <summary>
        /// With param given, columns come from its Metadata, named by FIELDNAME and headed by
        /// SCRTEXT_M, or by REPTEXT when SCRTEXT_M is empty. These columns are never tagged false,
        /// so the hiding pass leaves them visible. Without param, the first data row's keys become
        /// columns. hasData turns true after that row, so later rows add no columns. Cells are
        /// added in each row's key order, so that order must match the column order.
        /// </summary>
        public static void createAndFillGrid(DataGridView dataGridResult, BAPIParameter param, SAPData data)
        {
            bool hasData = false;

            if (param != null)
            {
                hasData = true;
                foreach(SAPItem metadata in param.Metadata.Values)
                {
                    dataGridResult.Columns.Add(metadata["FIELDNAME"], metadata["SCRTEXT_M"] != "" ? metadata["SCRTEXT_M"] : metadata["REPTEXT"]);

                }
            }

            foreach (KeyValuePair<string, SAPItem> singleRow in data)
            {
                DataGridViewRow row = new DataGridViewRow();

                foreach (KeyValuePair<string, string> singleCell in singleRow.Value)
                {
                    string currentString = singleCell.Value.ToString();
                    if (!hasData)
                    {
                        dataGridResult.Columns.Add(singleCell.Key.ToString(), singleCell.Key.ToString());
                        // Tagging a column false marks it empty until some value shows otherwise.
                        dataGridResult.Columns[singleCell.Key.ToString()].Tag = "false";
                    }

                    // Any non-empty value in any row marks its column as holding data.
                    if (currentString != "" )
                    {
                        dataGridResult.Columns[singleCell.Key.ToString()].Tag = "true";
                        
                    }

                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = singleCell.Value.ToString();

                    row.Cells.Add(cell);
                }

                // Hiding runs per row, and a column is shown again once it is tagged "true".
                // Only columns that stay empty across all rows end up hidden.
                foreach(DataGridViewColumn column in dataGridResult.Columns)
                {
                    if ((column.Tag is string) && ((string)column.Tag == "false"))
                    {
                        column.Visible = false;
                    }
                    else if ((column.Tag is string) && ((string)column.Tag == "true"))
                    {
                        column.Visible = true;
                    }
                }

                dataGridResult.Rows.Add(row);
                hasData = true;
            }

        }
        /// <summary>
        /// Returns the index of &lt;ZH&gt;, falling back to &lt;DS&gt; only when &lt;ZH&gt; is
        /// absent, or -1 if neither occurs. Both tags are four characters long, which the offsets
        /// of 4 in displayRFMDoc rely on.
        /// </summary>
        private static int getMarkup(string currentString)
        {
            string markup1 = "<ZH>";
            string markup2 = "<DS>";

            int i = currentString.IndexOf(markup1);
            if (i < 0)
            {
                i = currentString.IndexOf(markup2);

            }

            return i;
        }

        /// <summary>
        /// Writes a title line and then the documentation rows. formatted carries text across rows:
        /// each TDLINE is appended to it, and each complete tag span is emitted with its inner word
        /// in bold. The remainder is flushed with a newline only when no opening tag is left
        /// unclosed, so a span split over two rows is joined before it is rendered.
        /// </summary>
        public static void displayRFMDoc(System.Windows.Forms.RichTextBox richTextDocu, string objKind, string funcName, SAPData tBAPIDoc)
        {
            string docLine = "";
            string formatted = "";
            richTextDocu.Text = "";
            Font f1 = richTextDocu.Font;
            Font headerFont = new Font("Times New Roman", 16, FontStyle.Bold);

            richTextDocu.AppendText(" RPC" +
                                    objKind + " " + funcName);

            richTextDocu.Select(0, richTextDocu.Text.Length);
            richTextDocu.Font = headerFont;
            richTextDocu.Font = f1;

            String selectedWord = "";
            // An empty documentation table prints a placeholder after the title and stops.
            if (tBAPIDoc.Count == 0)
            {
                richTextDocu.AppendText("\n         No Documentation ");
                return;
            }
            else
                richTextDocu.AppendText("\n");

            foreach (KeyValuePair<string, SAPItem> row in tBAPIDoc)
            {

                SAPItem line = row.Value;
                String textFormat = line["TDFORMAT"];
                docLine = line["TDLINE"];

                Font boldFont = new Font(richTextDocu.Font, FontStyle.Bold);
                formatted += docLine;
                int selectFirstPos = getMarkup(formatted);
                int selectLastPos = 0;

                if (selectFirstPos >= 0)
                    selectLastPos = formatted.IndexOf("</>", selectFirstPos);

                // The loop runs only while both an opening tag and a later </> exist. An opening
                // tag without its close leaves formatted untouched so the next row can complete
                // it.
                if ((selectFirstPos < 0) || (selectLastPos >= 0))
                    while ((selectFirstPos >= 0) && selectLastPos > 0)
                    {
                        // Text before the tag is emitted without its last character, the one just
                        // before the tag. In "See <ZH>ABC</> now" the tag is at 4, so "See" is
                        // written.
                        if (selectFirstPos > 0)
                        {
                            string dispToHere = formatted.Substring(0, selectFirstPos - 1);
                            richTextDocu.AppendText(dispToHere);
                        }
                        // len is the distance from the end of the four-character opening tag to
                        // </>. In the example this is 11 − 4 − 4 = 3, so " ABC" is appended in
                        // bold with a leading space.
                        int len = selectLastPos - selectFirstPos - 4;
                        if (len > 0)
                        {
                            selectedWord = " "+ formatted.Substring(selectFirstPos + 4, len);
                            int firstInsert = richTextDocu.Text.Length;
                            int wordLen = selectedWord.Length;
                            richTextDocu.AppendText(selectedWord);
                            richTextDocu.Select(firstInsert, wordLen);
                            richTextDocu.SelectionFont = boldFont;

                            richTextDocu.Select(0, 0);

                            richTextDocu.SelectionFont = f1;

                        }
                        // Drops everything through the three-character </> and looks for the next
                        // span. In the example this leaves " now".
                        string wrkString = formatted.Substring(selectLastPos + 3);
                        formatted = wrkString;

                        selectFirstPos = getMarkup(formatted);

                        if (selectFirstPos >= 0)
                            selectLastPos = formatted.IndexOf("</>", selectFirstPos);

                    }

                // Flushes the remaining text with a newline, set in the base font, and empties the
                // buffer. The example ends up displayed as "See ABC now".
                if (selectFirstPos < 0)
                {
                    formatted = formatted + "\n";
                    int firstInsert = richTextDocu.Text.Length;
                    int wordLen = formatted.Length;
                    richTextDocu.AppendText(formatted);
                    richTextDocu.Select(firstInsert, wordLen);
                    richTextDocu.SelectionFont = f1;
                    formatted = "";
                }
            }
        }
    }
}
