/*
 * Builds and runs a remote function call through the SAP .NET Connector for one business function,
 * using that function's parameter descriptions to fill its inputs and collect its outputs.
 * initInfo must run first: it stores the function and its parent object and loads field metadata
 * for structure parameters, which setDefaultParameters, ShowEntryDialog and Execute later read.
 * Execute and ExecuteStatic resolve the named destination, copy parameter values into an
 * IRfcFunction, invoke it, optionally commit inside a stateful session, and return table,
 * structure or string outputs as BAPIResult items, or null after any exception. The prompt methods
 * run a lookup function, or fall back to reading a reference table, to produce value lists.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

using SAP.Middleware.Connector;
using Jalnora.Common.Helpers.H;
using Jalnora.Architecture.UI.Framework;

namespace Jalnora.EldeRen.Inspectors
{
	/// <summary>
	/// Prepares and runs a business function against the configured connection.
	/// </summary>
	public class EnterpriseExecution
	{
        /// <summary>
        /// Only the field initializer uses this name; the single constructor always overwrites
        /// _connName with its argument.
        /// </summary>
        private const string DEFAULTCONNNAME = "MyConnection";
        /// <summary>
        /// The row limit exists twice, as text for prefilling the MAX_ROWS field shown in the
        /// dialog and as an int sent by Execute and ExecuteStatic when nothing was entered; the two
        /// must stay equal.
        /// </summary>
        private const string MAXLINES_STR = "500";
        private const int MAXLINES = 500;
        /// <summary>
        /// MAXLINES_PARAM is the function parameter that receives the default limit; MAXLINES_FIELD
        /// is the field inside that parameter's structure that holds it.
        /// </summary>
        private const string MAXLINES_PARAM = "MAXROWS";
        private const string MAXLINES_FIELD = "MAX_ROWS";
		
        /// <summary>
        /// Both fields are set only by initInfo, so every method that reads them, including
        /// ShowEntryDialog, Execute and promptBusinessObject(int), throws NullReferenceException
        /// until initInfo has run.
        /// </summary>
        private BAPIFunction _execFunction;
		private BAPIObject _bapiObject;

        private string _connName = DEFAULTCONNNAME;

        public EnterpriseExecution(string connName)
        {
            _connName = connName;
        }

		/// <summary>
		/// Keeps the function and its ParentClass, then, for each parameter with reference type "D"
		/// and internal type "u", fetches the field list of its ReferenceStruct through a new
		/// SAPBAPIExplorer and stores it in Metadata; setDefaultParameters later loops over that
		/// Metadata, so it depends on this call. Each matching parameter costs one metadata lookup.
		/// </summary>
		public void initInfo(BAPIFunction function)
		{           
			_execFunction = function;
			_bapiObject = function.ParentClass;
            
            foreach (BAPIParameter p in _execFunction.Parameters)
            {
                if (p.ReferenceType == "D" && p.InternalType == "u")
                {
                    SAPData s = (new SAPBAPIExplorer(_connName)).GetFieldInfo(p.ReferenceStruct);
                    p.Metadata = s;
                }
            }
		}

        /// <summary>
        /// Only the parameter named MAXROWS is touched, and only when it has reference type "D",
        /// internal type "u" and no value yet. It gets a new SAPItem with one entry per metadata
        /// field, every entry empty except MAX_ROWS; for metadata fields A and MAX_ROWS the result
        /// is {A: "", MAX_ROWS: "500"}. A null Metadata makes the foreach throw.
        /// </summary>
        public void setDefaultParameters(BAPIFunction func)
        {
            foreach (BAPIParameter p in func.Parameters)
            {
                if (p.ReferenceType == "D" && p.InternalType == "u")
                {
                    if (p.ObjectValue == null && p.ParameterName == EnterpriseExecution.MAXLINES_PARAM)
                    {
                        string st = "";
                        SAPItem newEntity = new SAPItem();
                        foreach (KeyValuePair<string, SAPItem> f in p.Metadata)
                        {
                            // Resetting st on each pass keeps the limit only on the MAX_ROWS key;
                            // otherwise every field after it would inherit "500".
                            st = "";
                            if (f.Key == MAXLINES_FIELD)
                                st = MAXLINES_STR;
                            newEntity.Add(f.Key, st);
                        }
                        p.ObjectValue = newEntity;
                    }
                }
            }
        }

		/// <summary>
		/// Passes itself to the dialog so the dialog can call back into this instance, and applies
		/// defaults before fillGrid so the grid shows the prefilled row limit. The dialog is modal
		/// and disposed by the using block; the method returns true whatever way the dialog was
		/// closed.
		/// </summary>
		public bool ShowEntryDialog()
		{
			using (EnterpriseExecutionDialog EnterpriseExecutionDialog = new EnterpriseExecutionDialog())
			{
				EnterpriseExecutionDialog.setExecuter(this);
				EnterpriseExecutionDialog.setNames(_execFunction.Parent, _execFunction.Name, _execFunction.IsStatic);

                setDefaultParameters(_execFunction);

			    EnterpriseExecutionDialog.fillGrid(_execFunction.Parameters, false);
			    EnterpriseExecutionDialog.ShowDialog();			
			}
			return true;
		}

		public BAPIFunction getFunction() 
		{
			return _execFunction;
		}

        /// <summary>
        /// Turns each field description in InputParms into a BAPIParameter, in the order InputParms
        /// enumerates them, and shows them in a modal ParametersDialog. The grid is prefilled from
        /// objectValue when it is a SAPItem; otherwise setValues receives null. Only an OK result
        /// returns the entered values; Cancel or any other result returns null.
        /// </summary>
        public SAPItem fillGridInputParameters(SAPData InputParms, object objectValue)
        {
            List<BAPIParameter> paramList = new List<BAPIParameter>();
            foreach (KeyValuePair<string, SAPItem> d in InputParms)
            {
                BAPIParameter p = SAPHelpers.fillParamInfoFromField(d.Value);
                paramList.Add(p);
            }

            using (ParametersDialog pd = new ParametersDialog())
            {
                pd.fillParameterGrid(paramList);
                SAPItem si = objectValue as SAPItem;
                pd.setValues(si);

                DialogResult dr = pd.ShowDialog();
                if (dr != DialogResult.OK)
                    return null;

                return pd.getValues(paramList);
            }
        }

        /// <summary>
        /// Copies the values entered for a structure parameter into sData field by field, driven by
        /// fresh metadata for the parameter's ReferenceStruct; it also activates the parameter and
        /// replaces parameter.Metadata with that metadata. Each metadata entry must carry INTTYPE
        /// and FIELDNAME, which choose how the field is written.
        /// </summary>
        public void setFieldValues(IRfcFunction function, IRfcStructure sData, BAPIParameter parameter)
        {
            SAP.Middleware.Connector.RfcFunctionMetadata rfcmetaFunction = function.Metadata;

            SAPData s = (new SAPBAPIExplorer(_connName)).GetFieldInfo(parameter.ReferenceStruct);
            function.SetParameterActive(parameter.ParameterName, true);
            parameter.Metadata = s;

            foreach (KeyValuePair<string, SAPItem> p in s)
            {
                string valType = p.Value["INTTYPE"];
                string fieldName = p.Value["FIELDNAME"];
                switch (valType)
                {
                    // Fields with any of these type codes are never written, so they keep whatever
                    // value the structure was created with.
                    case "h":
                    case "r":
                    case "u":
                    case "v":
                    case "D":
                    case "T":
                    case "X":
                        continue;
                    // Numeric fields are written only when the entered text exists and is
                    // non-empty. "P" is parsed as decimal and the others as int, so "12.5" becomes
                    // 12.5m for "P" but throws FormatException for "I"; the exception reaches the
                    // caller's catch, which returns null.
                    case "s":
                    case "b":
                    case "N":
                    case "I":
                    case "P":
                        SAPItem siValue = parameter.ObjectValue as SAPItem;
                        if (siValue == null || siValue[fieldName] == null || siValue[fieldName].ToString() == "")
                            continue;
                        if (valType == "P")
                            sData.SetValue(fieldName, decimal.Parse(siValue[fieldName]));
                        else
                            sData.SetValue(fieldName, int.Parse(siValue[fieldName]));
                        break;
                    // With a value item present the entered text is copied as is; only when
                    // ObjectValue is not a SAPItem are defaults used: SIGN gets "E", OPTION gets
                    // "CP" and every other character field gets an empty string.
                    case "C":
                        siValue = parameter.ObjectValue as SAPItem;
                        if (siValue != null)
                            sData.SetValue(fieldName,siValue[fieldName]);
                        else
                        {
                            if (p.Value["FIELDNAME"] == "SIGN")
                                sData.SetValue(p.Value["FIELDNAME"], "E");
                            else if (p.Value["FIELDNAME"] == "OPTION")
                                sData.SetValue(p.Value["FIELDNAME"], "CP");
                            else
                                sData.SetValue(p.Value["FIELDNAME"], "");
                        }
                        break;
                    // Unlisted type codes are skipped, leaving those fields unset.
                    default:
                        continue;
                }
            }
        }

        /// <summary>
        /// Uses the parent class of the function stored by initInfo, so initInfo must have run.
        /// </summary>
        public SAPData promptBusinessObject(int max)
        {
            return promptBusinessObject(_execFunction.ParentClass, max);
        }

        /// <summary>
        /// Reads up to max rows from field.ReferenceStruct, passing the field's ReferenceField as
        /// the only filter entry and false as the last flag. An empty ReferenceStruct skips the
        /// lookup and returns an empty SAPData.
        /// </summary>
        public SAPData promptKeyField(BAPIObject parentClass, BAPIField field, int max)
        {
            SAPData pData = new SAPData();

            if (field.ReferenceStruct != "")
            {
                List<string> filters = new List<string>();
                filters.Add(field.ReferenceField);
                pData = (new SAPBAPIExplorer(_connName)).GetRefTableData(field.ReferenceStruct, filters, max, false);
            }
            return pData;
        }

        /// <summary>
        /// Runs the class's PromptMethod with no parameters and with empty-result errors ignored; a
        /// null PromptMethod sends executePrompt straight to the key-field fallback.
        /// </summary>
        public SAPData promptBusinessObject(BAPIObject parentClass, int max)
        {

            BAPIFunction pMethod = parentClass.PromptMethod;
            return executePrompt(pMethod, null, parentClass, max, true);
        }
        /// <summary>
        /// Runs pMethod without a commit, then sorts its results: any non-RETURN table becomes the
        /// returned data, while a RETURN table or structure becomes the message list, and a RETURN
        /// structure also supplies MsgType from its TYPE field. If messages exist and showMessages
        /// returns true, the data is dropped and null is returned. When the call produced no result
        /// list or MsgType is "E", the first key field's reference table is read instead.
        /// </summary>
        public SAPData executePrompt(BAPIFunction pMethod, List<BAPIParameter> parameters, BAPIObject parentClass, int max, bool ingnoreEmptyError)
        {
            SAPData pData = new SAPData();
            try
            {
                List<BAPIResult> retList = null;
                string MsgType = "";
                if (pMethod != null)
                {
                    SAPData MsgData = null;
                    retList = ExecuteStatic(pMethod, parameters, false);
                    if (retList != null)
                    {
                        foreach (BAPIResult sapResult in retList)
                        {
                            if (sapResult.TableValue != null)
                            {
                                // When several non-RETURN tables come back, each overwrites the
                                // previous one, so the last table in the result order wins.
                                if (sapResult.Name != "RETURN")
                                    pData = SAPHelpers.copyFromSAPTable(sapResult.TableValue,-1,null);
                                else
                                    if (sapResult.Name == "RETURN")
                                        MsgData = SAPHelpers.copyFromSAPTable(sapResult.TableValue, -1, null);
                            }
                            else
                                if (sapResult.StructValue != null)
                                {
                                    if (sapResult.Name == "RETURN")
                                    {
                                        MsgType = sapResult.StructValue.GetString("TYPE");
                                        MsgData = SAPHelpers.copyFromSAPStruct(sapResult.StructValue, -1);
                                    }
                                }
                        }
                        // MsgType is only set from a RETURN structure; a RETURN table shows its
                        // messages here but leaves MsgType empty, so it never triggers the
                        // fallback below.
                        if (MsgData != null && MsgData.Count > 0)
                        {
                            if (UIHelpers.showMessages(MsgData, ingnoreEmptyError))
                                pData = null;
                        }
                    }
                }
                // The break on the first pass means only the first key field is used; when its
                // ReferenceStruct is empty, pData keeps its earlier value.
                if (retList == null || MsgType == "E")
                {
                    foreach (BAPIField bf in parentClass.KeyFields)
                    {

                        if (bf.ReferenceStruct != "")
                        {
                            List<string> filters = new List<string>();
                            filters.Add(bf.ReferenceField);
                            pData = (new SAPBAPIExplorer(_connName)).GetRefTableData(bf.ReferenceStruct, filters, max, ingnoreEmptyError);
                        }
                        break;
                    }

                }
            }
            catch (Exception sx)
            {
                // Exceptions are written to the console and swallowed, so the caller receives
                // whatever pData held when the error occurred.
                Console.Out.WriteLine(sx.ToString());
            }
            return pData;		
        }
		
        /// <summary>
        /// Runs without a commit or stateful session.
        /// </summary>
        public List<BAPIResult> Execute(SAPItem keyAttValues, List<BAPIParameter> parameters)
        {
            return Execute(keyAttValues, parameters, false);
        }

        /// <summary>
        /// Resolves the destination and, for a transaction, opens a stateful context so the main
        /// call and BAPI_TRANSACTION_COMMIT share one session. Key values are sent first, then
        /// input parameters in two passes, then the function is invoked, committed if requested,
        /// and its outputs are collected. initInfo must have run; any exception yields null after
        /// ending an open context.
        /// </summary>
        public List<BAPIResult> Execute(SAPItem keyAttValues, List<BAPIParameter> parameters, bool isTransaction)
		{
            SAPData sd = new SAPData();
            RfcDestination contextDest = null;

            try
            {
                RfcDestination rfcdest = RfcDestinationManager.GetDestination(_connName);
                IRfcFunction transactionFunction = null;
                if (isTransaction)
                {
                    // contextDest is set right after BeginContext so the catch can end the
                    // context; it is cleared before the EndContext call at the end of the commit,
                    // so the catch never ends it twice.
                    RfcSessionManager.BeginContext(rfcdest);
                    contextDest = rfcdest;
                    transactionFunction = rfcdest.Repository.CreateFunction("BAPI_TRANSACTION_COMMIT");
                }
                IRfcFunction executeFunction = rfcdest.Repository.CreateFunction(_execFunction.AbapName);
			
                // Each key field's ObjectValue is sent by its Name as a string; when keyAttValues
                // is non-null, a key field whose ObjectValue is null throws here and the method
                // returns null.
                SAPHelpers.setKeyValueData(_bapiObject.KeyFields, keyAttValues);
                if (_bapiObject.KeyFields != null && keyAttValues != null)
                {
                    foreach (Jalnora.EldeRen.Inspectors.BAPIField bpf in _bapiObject.KeyFields)
                    {
                        executeFunction.SetValue(bpf.Name, bpf.ObjectValue.ToString());
                    }
                }

                // initStructure becomes true when any input structure parameter has a value; only
                // table parameters read it, to switch empty tables off.
                bool initStructure = false;
                foreach (BAPIParameter param in _execFunction.Parameters)
                {
                    // Only parameters with direction "I" or "A" are sent; the others are read
                    // after the call.
                    if (param.ParameterIO == "I" || param.ParameterIO == "A")
                    {
                        if (param.ObjectValue != null && param.ReferenceType == "D" && param.InternalType == "u")
                            initStructure = true;
                    }
                }
                foreach (BAPIParameter param in _execFunction.Parameters)
                {
                    if (param.ParameterIO == "I" || param.ParameterIO == "A")
                    {
                        string paramType = param.ParameterType;
                        if (param.ReferenceType == "D")
                        {
                            switch (param.InternalType)
                            {
                                // The integer comes from the SAPItem under ReferenceField; with no
                                // usable value MAXROWS still gets 500, and every other empty
                                // integer parameter is switched off so the remote default applies.
                                case "I":
                                    SAPItem si = param.ObjectValue as SAPItem;
                                    if (si != null && si[param.ReferenceField] != null && si[param.ReferenceField].ToString() != "")
                                    {
                                        executeFunction.SetValue(param.ParameterName, int.Parse(si[param.ReferenceField].ToString()));
                                        executeFunction.SetParameterActive(param.ParameterName, true);
                                    }
                                    else if (param.ParameterName == MAXLINES_PARAM)
                                    {
                                        executeFunction.SetValue(param.ParameterName, MAXLINES);
                                        executeFunction.SetParameterActive(param.ParameterName, true);
                                    }
                                    else
                                        executeFunction.SetParameterActive(param.ParameterName, false);
                                    break;
                                // The text is taken from the SAPItem under ReferenceField; without
                                // a SAPItem the parameter keeps the value it was created with.
                                case "C":
                                    si = param.ObjectValue as SAPItem;
                                    if (si != null)
                                    {
                                        executeFunction.SetValue(param.ParameterName, si[param.ReferenceField].ToString());
                                        executeFunction.SetParameterActive(param.ParameterName, true);
                                    }
                                    break;
                                // A structure is filled in place. A table always receives one line
                                // built from the entered values, even when none were entered, and
                                // its active flag changes only when initStructure is true.
                                case "u":
                                    if (param.ReferenceStruct != "")
                                    {
                                        IRfcTable table = null;
                                        IRfcStructure sData = null;
                                        if (!param.IsTable)
                                        {
                                            sData = executeFunction.GetStructure(param.ParameterName);
                                            setFieldValues(executeFunction,sData,param);
                                        }
                                        else
                                        {
                                            table = executeFunction.GetTable(param.ParameterName);
                                            IRfcStructure line = table.Metadata.LineType.CreateStructure();
                                            setFieldValues(executeFunction, line, param);
                                            table.Insert(line);
                                            if (initStructure)
                                            {
                                                if (param.ObjectValue != null)
                                                    executeFunction.SetParameterActive(param.ParameterName, true);
                                                else
                                                    executeFunction.SetParameterActive(param.ParameterName, false);
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    continue;
                            }
                        }
                        else if (param.ReferenceType == "O")
                        {
                            continue;
                        }
                        else
                        {
                            if (param.InternalType == "C" || param.InternalType == "V" || param.InternalType == "N")  // String parameter
                            {
                                executeFunction.SetValue(param.Name, "");
                            }
                        }
                    }
                }

                // Remote errors surface as exceptions here, so the commit below runs only after a
                // successful call.
                executeFunction.Invoke(rfcdest);

                if (isTransaction)
                {
                    transactionFunction.Invoke(rfcdest);
                    contextDest = null;
                    RfcSessionManager.EndContext(rfcdest);
                }

			    List<BAPIResult> resList= new List<BAPIResult>();
            
                // Outputs come only from "E" or "A" parameters with reference type "D" and a
                // non-empty ReferenceStruct, whose Metadata is refreshed first. Tables, "u"
                // structures and "C" strings fill TableValue, StructValue or BasicValue; any other
                // internal type still yields a result carrying only name and sequence number.
                foreach (BAPIParameter param in _execFunction.Parameters)
                {
                    if (param.ParameterIO == "E" || param.ParameterIO == "A")
                    {
                        if (param.ReferenceType == "D")
                        {
                             if (param.ReferenceStruct != "")
                            {
                                param.Metadata = (new SAPBAPIExplorer(_connName)).GetFieldInfo(param.ReferenceStruct);
                                BAPIResult sapR = new BAPIResult();
			
                                if (param.IsTable)
                                {
                                    IRfcTable it = executeFunction.GetTable(param.ParameterName);

                                    sapR.TableValue = it;
                                }
                                else if (param.InternalType == "u")
                                {
                                    IRfcStructure dict = executeFunction.GetStructure(param.ParameterName);
								    sapR.StructValue= dict;
                                }
                                else if (param.InternalType == "C")
                                {
                                    string sValue=executeFunction.GetString(param.ParameterName);
                                    sapR.BasicValue = sValue;
                                }
                                // Name and UISequenceNumber travel with each result so callers can
                                // match and order them.
                                sapR.Name = param.Name;
                                sapR.UISequenceNumber = param.UISequenceNumber;
                                resList.Add(sapR);
                            }
                        }
                        else if (param.ReferenceType == "O")
                        {
                            continue;
                        }
                        else
                        {
                            if (param.InternalType == "C" || param.InternalType == "V" || param.InternalType == "N")  // String parameter
                            {
                                string sValue = executeFunction.GetString(param.Name);
                            }
                        }
                    }
                }

			    return resList;
            }
            catch (Exception ex)
            {
                // Ending the context here releases the stateful session when the call or commit
                // failed; null tells callers such as executePrompt that nothing came back.
                Console.Out.WriteLine(ex.ToString());
                if (contextDest != null)
                    RfcSessionManager.EndContext(contextDest);
                return null;
            }
		}


        /// <summary>
        /// Uses the function stored by initInfo, so initInfo must have run.
        /// </summary>
        public List<BAPIResult> ExecuteStatic(List<BAPIParameter> parameters,bool useTrn)
        {
            BAPIFunction func = _execFunction;
            return ExecuteStatic(func, parameters, useTrn);
        }

        public void showSAPErrors(List<BAPIResult> results)
        { 
        }

	    /// <summary>
	    /// Works like Execute but sends no key values. Inputs may be plain strings as well as
	    /// SAPItem values, structure and table parameters without a value are switched off, and
	    /// every non-table output is read as a structure. It can run any BAPIFunction, which is how
	    /// executePrompt calls a class's prompt method.
	    /// </summary>
	    public List<BAPIResult> ExecuteStatic(BAPIFunction functionObject, List<BAPIParameter> parameters, bool isTransaction)
	    {
            SAPData sd = new SAPData();
            RfcDestination contextDest = null;

            try
            {
                RfcDestination rfcdest = RfcDestinationManager.GetDestination(_connName);
                IRfcFunction transactionFunction = null;

                if (isTransaction)
                {
                    RfcSessionManager.BeginContext(rfcdest);
                    contextDest = rfcdest;
                    transactionFunction = rfcdest.Repository.CreateFunction("BAPI_TRANSACTION_COMMIT");
                }
                IRfcFunction executeFunction = rfcdest.Repository.CreateFunction(functionObject.AbapName);
			
                // inicializa los tipos estructura
                bool initStructure = false;
                foreach (BAPIParameter param in functionObject.Parameters)
                {
                    if (param.ParameterIO == "I" || param.ParameterIO == "A")
                    {
                        if (param.ObjectValue != null && param.ReferenceType == "D" && param.InternalType == "u")
                            initStructure = true;
                    }
                }

                foreach (BAPIParameter param in functionObject.Parameters)
                {
                    if (param.ParameterIO == "I" || param.ParameterIO == "A")
                    {
                        string abapValue = "";
                        string paramType = param.ParameterType;
                        if (param.ReferenceType == "D")
                        {
                            switch (param.InternalType)
                            {
                                // A non-empty string is parsed as int, so "25" sends 25 while
                                // "abc" throws and the method returns null; otherwise a SAPItem
                                // supplies the value from ReferenceField, MAXROWS falls back to
                                // 500, and any other parameter is switched off.
                                case "N":
                                case "I":
                                    string svalue = param.ObjectValue as string;
                                    if (svalue != null && svalue != "")
                                    {
                                        executeFunction.SetValue(param.ParameterName, int.Parse(svalue));
                                        executeFunction.SetParameterActive(param.ParameterName, true);
                                    }
                                    else
                                    {
                                        if (param.ObjectValue is SAPItem)
                                        {
                                            SAPItem si = param.ObjectValue as SAPItem;
                                            executeFunction.SetValue(param.ParameterName, int.Parse(si[param.ReferenceField].ToString()));
                                            executeFunction.SetParameterActive(param.ParameterName, true);
                                        }
                                        else if (param.ParameterName == MAXLINES_PARAM)
                                        {
                                            executeFunction.SetValue(param.ParameterName, MAXLINES);
                                            executeFunction.SetParameterActive(param.ParameterName, true);
                                        }
                                        else
                                            executeFunction.SetParameterActive(param.ParameterName, false);
                                    }
                                    break;
                                // Text is sent unchanged only when it is not blank after trimming,
                                // so a value of only spaces switches the parameter off.
                                case "D":
                                case "T":
                                    svalue = param.ObjectValue as string;
                                    if (svalue != null && svalue.Trim() != "")
                                    {
                                        executeFunction.SetValue(param.ParameterName, svalue);
                                        executeFunction.SetParameterActive(param.ParameterName, true);
                                    }
                                    else
                                        executeFunction.SetParameterActive(param.ParameterName, false);
                                    break;
                                // Any string, including an empty one, is sent and activated; only
                                // when no string is given does a SAPItem's ReferenceField value
                                // apply, and with neither the parameter keeps its created value.
                                case "C":
                                case "X":
                                    svalue = param.ObjectValue as string;
                                    if (svalue != null)
                                    {
                                        executeFunction.SetValue(param.ParameterName, svalue);
                                        executeFunction.SetParameterActive(param.ParameterName, true);
                                    }
                                    else
                                    {
                                        if (param.ObjectValue is SAPItem)
                                        {
                                            SAPItem si = param.ObjectValue as SAPItem;
                                            executeFunction.SetValue(param.ParameterName, si[param.ReferenceField].ToString());
                                            executeFunction.SetParameterActive(param.ParameterName, true);
                                        }
                                    }
                                    break;
                                // Only parameters with a value are filled: a table gets one line
                                // of entered values and is then assigned back to the parameter,
                                // and a structure is filled in place and activated; without a
                                // value the parameter is switched off.
                                case "u":
                                    if (param.ReferenceStruct != "")
                                    {
                                        if (param.ObjectValue != null)
                                        {
                                            IRfcTable table=null;
                                            IRfcStructure sData = null;
                                            if (param.IsTable)
                                            {
                                                table = executeFunction.GetTable(param.ParameterName);

                                                IRfcStructure line = table.Metadata.LineType.CreateStructure();
                                                setFieldValues(executeFunction, line, param);
                                                // The line is inserted once it is filled, as Execute does.
                                                table.Insert(line);
                                                executeFunction.SetValue(param.ParameterName, table);
                                                if (initStructure)
                                                {
                                                    if (param.ObjectValue != null)
                                                        executeFunction.SetParameterActive(param.ParameterName, true);
                                                    else
                                                        executeFunction.SetParameterActive(param.ParameterName, false);
                                                }
                                            }
                                            else
                                            {
                                                sData = executeFunction.GetStructure(param.ParameterName);
                                                setFieldValues(executeFunction, sData, param);

                                                if (param.ObjectValue != null)
                                                    executeFunction.SetParameterActive(param.ParameterName, true);
                                            }
                                        }
                                        else
                                            executeFunction.SetParameterActive(param.ParameterName, false);
                                    }

                                    break;
                                default:
                                    continue;
                            }
                        }
                        else
                        {
                            if (param.ReferenceType == "O")
                            {
                                continue;
                            }
                        }
                    }
                    else if (param.InternalType == "C" || param.InternalType == "V" || param.InternalType == "N")  // String parameter
                    {
                        executeFunction.SetValue(param.Name, "");
                    }
                }

                executeFunction.Invoke(rfcdest);

                // The commit only runs after the main call succeeds; if Invoke throws, the catch
                // ends the open context and returns null, and the commit is skipped.
                if (isTransaction)
                {
                    transactionFunction.Invoke(rfcdest);
                    contextDest = null;
                    RfcSessionManager.EndContext(rfcdest);
                }

			    List<BAPIResult> resList= new List<BAPIResult>();
            
                // Every "E" or "A" parameter with reference type "D" and a ReferenceStruct is
                // returned: tables as TableValue, anything else as a structure, so a non-structure
                // parameter here makes GetStructure throw and the method return null.
                foreach (BAPIParameter param in functionObject.Parameters)
                {
                    if (param.ParameterIO == "E" || param.ParameterIO == "A")
                    {
                        if (param.ReferenceType == "D")
                        {
                             if (param.ReferenceStruct != "")
                            {
                                param.Metadata = (new SAPBAPIExplorer(_connName)).GetFieldInfo(param.ReferenceStruct);
                                BAPIResult sapR = new BAPIResult();
			
                                if (param.IsTable)
                                {
                                    IRfcTable it = executeFunction.GetTable(param.ParameterName);
                                    SAPData d = param.Metadata;

                                    sapR.TableValue = it;
                                }
                                else
                                {
                                    IRfcStructure st = executeFunction.GetStructure(param.ParameterName);
                                    sapR.StructValue = st;
                                }

                                sapR.Name = param.Name;
                                sapR.UISequenceNumber = param.UISequenceNumber;
                                resList.Add(sapR);
                            }
                        }
                        else if (param.ReferenceType == "O")
                        {
                            continue;
                        }
                        else
                        {
                            if (param.InternalType == "C" || param.InternalType == "V" || param.InternalType == "N")  // String parameter
                            {
                                string sValue = executeFunction.GetString(param.Name);
                            }
                        }
                    }
                }

			    return resList;
            }
            catch (Exception ex)
            {
                // Same recovery as Execute: the message goes to the console, an open context is
                // ended, and null is returned.
                Console.Out.WriteLine(ex.ToString());
                if (contextDest != null)
                    RfcSessionManager.EndContext(contextDest);
                return null;
            }
		}
		
	}

}
