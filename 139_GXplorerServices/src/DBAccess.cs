/*
 * Runs a SQL statement through the GeneXus data-store layer and returns every row as strings with
 * null flags. gxpl_DBAccess.ExecuteSQL decides the date handling and builds a buffer with two
 * slots per column. It then opens either the named data store or one reconnected with the caller's
 * credentials, and uses dbmsHelper to rewrite &name& markers into DBMS-specific placeholders. A
 * dsHelper supplies the single cursor definition, fills the buffer from each fetched row in
 * getResults and binds the converted values in setParameters. The type letters I, R, C, B, D and T
 * drive every switch, so the buffer layout, the parameter conversion and the binding must agree
 * for each letter.
 */
using System;
using System.Globalization;
using GeneXus.Data;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using System.Web;
using GeneXus.Configuration;

namespace GXplorer.Services
{
	/// <summary>
	/// Keeps per-call state in its fields, which ExecuteSQL and ProcessParameters overwrite on
	/// every call, so an instance holds only the values of its latest call.
	/// </summary>
	public class gxpl_DBAccess
	{
        #region Private Variables

        // DB2 data types can not take more than this value in chararcter type parameters
        const int MAXCHARPARLENGHT = 256;

        /// <summary>
        /// Statement after the &amp;name&amp; markers were replaced with DBMS placeholders;
        /// ProcessParameters sets it and ExecuteSQL hands it to dsHelper.
        /// </summary>
        private string privSQLSentence;
        /// <summary>
        /// Converted parameter values in collection order, with index 0 for collection item 1;
        /// passed to the cursor at execution and cast back by dsHelper.setParameters.
        /// </summary>
        private object[] privParmArray;
        /// <summary>
        /// When true, D columns and parameters are carried as strings (yyyyMMdd for parameters)
        /// instead of DateTime; set from the data-store configuration or from the
        /// DateDataTypeDefinition app setting.
        /// </summary>
        private bool privDateAsChar;
        private bool privDynamicConnection;
		private string privDBMS;
        #endregion

