/*
 * Browses an SAP system's Business Object Repository and function library over RFC, using the SAP
 * .NET Connector, and handles business object instances. Each public method looks up the
 * destination by the stored connection name, creates a repository function, sets its parameters
 * and invokes it. It then turns the returned table or structure into SAPData through SAPHelpers.
 * The connection name is the only shared field. The business object tree is also cached as XML
 * under the user's application data folder, and one instance key goes to "instance.xml". The
 * instance methods act on a handle already held in BAPIObject.InstanceNumber, and loading an
 * instance also needs KeyString to be set.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Jalnora.Common.Helpers.IO;
using SAP.Middleware.Connector;

#endregion

namespace Jalnora.EldeRen.Inspectors
{
    /// <summary>
    /// Keeps no connection object between calls. Every method calls
    /// RfcDestinationManager.GetDestination again with connName, so one explorer can be reused for
    /// as long as that destination stays registered under the name.
    /// </summary>
    internal class SAPBAPIExplorer
    {
        /// <summary>
        /// Initial value of connName, which the constructor then replaces before any method can
        /// run.
        /// </summary>
        private const string DEFAULTCONNNAME = "MyConnection";
        private string connName = DEFAULTCONNNAME;

        /// <summary>
        /// Stores the destination name as given. Every RFC call this class makes goes to whatever
        /// destination is registered under that name.
        /// </summary>
        public SAPBAPIExplorer(String connection)
        {
            connName = connection;
        }
        #region BAPI

        /// <summary>
        ///     Set the debug flags
        /// </summary>
        public void SetExplorer(int useGuid, int returnText, int returnDialog, int sapdebug)
        {
            // Calls SWO_TYPE_INFO_GET, the same function GetObjExtendedInfo uses, but sets only
            // the four flag parameters below.
            var destination = RfcDestinationManager.GetDestination(this.connName);
            IRfcFunction function = destination.Repository.CreateFunction("SWO_TYPE_INFO_GET");

            // Maps each tri-state int to an RFC flag character: 2 gives "*", 0 gives " ", and any
            // other value gives "X". For example, useGuid 1 or -1 gives "X".
            string nogui = useGuid == 2 ? "*" : (useGuid == 0 ? " " : "X");
            String sreturn_text = returnText == 2 ? "*" : (returnText == 0 ? " " : "X");
            String sreturn_dialog = returnDialog == 2 ? "*" : (returnDialog == 0 ? " " : "X");
            String ssap_debug = sapdebug == 2 ? "*" : (sapdebug == 0 ? " " : "X");

            // Each parameter is marked active before its value is set, so all four flags are sent
            // even when a flag is the blank " ".
            function.SetParameterActive("DEBUG", true);
            function.SetValue("DEBUG", ssap_debug);

            function.SetParameterActive("RETURN_DIALOG", true);
            function.SetValue("RETURN_DIALOG", sreturn_dialog);

            function.SetParameterActive("RETURN_TEXT", true);
            function.SetValue("RETURN_TEXT", sreturn_text);

            function.SetParameterActive("NO_GUI", true);
            function.SetValue("NO_GUI", nogui);

            function.Invoke(destination);
            var ireturn = function.GetStructure("RETURN");
            // Copies the RETURN structure with key index -1. Messages are shown only when the copy
            // is non-null and holds at least one entry.
            SAPData returncode=SAPHelpers.copyFromSAPStruct(ireturn, -1);
            if ((returncode != null) && (returncode.Count > 0))
            {
                UIHelpers.showMessages(returncode, false);
            }
        }

        /// <summary>
        ///     Get the extended info about the business object class object
        /// </summary>
        /// <param name="objId">Business Object Id</param>
        /// <returns>List of parameters and values</returns>
        public SAPData GetObjExtendedInfo(string objId)
        {
            var destination = RfcDestinationManager.GetDestination(connName);
            IRfcFunction function = destination.Repository.CreateFunction("SWO_TYPE_INFO_GET");
            // Add the parameter
            function.SetParameterActive("OBJTYPE", true);
            // Passes objId unchanged, so it must already be in the form the server expects for
            // OBJTYPE.
            function.SetValue("OBJTYPE", objId);
            function.Invoke(destination);
            var info = function.GetTable("TYPEINFO");
            // The TYPEINFO table is converted with key index -1, the same value the RETURN copies
            // in this class use.
            return SAPHelpers.copyFromSAPTable(info, -1);
        }

        /// <summary>
        ///     Get the return codes for the specific method of a 
        ///     business object class
        /// </summary>
        /// <param name="objId">Business Object Id</param>
        /// <param name="methodId">Business Object Method</param>
        /// <returns></returns>
        public SAPData GetMthReturnCodes(string objId, string methodId)
        {
            var destination = RfcDestinationManager.GetDestination(connName);
            IRfcFunction function = destination.Repository.CreateFunction("SWO_QUERY_RETURNCODES");
            // Add the parameter
            function.SetParameterActive("OBJTYPE", true);
            function.SetValue("OBJTYPE", objId);

            function.SetParameterActive("METHOD", true);
            function.SetValue("METHOD", methodId);

            function.SetParameterActive("TEXT", true);
            // TEXT is set to "X", the same flag the other SWO_QUERY calls here send with OBJTYPE.
            function.SetValue("TEXT", "X");

            function.Invoke(destination);
            var info = function.GetTable("INFO");
            // INFO is converted with key index 1. GetMthParameters, GetFieldInfo and
            // GetOneFieldInfo use the same index.
            return SAPHelpers.copyFromSAPTable(info,1);
        }

        /// <summary>
        ///     Get the paameters of the method of a business object class
        /// </summary>
        /// <param name="objId">Business Object Id</param>
        /// <param name="methodId">Business Object Method</param>
        /// <returns></returns>
        public SAPData GetMthParameters(string objId, string methodId)
        {
            var destination = RfcDestinationManager.GetDestination(connName);
            IRfcFunction function = destination.Repository.CreateFunction("SWO_QUERY_PARAMETERS");
            // Add the parameter
            function.SetParameterActive("OBJTYPE", true);
            function.SetValue("OBJTYPE", objId);
            function.SetParameterActive("VERB", true);
            // The method name goes into VERB here, whereas GetMthReturnCodes sends it as METHOD.
            function.SetValue("VERB", methodId);
            // B - "BAPI", M - "Method", A - "Attribute"
            function.SetParameterActive("VERBTYPE", true);
            function.SetValue("VERBTYPE", "M");
            function.Invoke(destination);
            var info = function.GetTable("INFO");
            return SAPHelpers.copyFromSAPTable(info, 1);
        }

        /// <summary>
        ///     Get all methods of the specific business object class
        /// </summary>
        /// <param name="ObjId">Business Object Id</param>
        /// <returns>List of methods of the business object class</returns>
        public SAPData GetBAPIMethods(string ObjId)
        {
            var destination = RfcDestinationManager.GetDestination(connName);
            // Sends the same SWO_QUERY_METHODS call that GetObjectMethods sends through
            // GetObjectInfo, with the same INFO table and key index 0.
            IRfcFunction function = destination.Repository.CreateFunction("SWO_QUERY_METHODS");
            // Add the parameter
            function.SetParameterActive("OBJTYPE",true);
            function.SetValue("OBJTYPE", ObjId);
            function.SetParameterActive("TEXT",true);
            function.SetValue("TEXT", "X");
            SAPData list = new SAPData();
            function.Invoke(destination);
            function.GetStructure("RETURN");
            var info = function.GetTable("INFO");
            list = SAPHelpers.copyFromSAPTable(info, 0);
            
            return list;
        }

        /// <summary>
        /// Reads raw rows of an SAP table through RFC_READ_TABLE, restricted to the listed fields.
        /// It returns the converted DATA table, or null when any exception is caught. When count is
        /// above zero it is sent as ROWCOUNT.
        /// </summary>
        public SAPData GetRefTableData(string tableName, List<string> fieldNames, int count, bool IgnoreEmptyError)
        {
            // Starts as null and is assigned only after a successful call and conversion, so every
            // catch path below returns null.
            SAPData tbl = null;
            try
            {
                var destination = RfcDestinationManager.GetDestination(connName);
                IRfcFunction function = destination.Repository.CreateFunction("RFC_READ_TABLE");
                function.SetValue("QUERY_TABLE", tableName);
                // NO_DATA is sent blank so that the DATA table is filled with rows, not just field
                // descriptions.
                function.SetValue("NO_DATA", "");

                var fields = function.GetTable("FIELDS");
                foreach (String fieldName in fieldNames)
                {
                    // Each requested name becomes one row of the FIELDS table. The same fieldNames
                    // list is passed to copyFromSAPTable below, so the two must stay in the same
                    // order.
                    IRfcStructure newRow = fields.Metadata.LineType.CreateStructure();
                    newRow.SetValue("FIELDNAME", fieldName);
                    fields.Insert(newRow);
                }
                // A count of zero or less leaves ROWCOUNT unset, so the call carries no row limit
                // from this code.
                if (count > 0)
                        function.SetValue("ROWCOUNT", count);

                // Makes class-based ABAP exceptions surface as .NET exceptions, so they reach the
                // catch blocks below.
                function.AbapClassExceptionMode = RfcAbapClassException.Mode.ThrowException;

                function.Invoke(destination);
                {
                    var data = function.GetTable("DATA");
                    // The field names go to the converter so that it can label the columns of each
                    // DATA row.
                    tbl = SAPHelpers.copyFromSAPTable(data, -1, fieldNames);
                }
            }
            catch
                (RfcAbapRuntimeException xx)
            {
                // A TABLE_NOT_AVAILABLE message with IgnoreEmptyError false ends silently with
                // null. In every other case, including IgnoreEmptyError true, the exception is
                // shown to the user and null is still returned.
                if (xx.AbapMessageType.Equals("TABLE_NOT_AVAILABLE") && IgnoreEmptyError != true)
                    tbl = null;
                else
                    UIHelpers.showException(xx);

            }
            catch
                (RfcAbapException xx)
            {
                // Same rule as the runtime-exception branch, applied to ABAP exceptions raised by
                // the function.
                if (xx.AbapMessageType.Equals("TABLE_NOT_AVAILABLE") && IgnoreEmptyError != true)
                    tbl = null;
                else
                    UIHelpers.showException(xx);

            }
            catch (Exception xx)
            {
                // Any other failure, such as a missing destination or a conversion error, is only
                // written to the console before null is returned.
                Console.Write(xx.Message);
                tbl = null;
            }
            return tbl;

        }
        /// <summary>
        ///     Read the attributes of the business object class object
        /// </summary>
        /// <param name="ObjId">Business Object Id</param>
        /// <returns></returns>
        public SAPData GetBAPIAttributes(string ObjId)
        {
            // Reuses the generic element query with SWO_QUERY_ATTRIBUTES, then drops some entries
            // before returning.
            var attrlist = GetBAPIElements(ObjId, "SWO_QUERY_ATTRIBUTES");
            // An entry is removed only when VERBTYPE is not "A" and ATTRCLASS is empty. Rows with
            // VERBTYPE "A" are kept, and so are non-"A" rows with an ATTRCLASS. ToList() takes the
            // matches first, so removals don't happen while attrlist is being enumerated.
            foreach (var obj in attrlist.Where(kvp => kvp.Value["VERBTYPE"] != "A" && kvp.Value["ATTRCLASS"] == "").ToList())
            {
                attrlist.Remove(obj.Key);
            }
            return attrlist;
        }

        /// <summary>
        ///     Read the key fields of the business object class object
        /// </summary>
        /// <param name="ObjId">Business Object Id</param>
        /// <returns></returns>
        public SAPData GetBAPIFields(string ObjId)
        {
            // Runs the same generic query with SWO_QUERY_KEYFIELDS and returns its result
            // unfiltered.
            var attrlist = GetBAPIElements(ObjId, "SWO_QUERY_KEYFIELDS");
            return attrlist;
        }


        /// <summary>
        ///     Read the elements of the business object class object with the given query function
        /// </summary>
        /// <param name="ObjId">Business Object Id</param>
        /// <param name="method">Query function</param>
        /// <returns></returns>
        public SAPData GetBAPIElements(string ObjId, string method)
        {
            // Shared by the attribute and key-field readers. It works with any query function that
            // accepts OBJTYPE and TEXT and returns an INFO table. The INFO table is converted with
            // key index 0.
            var destination = RfcDestinationManager.GetDestination(connName);
            IRfcFunction function = destination.Repository.CreateFunction(method);
            // Add the parameter
            function.SetParameterActive("OBJTYPE", true);
            function.SetValue("OBJTYPE", ObjId);
            function.SetParameterActive("TEXT", true);
            function.SetValue("TEXT", "X");
            SAPData list = new SAPData();
            function.Invoke(destination);
            var returncode = function.GetStructure("RETURN");
            var info = function.GetTable("INFO");
            list = SAPHelpers.copyFromSAPTable(info, 0);
            
            return list;
        }

        /// <summary>
        /// Returns null for every input. objId is not read.
        /// </summary>
        public SAPItem GetNodeInfo(string objId)
        {
            return null;
        }
        /// <summary>
        ///     Get the business object class list from the SAP
        /// </summary>
        /// <returns></returns>
        public SAPData ReadBAPIList(string objectPattern, bool withBAPis)
        {
            var destination = RfcDestinationManager.GetDestination(connName);
            IRfcFunction function;
            
            // The two query functions take differently named parameters, so each branch fills its
            // own set. Both return their list in a table named OBJTYPES, which is read after the
            // branch.
            if (withBAPis)
            {
                function = destination.Repository.CreateFunction("SWO_QUERY_API_OBJTYPES");
                //Add "Parameter"
                function.SetValue("OBJECT_NAME", objectPattern);
                function.SetValue("WITH_TEXTS", "X");
                function.SetValue("WITH_OBJECT_NAMES", "X");
                function.SetValue("WITH_IMPLEMENTED", "X");
            }
            else
            {
                function = destination.Repository.CreateFunction("SWO_QUERY_OBJTYPES");
                function.SetValue("OBJNAME", objectPattern);
                function.SetValue("OBJTYPECLASS_SAP", "X");
                // Sets OBJTYPECLASS_SAP to "X" and leaves OBJTYPECLASS_IF blank.
                function.SetValue("OBJTYPECLASS_IF", "");
                function.SetValue("RELEASED", "X");
                function.SetValue("WITH_IMPLEMENTED", "X");
            }

            function.Invoke(destination);
            var objtypes = function.GetTable("OBJTYPES");
            SAPData list = new SAPData();
            // Copy data from SAP
            list = SAPHelpers.copyFromSAPTable(objtypes, 0);
            return list;
        }

        /// <summary>
        /// Returns the BOR tree for objectId, from the disk cache when it can and from
        /// RPY_BOR_TREE_INIT otherwise. When isRefresh is false, it reads the cache only if the
        /// saved connection data equals the current connection's values. Any mismatch or exception
        /// while loading switches to a fresh RFC read.
        /// </summary>
        public SAPData ReadBAPITree(string objectId, bool isRefresh)
        {
            var list = new SAPData();
            // One connection fingerprint file is shared by all cached trees. It is what decides
            // whether any tree cache is still usable.
            var filename = Path.Combine(PathHelper.UserAppDataPath,
                "cache_connection.xml");
            // The tree cache is named per object. For example, objectId "ABC" gives
            // "cache_ABCbapitree.xml", and an empty objectId gives "cache_bapitree.xml".
            var filebapiTreename = Path.Combine(PathHelper.UserAppDataPath,
                "cache_" + objectId + "bapitree.xml");
            if (isRefresh == false)
            {
                try
                {
                    // Throws, for example when the file is absent on first use, and the catch
                    // below then forces a refresh.
                    var filedata = SAPConnectionManager.LoadConnectionData(filename);
                    // Compares the stored text with the current connection's ToStringValues(). The
                    // cache is trusted only when they match exactly.
                    if (filedata.Equals(SAPConnectionManager.Instance().ToStringValues()))
                    {
                        list = SAPData.DeSerializeFromFile(filebapiTreename);
                    }
                    else
                        isRefresh = true;
                }
                catch (Exception)
                {
                    isRefresh = true;
                }
            }
            // Also reached when the caller asks for a refresh or when the cache check above fails.
            if (isRefresh)
            {
                 var destination = RfcDestinationManager.GetDestination(connName);
                IRfcFunction function = destination.Repository.CreateFunction("RPY_BOR_TREE_INIT");
                // The structure is fetched and filled field by field. Flags set to "X" are
                // switched on and those set to "" are left off.
                var objectTypes = function.GetStructure("FILTER_OBJECT_TYPES");
                function.SetParameterActive("FILTER_OBJECT_TYPES", true);
                objectTypes.SetValue("ALLOBJTYPS", "");
                objectTypes.SetValue("MODELLED", "");
                objectTypes.SetValue("IMPLEMNTED", "X");
                objectTypes.SetValue("RELEASED", "X");
                objectTypes.SetValue("OBSOLETE", "X");
                objectTypes.SetValue("BUSOBJECT", "X");
                objectTypes.SetValue("ORGTYPES", "X");
                objectTypes.SetValue("LOCAL", "X");
                objectTypes.SetValue("OTHERS", "");
                objectTypes.SetValue("GLOBAL", "X");

                // An empty objectId adds no OBJECT_TYPE_ID_SET row, so the request is limited only
                // by the type filters.
                if (objectId != "")
                {
                    var objTyps = function.GetTable("OBJECT_TYPE_ID_SET");
                    var notSuref = objTyps.Metadata.LineType.CreateStructure();
                    notSuref.SetValue("OBJTYPE_ID", objectId);
                    objTyps.Insert(notSuref);
                }
                
                // Only the INHSUB relationship flag is set, and ALLRELSHIP stays blank.
                function.SetParameterActive("FILTER_RELATIONSHIPS", true);
                var relships = function.GetStructure("FILTER_RELATIONSHIPS");
                relships.SetValue("ALLRELSHIP", "");
                relships.SetValue("INHSUB", "X");
                function.Invoke(destination);
                var bortree = function.GetTable("BOR_TREE");
                list = SAPHelpers.copyFromSAPTable(bortree, 0);
            
                try
                {
                    // The connection fingerprint is rewritten only for the full tree (empty
                    // objectId), but each refreshed tree is written to its own cache file.
                    if (objectId.Equals(""))
                        SAPConnectionManager.SaveConnectionData(filename);
                    list.SerializeToFile(filebapiTreename);
                }
                catch (Exception xx)
                {
                    // A failed cache write is logged only. The freshly read list is still
                    // returned.
                    Console.Out.WriteLine(xx.ToString());
                }
            }
            return list;
        }

        /// <summary>
        ///     Gets the whole bapi tree under the object id level.
        /// </summary>
        /// <param name="objectId"></param>
        /// <returns></returns>
        public SAPData GetExpandedBAPITree(string objectId)
        {
            // Refreshes and rewrites the cached tree for objectId first. The list that call
            // returns is not used here.
            this.ReadBAPITree(objectId, true);
            var destination = RfcDestinationManager.GetDestination(connName);
            IRfcFunction function = destination.Repository.CreateFunction("RPY_BOR_TREE_EXPAND");
            // Add the parameter
            function.SetParameterActive("FILTER_RELATIONSHIPS", true);
            var relships = function.GetStructure("FILTER_RELATIONSHIPS");
            relships.SetValue("ALLRELSHIP", "");
            relships.SetValue("INHSUB", "X");
            // Must select the starting level BOR_TREE-TYPE must be 0.
            var obj = function.GetStructure("OBJECT_TYPE_ID");
            // The expansion starts from objectId through the OBJECT_TYPE_ID structure.
            obj.SetValue("OBJTYPE_ID", objectId);
            function.Invoke(destination);

            var bortree = function.GetTable("BOR_TREE");
            // The first row's TYPE decides whether to expand once more. Int16.Parse throws when
            // that field is not numeric.
            bortree.CurrentIndex = 0;
            var typ = bortree.GetString("TYPE");
            // When the first row's TYPE is 8, the expansion is repeated for the second row's
            // INT_ID. The same function object is reused, so its filters and structures are
            // updated in place before the second Invoke.
            if (Int16.Parse(typ) == 8)
            {
                bortree.CurrentIndex = 1;
                // Sets the object id to children id
                objectId = bortree.GetString("INT_ID");
                obj.SetValue("OBJTYPE_ID", objectId);
                function.SetParameterActive("FILTER_RELATIONSHIPS", true);
                var relships1 = function.GetStructure("FILTER_RELATIONSHIPS");
                relships1.SetValue("ALLRELSHIP", "");
                relships1.SetValue("INHSUB", "X");
                function.Invoke(destination);

                // The second call's BOR_TREE replaces the first one, so only the deeper expansion
                // is returned. ERROR_SET is read but not inspected.
                bortree = function.GetTable("BOR_TREE");
                var messages = function.GetTable("ERROR_SET");
            }

            return SAPHelpers.copyFromSAPTable(bortree, 0);
        }

        /// <summary>
        ///     Read the additional information about the business object class object
        /// </summary>
        /// <param name="objId">Business Object Id</param>
        /// <returns></returns>
        public SAPData GetObjectDocumentation(string objId, string methodId, string paramId)
        {
            // Builds a documentation request at three levels: the object type alone, a method of
            // it, or one parameter of it.
            var destination = RfcDestinationManager.GetDestination(connName);
            IRfcFunction function = destination.Repository.CreateFunction("SWO_QUERY_OBJTYPE_DOCU");
            //Add "Parameter"
            function.SetParameterActive("OBJTYPE", true);
            function.SetValue("OBJTYPE", objId);
            function.SetParameterActive("WITH_COMPLETE_DOCUMENTATION", true);
            // With no method, WITH_COMPLETE_DOCUMENTATION and API_ONLY are sent blank.
            function.SetValue("WITH_COMPLETE_DOCUMENTATION", "");
            function.SetParameterActive("API_ONLY", true);
            function.SetValue("API_ONLY", "");
            // An empty methodId deactivates VERB so that it is not sent. A given method also
            // switches both documentation flags to "X".
            if (methodId == "")
            {
                function.SetParameterActive("VERB", false);
            }
            else
            {
                //Add "Parameter"
                function.SetParameterActive("VERB", true);
                function.SetValue("VERB", methodId);
                function.SetParameterActive("WITH_COMPLETE_DOCUMENTATION", true);
                function.SetValue("WITH_COMPLETE_DOCUMENTATION", "X");
                function.SetParameterActive("API_ONLY", true);
                function.SetValue("API_ONLY", "X");
            }
            // PARAMETER follows the same rule as VERB: it is sent only when paramId is not empty.
            // It does not depend on whether a method was given.
            if (paramId == "")
            {
                function.SetParameterActive("PARAMETER", false);
            }
            else
            {
                //Add "Parameter"
                function.SetParameterActive("PARAMETER", true);
                function.SetValue("PARAMETER", paramId);
            }
            // Invoke the "call"
            function.Invoke(destination);
            var returnCode = function.GetStructure("RETURN");
            var list = new SAPData();
            var ex = function.GetTable("DOCUMENTATION");
            // The DOCUMENTATION table is converted with key index -1. The RETURN structure read
            // above is not checked.
            list = SAPHelpers.copyFromSAPTable(ex, -1);
            return list;
        }

        /// <summary>
        /// Uses the structure path of GetObjectInfo: the empty table name makes it read the
        /// BASEDATA structure.
        /// </summary>
        public SAPData GetObjectBasicInfo(string objId)
        {
            return GetObjectInfo(objId, "SWO_QUERY_BASEDATA", "", "BASEDATA", 0, null);
        }

        public SAPData GetObjectDetailedParametersInfo(string objId)
        {
            // Reads the VERBS table with key index 1 and keeps only rows whose VERBTYPE is "K".
            return GetObjectInfo(objId, "SWO_QUERY_OBJTYPE_INFO", "VERBS", "", 1, "K");
        }

        public SAPData GetObjectMethods(string objId)
        {
            // Methods and events both come back in an INFO table, converted with key index 0 and
            // no type filter.
            return GetObjectInfo(objId, "SWO_QUERY_METHODS", "INFO", "", 0, null);
        }

        public SAPData GetObjectEvents(string objId)
        {
            return GetObjectInfo(objId, "SWO_QUERY_EVENTS", "INFO", "", 0, null);
        }

        /// <summary>
        /// Asks DDIF_FIELDINFO_GET for every field of the named table or structure and converts
        /// DFIES_TAB with key index 1.
        /// </summary>
        public SAPData GetFieldInfo(string structTblName)
        {
            var destination = RfcDestinationManager.GetDestination(connName);
            SAPData list = new SAPData();
            IRfcFunction function = destination.Repository.CreateFunction("DDIF_FIELDINFO_GET");
            // Is table "name" fully qualified?
            function.SetParameterActive("TABNAME", true);
            function.SetValue("TABNAME", structTblName);
            function.Invoke(destination);
            var param = function.GetTable("DFIES_TAB");
            list = SAPHelpers.copyFromSAPTable(param, 1);
            return list;
        }

        public SAPData GetOneFieldInfo(string structName, string parameterName)
        {
            var destination = RfcDestinationManager.GetDestination(connName);
            var list = new SAPData();
            IRfcFunction function = destination.Repository.CreateFunction("DDIF_FIELDINFO_GET");
            // Is table "name" fully qualified?
            function.SetParameterActive("TABNAME", true);
            // Same call as GetFieldInfo, but FIELDNAME narrows DFIES_TAB to the one parameter
            // given.
            function.SetValue("TABNAME", structName);
            // Now an additional parameter
            function.SetParameterActive("FIELDNAME", true);
            function.SetValue("FIELDNAME", parameterName);
            function.Invoke(destination);
            var param = function.GetTable("DFIES_TAB");
            list = SAPHelpers.copyFromSAPTable(param, 1);
            return list;
        }

        /// <summary>
        /// Turns each attribute from GetBAPIAttributes into a BAPIField through
        /// SAPHelpers.fillAttriInfo, in the order the SAPData enumerates them. The fields are not
        /// cached on obj.
        /// </summary>
        public List<BAPIField> GetBusinessObjectFieldList(BAPIObject obj)
        {
            List<BAPIField> fields = new List<BAPIField>();
            SAPData fieldData = GetBAPIAttributes(obj.Name);
            foreach (KeyValuePair<string, SAPItem> kvp in fieldData)
            {
                BAPIField fie=SAPHelpers.fillAttriInfo(obj,kvp.Value);
                fields.Add(fie);
            }
            return fields;
        }
        /// <summary>
        /// Generic query for functions that take OBJTYPE and TEXT. The result comes from a table
        /// when returnTable is non-empty, and otherwise from the structure named by returnStruct.
        /// </summary>
        public SAPData GetObjectInfo(string objId, string method, string returnTable, string returnStruct, int keyIndex,
            string typeFilter)
        {
            var destination = RfcDestinationManager.GetDestination(connName);
            IRfcFunction function = destination.Repository.CreateFunction(method);
            //Add "Parameter"
            function.SetParameterActive("OBJTYPE", true);
            function.SetValue("OBJTYPE", objId);
            function.SetParameterActive("TEXT", true);
            function.SetValue("TEXT", "X");
            // Invoke the "call"
            function.Invoke(destination);
            var returnCode = function.GetStructure("RETURN");
            SAPData list = new SAPData();
            SAPData filteredList = new SAPData();
            // A null or empty returnTable selects the structure path. For example,
            // GetObjectBasicInfo passes "" and "BASEDATA", so BASEDATA is copied as a structure.
            if ((null == returnTable) || ("".Equals(returnTable)))
            {
                var ex = function.GetStructure(returnStruct);
                list = SAPHelpers.copyFromSAPStruct(ex, keyIndex);
            }
            else
            {            
                var ex = function.GetTable(returnTable);
                list = SAPHelpers.copyFromSAPTable(ex, keyIndex);
            }
            // With a filter, only entries whose VERBTYPE equals it are copied, keeping their
            // original keys. Without one, the full list is returned as is.
            if (typeFilter != null)
            {
                foreach (var kvp in list)
                {
                    if (kvp.Value["VERBTYPE"] == typeFilter)
                        filteredList.Add(kvp.Key, kvp.Value);
                }
            }
            else
                filteredList = list;

            return filteredList;
        }

        /// <summary>
        ///     Get all business object classes that offer BAPIs
        /// </summary>
        /// <returns>List of business object classes</returns>
        public SAPData GetObjectsBAPI()
        {
            // Calls SWO_QUERY_API_OBJTYPES without setting any parameter and converts OBJTYPES
            // with key index 0.
            var destination = RfcDestinationManager.GetDestination(connName);
            SAPData list = new SAPData();
            IRfcFunction function = destination.Repository.CreateFunction("SWO_QUERY_API_OBJTYPES");
            // Invoke the "call"
            function.Invoke(destination);
            var objTypes = function.GetTable("OBJTYPES");
            list = SAPHelpers.copyFromSAPTable(objTypes, 0);
            return list;
        }


        /// <summary>
        ///     Free the business object's instance
        /// </summary>
        /// <param name="objClass">Business Object</param>
        public void BusinessObjectFreeInstance(BAPIObject objClass)
        {
            // Does nothing when no instance handle is set. Otherwise SWO_FREE is called for the
            // handle, but InstanceNumber is not cleared afterwards.
            if (objClass.InstanceNumber != null)
            {
                var destination = RfcDestinationManager.GetDestination(connName);
                IRfcFunction function = destination.Repository.CreateFunction("SWO_FREE");
                // Add the parameter
                function.SetValue("OBJECT", objClass.InstanceNumber);
                function.Invoke(destination);
                var returnCode = function.GetStructure("RETURN");
                SAPData messages=SAPHelpers.copyFromSAPStruct(returnCode, -1);
                if ((messages != null) && (messages.Count > 0))
                {
                    UIHelpers.showMessages(messages, false);
                }
                
            }
        }

        /// <summary>
        ///     Save the business object's instance
        /// </summary>
        /// <param name="objClass">Business Object</param>
        public void BusinessObjectSaveInstance(BAPIObject objClass)
        {
            // Asks the server for the persistent key of the handle held in InstanceNumber.
            if (objClass.InstanceNumber != null)
            {
                var destination = RfcDestinationManager.GetDestination(connName);
                IRfcFunction function = destination.Repository.CreateFunction("SWO_OBJECT_ID_GET");
                // Add the parameter
                function.SetValue("OBJECT", objClass.InstanceNumber);
                function.Invoke(destination);
                var returnCode = function.GetStructure("RETURN");
                bool hasError = false;
                var messages=SAPHelpers.copyFromSAPStruct(returnCode, -1);
                if ((messages != null) && (messages.Count > 0))
                {
                
                    hasError=UIHelpers.showMessages(messages, false);
                }
                // showMessages' result is used as the error flag. Without messages, hasError stays
                // false and the key is taken.
                if (!hasError)
                {
                    var objectType = function.GetString("OBJTYPE");
                    var objKey = function.GetString("OBJKEY");
                    // Stores the key on the object, where BusinessObjectLoadInstance later reads
                    // it back.
                    objClass.KeyString = objKey;
                    var instlist = new SAPData();
                    var obj = new SAPItem();
                    obj.Add("OBJKEY",objKey);
                    instlist.Add("OBJ", obj);
                    
                    // A relative path, so the file lands in the process's current working
                    // directory and each save overwrites the previous one.
                    instlist.SerializeToFile("instance.xml");
                }
            }
        }

        /// <summary>
        ///     Load the business object's instance
        /// </summary>
        /// <param name="objClass">Business Object</param>
        public void BusinessObjectLoadInstance(BAPIObject objClass)
        {
            // Runs only when both the handle and a non-empty key are present. Otherwise it does
            // nothing.
            if ((objClass.InstanceNumber != null) && (objClass.KeyString != null)
                && !objClass.KeyString.Equals(""))
            {
                var objKey = new SAPData();
                var obj = new SAPItem();
                // Reads the file written by BusinessObjectSaveInstance, but the key sent below
                // comes from objClass.KeyString.
                var instanceData = SAPData.DeSerializeFromFile("instance.xml");
                var key = objClass.KeyString;
                var destination = RfcDestinationManager.GetDestination(connName);
                IRfcFunction function = destination.Repository.CreateFunction("SWO_OBJECT_ID_SET");
                // Add the parameter
                function.SetValue("OBJECT", objClass.InstanceNumber);
                // SWO_OBJECT_ID_SET ties the key to the existing handle in InstanceNumber.
                function.SetValue("OBJKEY", key);
                function.Invoke(destination);
                var returnCode = function.GetStructure("RETURN");
                var messages = SAPHelpers.copyFromSAPStruct(returnCode, -1);
                if ((messages != null) && (messages.Count > 0))
                {
                    UIHelpers.showMessages(messages, false);
                }

            }
        }

        /// <summary>
        ///     Creates the business object's instance
        /// </summary>
        /// <param name="businessObject">Business Object</param>
        /// <param name="keyString">Object key</param>
        public string BusinessObjectCreateInstance(BAPIObject businessObject, string keyString)
        {
            // Returns the handle from createInstance, or "0" when the server reported an error.
            var destination = RfcDestinationManager.GetDestination(connName);
            return createInstance(destination, businessObject, keyString);
        }

        /// <summary>
        /// Creates an object instance inside one stateful RFC context, then commits or rolls back
        /// in that same context.
        /// </summary>
        private string createInstance(RfcDestination destination, BAPIObject businessObject, string keyString)
        {
            string type = businessObject.Name;
            // The create and the commit or rollback must run in the same session, so the context
            // is opened before any of them are invoked.
            RfcSessionManager.BeginContext(destination);
            var commitFunction = destination.Repository.CreateFunction("BAPI_TRANSACTION_COMMIT");
            var rollFunction = destination.Repository.CreateFunction("BAPI_TRANSACTION_ROLLBACK");
            var createFunction = destination.Repository.CreateFunction("SWO_CREATE");
            createFunction.SetValue("OBJTYPE", type);
            createFunction.SetValue("OBJKEY", keyString);
            createFunction.Invoke(destination);
            var returnCode = createFunction.GetStructure("RETURN");
            var messages = SAPHelpers.copyFromSAPStruct(returnCode, -1);
            var hasError = false;
            if ((messages != null) && (messages.Count > 0))
            {
                hasError = UIHelpers.showMessages(messages, false);
            }
            // "0" is the value returned when creation fails. It is set again in the error branch.
            var invocationResult = "0";
            if (!hasError)
            {
                invocationResult = createFunction.GetString("OBJECT");
                // Commits only after a create without error messages, then closes the context.
                commitFunction.Invoke(destination);
                RfcSessionManager.EndContext(destination);
            }
            else
            {
                invocationResult = "0";
                // After an error the work is rolled back, and the context is closed just as in the
                // success branch.
                rollFunction.Invoke(destination);
                RfcSessionManager.EndContext(destination);
            }
            return invocationResult;
        }

        /// <summary>
        ///     Calls the Get function of the business object - with out parameters.
        /// </summary>
        /// <param name="bo"></param>
        /// <returns></returns>
        public SAPData BusinessObjectInstanceGet(BAPIObject bo, string handler, string keyString)
        {
            var destination = RfcDestinationManager.GetDestination(connName);
            foreach (var method in bo.FieldList)
            {
                var getFunction = destination.Repository.CreateFunction("SWO_INVOKE");
                getFunction.SetValue("OBJECT", handler);
                getFunction.SetValue("ACCESS", "G");
                getFunction.SetValue("VERB", method.Name);
                var funcTable = getFunction.GetTable("CONTAINER");
                // The CONTAINER table is emptied before each call, so nothing carries over from
                // the previous field.
                funcTable.Clear();

                getFunction.Invoke(destination);
                var error = getFunction.GetStructure("RETURN");
                var messages = SAPHelpers.copyFromSAPStruct(error, -1);
                var hasError = false;
                if ((messages != null) && (messages.Count > 0))
                {
                    hasError = UIHelpers.showMessages(messages, false);
                }
                if (hasError)
                    break;
                // Re-reads CONTAINER after the call to pick up the values the server returned for
                // this field.
                funcTable = getFunction.GetTable("CONTAINER");
                var values = SAPHelpers.copyFromSAPTable(funcTable, 0);
            }

            return null;
        }

        #endregion BAPI

        #region FunctionLibrary

        /// <summary>
        ///     Read the function group from the SAP system
        /// </summary>
        /// <param name="searchString"></param>
        /// <returns></returns>
        public SAPData SearchFunctionGroup(string searchString)
        {
            // Looks up function groups matching searchString. On any failure resTable stays null
            // and that null is what copyFromSAPTable receives.
            var destination = RfcDestinationManager.GetDestination(connName);
            SAPData list = new SAPData();
            IRfcFunction function = destination.Repository.CreateFunction("RFC_GROUP_SEARCH");
            IRfcTable resTable = null;
            try
            {
                function.SetValue("GROUPNAME", searchString);
                function.Invoke(destination);
                resTable = function.GetTable("GROUPS");
            }
            catch (RfcAbapException xx)
            {
                Console.Out.WriteLine(xx.ToString());
            }
            catch (Exception xx)
            {
                Console.Out.WriteLine(xx.ToString());
            }
            // Copy data from SAP
            list = SAPHelpers.copyFromSAPTable(resTable, 0);
            return list;
        }

        public SAPData SearchFunction(string searchString, string groupString)
        {
            var destination = RfcDestinationManager.GetDestination(connName);
            SAPData list = new SAPData();
            IRfcFunction function = destination.Repository.CreateFunction("RFC_FUNCTION_SEARCH");
            IRfcTable resTable = null;
            try
            {
                function.SetValue("FUNCNAME", searchString);
                // GROUPNAME is sent only when a group is given, so a null group searches without a
                // group filter.
                if (groupString != null)
                {
                    function.SetValue("GROUPNAME", groupString);
                }
                function.Invoke(destination);
                resTable = function.GetTable("FUNCTIONS");
            }
            catch (RfcAbapException xx)
            {
                Console.Out.WriteLine(xx.ToString());
            }
            catch (Exception xx)
            {
                Console.Out.WriteLine(xx.ToString());
            }
            // Copy data from SAP
            list = SAPHelpers.copyFromSAPTable(resTable, 0);
            return list;
        }

        /// <summary>
        ///     Read the function group documentation from the SAP system
        /// </summary>
        /// <param name="funcName"></param>
        /// <returns></returns>
        public SAPData GetGroupDocumentation(string funcName)
        {
            var destination = RfcDestinationManager.GetDestination(connName);
            var function = destination.Repository.CreateFunction("RFC_GROUP_DOCU_GET");
            // Only the text after the last '/' is sent. For example, "/NS/GRP" splits into "",
            // "NS" and "GRP", so "GRP" goes out as GROUPNAME.
            var funcInfos = funcName.Split('/');
            IRfcTable resTable = null;
            try
            {
                function.SetParameterActive("GROUPNAME", true);
                function.SetValue("GROUPNAME", funcInfos[funcInfos.Length - 1].ToString());
                // Class-based ABAP exceptions are raised here and then only logged by the catch
                // blocks below.
                function.AbapClassExceptionMode = RfcAbapClassException.Mode.ThrowException;

                function.Invoke(destination);
                resTable = function.GetTable("GROUPDOCU");
            }
            catch (RfcAbapException xx)
            {
                Console.Out.WriteLine(xx.ToString());
            }
            catch (Exception xx)
            {
                Console.Out.WriteLine(xx.ToString());
            }
            // After a caught exception resTable is still null, and that null goes to the
            // converter.
            return SAPHelpers.copyFromSAPTable(resTable, -1);
        }

        /// <summary>
        ///     Read the function library documentation from the SAP system
        /// </summary>
        /// <param name="funcName"></param>
        /// <returns></returns>
        public SAPData GetFunctionDocumentation(string funcName)
        {
            var destination = RfcDestinationManager.GetDestination(connName);
            var function = destination.Repository.CreateFunction("RFC_FUNCTION_DOCU_GET");
            // Same rule as for groups: a name such as "GRP/FUNC" sends only "FUNC".
            var funcInfos = funcName.Split('/');
            IRfcTable resTable = null;
            try
            {
                function.SetParameterActive("FUNCNAME", true);
                function.SetValue("FUNCNAME", funcInfos[funcInfos.Length - 1].ToString());
                function.AbapClassExceptionMode = RfcAbapClassException.Mode.ThrowException;

                function.Invoke(destination);
                resTable = function.GetTable("FUNCDOCU");
            }
            catch (RfcAbapException xx)
            {
                Console.Out.WriteLine(xx.ToString());
            }
            catch (Exception xx)
            {
                Console.Out.WriteLine(xx.ToString());
            }
            // Converts FUNCDOCU with key index -1, the same as the group documentation, and passes
            // null after a failure.
            return SAPHelpers.copyFromSAPTable(resTable, -1);
        }
        #endregion
    }

}