		#region Public Methods
        /// <summary>
        /// GXTypes holds one type letter per result column, in select order. Errors while executing
        /// or reading are returned in Errdsc together with the rows read so far, but parameter
        /// conversion errors are thrown after the connections are closed.
        /// </summary>
        public Sdtgxpl_Recordset ExecuteSQL(string dsName, string dbms, Sdtgxpl_ConnectionInfo connInfo, string sqlSentence, GxSimpleCollection GXTypes, GxObjectCollection bindParameters, GxObjectCollection appSettings)
		{
            // An empty data-store name means the connection is described by connInfo and
            // appSettings rather than by configuration.
            privDynamicConnection = (dsName == "");

            // Date handling must be decided here, before the buffer and the parameters are built,
            // because both depend on privDateAsChar.
            if (privDynamicConnection)
            {
                ProcessAppSettings(appSettings);
            }
            else
            {
                privDateAsChar = gxpl_Functions.DateAsChar(dsName);
            }
            privDBMS = dbms;

            // Two slots per column: the value holder at 2*i and the null flag at 2*i+1. For three
            // columns buf has six entries, and the second column uses buf[2] and buf[3].
            object[] buf = new object[GXTypes.Count * 2];
            object fldBuffer;
            int i = 0;
            foreach (string GXType in (System.Collections.ArrayList)GXTypes)
            {
                // One-element arrays act as boxes that dsHelper.getResults writes into and the
                // read loop below unwraps, so each array type must match the cast used there for
                // the same letter.
                switch (GXType)
                {
                    case "I":
                        fldBuffer = new long[1];
                        break;
                    case "R":
                        fldBuffer = new decimal[1];
                        break;
                    case "C":
                        fldBuffer = new string[1] {""};
                        break;
                    case "B":
                        fldBuffer = new bool[1];
                        break;
                    case "D":
                        if (privDateAsChar)
                            fldBuffer = new string[1] {""};
                        else
                            fldBuffer = new DateTime[1] {DateTime.MinValue};
                        break;
                    case "T":
                        fldBuffer = new DateTime[1] {DateTime.MinValue};
                        break;
                    // Unknown letters are treated as character data here, in getResults and in the
                    // read loop alike.
                    default:
                        fldBuffer = new string[1] {""};
                        break;
                }
                buf[2 * i] = fldBuffer;
                buf[2 * i + 1] = new bool[1] {false};
                i++;
            }

			GeneXus.Data.NTier.IDataStoreProvider dsp;
			// The provider takes one buffer per cursor; only cursor 0 exists.
			object[][] bufArray = new object[][] { buf };
			IGxContext ctx = new GxContext();
			ctx.localCookies = new HttpCookieCollection(); 
			DataStoreUtil.LoadDataStores(ctx);

            if (privDynamicConnection)
            {
                // In dynamic mode connInfo names the target store, and its connection is dropped
                // first so that FullConnect uses the new user, password and connection data.
                dsName = connInfo.gxTpr_Datastore;
                GeneXus.Data.ADO.GxDataStore store = (GeneXus.Data.ADO.GxDataStore)ctx.GetDataStore(dsName);
                store.Connection.Disconnect();
                store.Connection.UserId = connInfo.gxTpr_Username;
                store.Connection.UserPassword = connInfo.gxTpr_Userpassword;
                store.Connection.Data = connInfo.gxTpr_Connectiondata;
                store.Connection.FullConnect();
            }

            try
            {
                ProcessParameters(sqlSentence, bindParameters);
            }
            catch
            {
                ctx.CloseConnections();
                throw;
            }

            // ProcessParameters has already pruned bindParameters in place, so dsHelper sees the
            // same items, in the same order, as privParmArray.
            dsp = new GeneXus.Data.NTier.DataStoreProvider(ctx, new dsHelper(dsName, privDBMS, privSQLSentence, GXTypes, privDateAsChar, bindParameters, privDynamicConnection), bufArray);

			Sdtgxpl_Recordset res = new Sdtgxpl_Recordset();
            // An empty Errdsc tells the caller the call succeeded.
            res.gxTpr_Errdsc = "";
            try
            {
                // Opens cursor 0 with the converted values; the provider fills buf with the first
                // row, and each readNext refills it until the status is EOF.
                dsp.execute(0, privParmArray);

                while (dsp.getStatus(0) != GeneXus.Data.NTier.ADO.Cursor.EOF)
                {
                    Sdtgxpl_Row sdtRow = new Sdtgxpl_Row();
                    i = 0;
                    // Columns are read in the same order and with the same letters used to build
                    // buf, so buf[2*i] holds the array type cast below.
                    foreach (string GXType in (System.Collections.ArrayList)GXTypes)
                    {
                        switch (GXType)
                        {
                            case "I":
                                fldBuffer = ((long[])buf[2 * i])[0];
                                break;
                            case "R":
                                fldBuffer = ((decimal[])buf[2 * i])[0];
                                break;
                            case "C":
                                fldBuffer = ((string[])buf[2 * i])[0];
                                break;
                            case "B":
                                fldBuffer = ((bool[])buf[2 * i])[0];
                                break;
                            case "D":
                                if (privDateAsChar)
                                    fldBuffer = ((string[])buf[2 * i])[0];
                                else
                                    fldBuffer = ((DateTime[])buf[2 * i])[0];
                                break;
                            case "T":
                                fldBuffer = ((DateTime[])buf[2 * i])[0];
                                break;
                            default:
                                fldBuffer = ((string[])buf[2 * i])[0];
                                break;
                        }
                        Sdtgxpl_Value value = new Sdtgxpl_Value();
                        // gxpl_Functions.ValueToStr turns each value into a string using the
                        // column letter and the date mode; the null flag is stored separately.
                        value.gxTpr_Value = gxpl_Functions.ValueToStr(fldBuffer, GXType, privDateAsChar);
                        value.gxTpr_Isnull = ((bool[])buf[2 * i + 1])[0];
                        sdtRow.gxTpr_Columns.Add(value, 0);
                        i++;
                    }
                    res.gxTpr_Rows.Add(sdtRow, 0);
                    dsp.readNext(0);
                }
			}
			catch (Exception e)
			{
                // Rows added before the failure stay in the result alongside the message.
                res.gxTpr_Errdsc = e.Message;
			}
			finally
			{
				// Runs on success and failure alike, closing the cursor and then every connection
				// of the context.
				dsp.close(0);
				ctx.CloseConnections();
			}
			return res;
		}
        #endregion

        #region Private Methods

        /// <summary>
        /// Expects a 1-based collection of Sdtgxpl_Parameter and &amp;name&amp; markers in the SQL;
        /// it mutates the collection itself, so the caller's bindParameters changes too.
        /// </summary>
        private void ProcessParameters(string sqlSentence, IGxCollection parameters)
        {
            // Delete not used parameters
            for (int i = parameters.Count; i >= 1; i--)
            {
                // Walks backwards so that RemoveItem does not shift items still to be checked. A
                // parameter is kept only if &Name& appears verbatim in the statement, compared
                // case-sensitively.
                Sdtgxpl_Parameter parm = (Sdtgxpl_Parameter)parameters.Item(i);
                if (sqlSentence.IndexOf("&" + parm.gxTpr_Name + "&") < 0)
                {
                    parameters.RemoveItem(i);
                }
            }

            // Fix Sqlserver like 
            if (privDBMS == "SQLServer")
            {
                for (int i = 1; i <= parameters.Count; i++)
                {
                    Sdtgxpl_Parameter parm = (Sdtgxpl_Parameter)parameters.Item(i);
                    // Only non-collection C parameters written directly after " like " (lowercase,
                    // single spaces) are padded.
                    if (parm.gxTpr_Type == "C" && ! parm.gxTpr_Iscollection)
                        if (sqlSentence.IndexOf(" like &" + parm.gxTpr_Name + "&") >= 0)
                        {
                            // A value ab becomes ab followed by 254 percent signs, 256 characters
                            // in all; values already at least MAXCHARPARLENGHT long are left
                            // unchanged by PadRight.
                            parm.gxTpr_Value = parm.gxTpr_Value.PadRight(MAXCHARPARLENGHT, (char)37) ; // % = 37
                        }
                }
            }

            // Replacement always starts again from the statement passed in, so markers from a
            // previous call cannot leak in.
            privSQLSentence = sqlSentence;
            privParmArray = new object[parameters.Count];
            for (int i = 1; i <= parameters.Count; i++)
            {
                Sdtgxpl_Parameter parm = (Sdtgxpl_Parameter)parameters.Item(i);
                // Every occurrence of the marker is replaced. For MySQL, Informix and both DB2
                // variants the placeholder is ?, so values bind purely by position in collection
                // order.
                privSQLSentence = privSQLSentence.Replace("&" + parm.gxTpr_Name + "&", dbmsHelper.DBMSParameterName(privDBMS, parm.gxTpr_Name));
                switch (parm.gxTpr_Type)
                {
                    case "I":
                        privParmArray[i - 1] = long.Parse(parm.gxTpr_Value);
                        break;
                    case "R":
                        // The invariant culture makes the dot the decimal separator, whatever the
                        // server locale.
                        privParmArray[i - 1] = decimal.Parse(parm.gxTpr_Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                        break;
                    case "C":
                        privParmArray[i - 1] = parm.gxTpr_Value;
                        break;
                    case "B":
                        privParmArray[i - 1] = bool.Parse(parm.gxTpr_Value);
                        break;
                    case "D":
                        // Date-as-char keeps characters 0-3, 5-6 and 8-9 of a yyyy-MM-dd style
                        // text, dropping the separators at positions 4 and 7 to give an
                        // eight-character yyyyMMdd string; shorter text makes Substring throw.
                        if (privDateAsChar)
                            privParmArray[i - 1] = ((string)parm.gxTpr_Value).Substring(0, 4) +
                                                   ((string)parm.gxTpr_Value).Substring(5, 2) +
                                                   ((string)parm.gxTpr_Value).Substring(8, 2);
                        else
                            privParmArray[i - 1] = DateTime.Parse(parm.gxTpr_Value);
                        break;
                    case "T":
                        // DateTime.Parse reads the text using the current culture of the process.
                        privParmArray[i - 1] = DateTime.Parse(parm.gxTpr_Value);
                        break;
                    default:
                        privParmArray[i - 1] = parm.gxTpr_Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Only two keys are recognised and the rest are ignored. A StorageTimeZone value that is
        /// not a member name or number of the enum makes Enum.Parse throw, which leaves ExecuteSQL
        /// before any connection is opened.
        /// </summary>
        private void ProcessAppSettings(IGxCollection appSettings)
        {
            for (int i = 1; i <= appSettings.Count; i++)
            {
                Sdtgxpl_AppSetting appSetting = (Sdtgxpl_AppSetting)appSettings.Item(i);
                switch (appSetting.gxTpr_Key)
                {
                    case "StorageTimeZone":
                        Preferences.StorageTimeZonePty tz = (Preferences.StorageTimeZonePty)Enum.Parse(typeof(Preferences.StorageTimeZonePty), appSetting.gxTpr_Value);
                        // Called statically on Preferences, so the setting is not tied to this
                        // instance or to this call.
                        Preferences.setStorageTimezonePty(tz);
                        break;
                    case "DateDataTypeDefinition":
                        // Any value other than Character turns date-as-char off; when the key
                        // repeats, the last occurrence wins.
                        privDateAsChar = appSetting.gxTpr_Value == "Character";
                        break;
                }
            }
        }
        
        #endregion
	}

    /// <summary>
    /// Describes the single cursor for one statement. It holds the statement, the column letters
    /// and the pruned parameter collection, and the data-store provider calls back into it to bind
    /// values and to read rows.
    /// </summary>
    public class dsHelper : DataStoreHelperBase, IDataStoreHelper
    {
        // DB2 data types can not take more than this value in chararcter type parameters
        const int MAXCHARPARLENGHT = 256;

        #region Private Variables

        private string privDBMS;
        private string privDSName;
        private string privSqlSentence;
        private CursorDef privCursorDef;
        private GxSimpleCollection privGXTypes;
        private bool privDateAsChar;
        private IGxCollection privParameters;
        private bool privDynamicConnection;
        private object[] privParmBinds;
        #endregion

        #region Constructor

        public dsHelper(string dsName, string dbms, string sqlSentence, GxSimpleCollection GXTypes, bool DateAsChar, IGxCollection parameters, bool dynamicConnection)
        {
            privDSName = dsName;
            privDBMS = dbms;
            privSqlSentence = sqlSentence;
            privGXTypes = GXTypes;
            privDateAsChar = DateAsChar;
            privParameters = parameters;
            privDynamicConnection = dynamicConnection;

            // The bind array is built before the CursorDef because the definition takes it as an
            // argument.
            privParmBinds = LoadParmBindArray();
            privCursorDef = new GeneXus.Data.NTier.ADO.CursorDef("gxpl0001", privSqlSentence, false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, privParmBinds, (short)100, 0, false, false);
        }
        #endregion

        #region IDataStoreHelper

        /// <summary>
        /// Returns a new array holding one ForEachCursor over the shared definition, which is why
        /// callers always address cursor 0.
        /// </summary>
        public GeneXus.Data.NTier.ICursor[] getCursors()
        {
            GeneXus.Data.NTier.ADO.Cursor[] cursors = new GeneXus.Data.NTier.ADO.Cursor[1];
            cursors[0] = new ForEachCursor(privCursorDef);
            return cursors;
        }

        /// <summary>
        /// Fills buf in place for the current row; rslt takes 1-based column numbers, so entry i of
        /// GXTypes is read as column i+1.
        /// </summary>
        public void getResults(int cursor, IFieldGetter rslt, object[] buf)
        {
            int i = 0;
            // Whatever its letter, every column also stores rslt.wasNull in its flag slot at
            // 2*i+1.
            foreach (string GXType in (System.Collections.ArrayList)privGXTypes)
            {
                switch (GXType)
                {
                    case "I":
                        ((long[])buf[2 * i])[0] = rslt.getLong(i + 1);
                        break;
                    case "R":
                        ((decimal[])buf[2 * i])[0] = rslt.getDecimal(i + 1);
                        break;
                    case "C":
                        ((string[])buf[2 * i])[0] = rslt.getString(i + 1, 0);
                        break;
                    case "B":
                        ((bool[])buf[2 * i])[0] = rslt.getBool(i + 1);
                        break;
                    case "D":
                        if (privDateAsChar)
                        {
                            // In DB2 Date as Character is returned as Date (Bug #99115)
                            string char_value = rslt.getString(i + 1, 0);
                            // An all-digit string is taken to be already in yyyyMMdd form;
                            // anything else is read back as a date and formatted, so both paths
                            // give the same eight-character shape.
                            if (System.Text.RegularExpressions.Regex.Match(char_value, @"^[0-9]+$").Success)
                            {
                                ((string[])buf[2 * i])[0] = char_value;
                            }
                            else
                            {
                                DateTime dt = (DateTime)rslt.getGXDateTime(i + 1);
                                ((string[])buf[2 * i])[0] = dt.ToString("yyyyMMdd");
                            }
                        }
                        else
                        {
                            // Dynamic DB2iSeries connections read the date through getDateTime;
                            // every other case uses getGXDate.
                            if (privDynamicConnection && privDBMS == "DB2iSeries")
                            {
                                ((DateTime[])buf[2 * i])[0] = rslt.getDateTime(i + 1);
                            }
                            else
                            {
                                ((DateTime[])buf[2 * i])[0] = rslt.getGXDate(i + 1);
                            }
                        }
                        break;
                    case "T":
                        ((DateTime[])buf[2 * i])[0] = rslt.getGXDateTime(i + 1);
                        break;
                    default:
                        ((string[])buf[2 * i])[0] = rslt.getString(i + 1, 0);
                        break;
                }
                ((bool[])buf[2 * i + 1])[0] = rslt.wasNull(i + 1);
                i++;
            }
        }

        /// <summary>
        /// parms is privParmArray from ExecuteSQL. The casts rely on ProcessParameters having boxed
        /// each letter as long, decimal, string, bool or DateTime, with D as a string when
        /// date-as-char is on. Parameters are numbered from 1 in collection order.
        /// </summary>
        public void setParameters(int cursor, IFieldSetter rslt, object[] parms)
        {
            for (int i = 1; i <= privParameters.Count; i++)
            {
                Sdtgxpl_Parameter parm = (Sdtgxpl_Parameter)privParameters.Item(i);
                switch (parm.gxTpr_Type)
                {
                    case "I":
                        rslt.SetParameter(i, (long)parms[i - 1]);
                        break;
                    case "R":
                        rslt.SetParameter(i, (decimal)parms[i - 1]);
                        break;
                    case "C":
                        // In Oracle, with character types, use :paramName, not :paramName:
                        if (privDBMS == "Oracle")
                        {
                            rslt.SetParameterChar(i, (string)parms[i - 1]);
                        }
                        else
                        {
                            rslt.SetParameter(i, (string)parms[i - 1]);
                        }
                        break;
                    case "B":
                        rslt.SetParameter(i, (bool)parms[i - 1]);
                        break;
                    case "D":
                        if (privDateAsChar)
                            rslt.SetParameter(i, (string)parms[i - 1]);
                        else
                            rslt.SetParameter(i, (DateTime)parms[i - 1]);
                        break;
                    case "T":
                        // T binds through SetParameterDatetime, while D uses the plain DateTime
                        // overload.
                        rslt.SetParameterDatetime(i, (DateTime)parms[i - 1]);
                        break;
                }
            }
        }

        #endregion

        #region DataStoreHelperBase

        /// <summary>
        /// Returns the name given to the constructor, which in dynamic mode is the store named by
        /// connInfo.
        /// </summary>
        public override string getDataStoreName()
        {
            return privDSName;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Builds one four-element descriptor per parameter: the name, the DBMS-specific code from
        /// ParameterDataType and two size values set per letter, with MAXCHARPARLENGHT for C and
        /// unknown letters. SQL Server names carry the @ prefix; other DBMSs use the bare name.
        /// </summary>
        private object[] LoadParmBindArray()
        {
            object[] res = new object[privParameters.Count];
            for (int i = 1; i <= privParameters.Count; i++)
            {
                Sdtgxpl_Parameter parm = (Sdtgxpl_Parameter)privParameters.Item(i);
                string parmName = (privDBMS == "SQLServer") ? dbmsHelper.DBMSParameterName(privDBMS, parm.gxTpr_Name) : parm.gxTpr_Name;
                int parmType = ParameterDataType(parm.gxTpr_Type);

                switch (parm.gxTpr_Type)
                {
                    case "I":
                        res[i - 1] = new object[] { parmName, parmType, 18, 0 };
                        break;
                    case "R":
                        res[i - 1] = new object[] { parmName, parmType, 18, 2 };
                        break;
                    case "C":
                        res[i - 1] = new object[] { parmName, parmType, MAXCHARPARLENGHT, 0 };
                        break;
                    case "B":
                        res[i - 1] = new object[] { parmName, parmType, 4, 0 };
                        break;
                    case "D":
                        if (privDateAsChar)
                            res[i - 1] = new object[] { parmName, parmType, 8, 0 };
                        else
                            res[i - 1] = new object[] { parmName, parmType, 8, 0 };
                        break;
                    case "T":
                        res[i - 1] = new object[] { parmName, parmType, 10, 8 };
                        break;
                    default:
                        res[i - 1] = new object[] { parmName, parmType, MAXCHARPARLENGHT, 0 };
                        break;
                }
            }
            return res;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Unknown DBMS names fall back to the SQL Server codes.
        /// </summary>
        private int ParameterDataType(string parType)
        {
            switch (privDBMS)
            {
                case "SQLServer":
                    return ParameterDataTypeSQLServer(parType);
                case "MySQL":
                    return ParameterDataTypeMySQL(parType);
                case "Informix":
                    return ParameterDataTypeInformix(parType);
                case "DB2UDB":
                    return ParameterDataTypeDB2UDB(parType);
                case "DB2iSeries":
                    return ParameterDataTypeDB2iSeries(parType);
                case "Oracle":
                    return ParameterDataTypeOracle(parType);
                case "PostgreSQL":
                    return ParameterDataTypePostgreSQL(parType);
                default:
                    return ParameterDataTypeSQLServer(parType);
            }
        }

        /// <summary>
        /// Each per-DBMS table maps the same letters to that provider's integer codes, and letters
        /// outside the set get the character code.
        /// </summary>
        private int ParameterDataTypeSQLServer(string parType)
        {
            switch (parType)
            {
                case "I":
                    return 5;
                case "R":
                    return 5;
                case "C":
                    return 3;
                case "B":
                    return 2;
                case "D":
                    return 4;
                case "T":
                    return 4;
                default:
                    return 3;
            }
        }

        private int ParameterDataTypeMySQL(string parType)
        {
            switch (parType)
            {
                case "I":
                    return 12;
                case "R":
                    return 15;
                case "C":
                    return 16;
                case "B":
                    return 2;
                case "D":
                    return 5;
                case "T":
                    return 6;
                default:
                    return 16;
            }
        }

        private int ParameterDataTypeOracle(string parType)
        {
            switch (parType)
            {
                case "I":
                    return 0;
                case "R":
                    return 0;
                case "C":
                    return 8;
                case "B":
                    return 4;
                case "D":
                    return 3;
                case "T":
                    return 3;
                default:
                    return 8;
            }
        }

        private int ParameterDataTypePostgreSQL(string parType)
        {
            switch (parType)
            {
                case "I":
                    return 16;
                case "R":
                    return 12;
                case "C":
                    return 18;
                case "B":
                    return 1;
                case "D":
                    return 6;
                case "T":
                    return 20;
                default:
                    return 18;
            }
        }

        private int ParameterDataTypeInformix(string parType)
        {
            switch (parType)
            {
                case "I":
                    return 17;
                case "R":
                    return 5;
                case "C":
                    return 0;
                case "B":
                    return 126;
                case "D":
                    return 7;
                case "T":
                    return 10;
                default:
                    return 0;
            }
        }

        private int ParameterDataTypeDB2UDB(string parType)
        {
            switch (parType)
            {
                case "I":
                    return 3;
                case "R":
                    return 6;
                case "C":
                    return 12;
                case "B":
                    return 1;
                case "D":
                    return 9;
                case "T":
                    return 11;
                default:
                    return 12;
            }
        }

        /// <summary>
        /// With date-as-char on, D gets the same code as C, so dates bind as character data.
        /// </summary>
        private int ParameterDataTypeDB2iSeries(string parType)
        {
            switch (parType)
            {
                case "I":
                    return 1;
                case "R":
                    return 17;
                case "C":
                    return 6;
                case "B":
                    return 3;
                case "D":
                    if (privDateAsChar)
                        return 6;
                    else
                        return 12;
                case "T":
                    return 14;
                default:
                    return 6;
            }
        }
        #endregion
	}

    public static class dbmsHelper
    {
        public static string DBMSParameterName(string dbms, string parName)
        {
            switch (dbms)
            {
                case "PostgreSQL":
                case "Oracle":
                    return ":" + parName;
                case "MySQL":
                case "Informix":
                case "DB2UDB":
                case "DB2iSeries":
                    return "?";
                case "SQLServer":
                default:
                    return "@" + parName;
            }
        }
    }
}
