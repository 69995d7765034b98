using System;
using System.Collections.Generic;
using System.Text;
using SAP.Middleware.Connector;

namespace Jalnora.EldeRen.Inspectors
{
    class SAPHelpers
    {

        public static void setOneKeyValue(List<BAPIField> keyFields, SAPItem keyValues)
        {
            // Unlike setKeyValueData there is no null check and no positional fallback: a field
            // found by neither lookup is left with ObjectValue null.
            foreach (BAPIField field in keyFields)
            {
                // ObjectValue is reset first so a value from an earlier call never survives when
                // no key matches.
                field.ObjectValue = null;
                string auxString = null;
                // Try to find value for that key by reference field:
                if (keyValues.TryGetValue(field.ReferenceField, out auxString))
                {
                    field.ObjectValue = auxString;
                }
                // Try to find value for that key field by name:
                else if (keyValues.TryGetValue(field.Name, out auxString))
                {
                    field.ObjectValue = auxString;
                }
                
            }

        }
	
        /// <summary>
        /// It places de value of each key field taking it from the keyValues.
        /// The pairs of values in keyValues are obtained returning the parameters that are key parameters in the BAPIMethod
        /// </summary>
        /// <param name="keyFields"></param>
        /// <param name="keyValues"></param>
        public static void setKeyValueData(List<BAPIField> keyFields, SAPItem keyValues)
        {
            // A null list or dictionary leaves every field untouched, including values set
            // earlier.
            if (keyFields != null && keyValues != null)
            {
                foreach (BAPIField field in keyFields)
                {
                    // Reset before the lookups so that stale values never remain on fields with no
                    // match.
                    field.ObjectValue = null;
                    string auxString = null;
                    // Try to find value for that key by reference field:
                    if (keyValues.TryGetValue(field.ReferenceField, out auxString))
                    {
                        field.ObjectValue = auxString;
                    }
                    // Try to find value for that key field by name:
                    else if (keyValues.TryGetValue(field.Name, out auxString))
                    {
                        field.ObjectValue = auxString;
                    }
                    else
                    {
                        int i = 1;
                        /// If the approaches above didn't work the following segment take the key values by the position in 
                        /// in the dictionary:
                        foreach (KeyValuePair<string, string> val in keyValues)
                        {
                            if (field.SequenceNumber == i)
                            {
                                field.ObjectValue = val.Value;
                            }
                            i++;
                        }

                    }
                }
            }
        }
	
        public static string getKeyValueString(List<BAPIField> keyFields, SAPItem keyValues)
        {
            string result = "";
            // Values are concatenated with no separator, in keyFields order, so "A1" and "23" give
            // "A123"; a field found by no lookup adds nothing and shifts the rest.
            foreach (BAPIField field in keyFields)
            {
                string auxStr = null;
                // Try to find value for that key by reference field:
                if (keyValues.TryGetValue(field.ReferenceField, out auxStr))
                {
                    result += auxStr;
                }
                // Try to find value for that key field by name:
                else if (keyValues.TryGetValue(field.Name, out auxStr))
                {
                    result += auxStr;
                }
                else
                {
                    int i = 1;
                    /// If the approaches above didn't work the following segment take the key values by the position in 
                    /// in the dictionary:
                    foreach (KeyValuePair<string, string> val in keyValues)
                    {
                        if (field.SequenceNumber == i)
                        {
                            result += val.Value;
                        }
                        i++;
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// It copies every row of the sap table into a SAPData object. The cursor of SAPTable is
        /// left on the last row at the end of the procedure
        /// </summary>
        public static SAPData copyFromSAPTable(IRfcTable tbl)
        {
            return copyFromSAPTable(tbl, -1, null);
        }

        public static SAPData copyFromSAPTable(IRfcTable tbl, int keyOrd)
        {
            return copyFromSAPTable(tbl, keyOrd, null);
        }

        public static SAPData copyFromSAPStruct(IRfcStructure tbl)
        {
            return copyFromSAPStruct(tbl, -1);
        }

        public static SAPData copyFromSAPTable(IRfcTable tbl, int keyOrd, List<string> fieldLabels)
        {
            SAPData result = new SAPData();
            string keyValue = "";
            if (tbl != null)
            {
                for (int i = 0; i < tbl.Count; i++)
                {
                    // CurrentIndex must be set before reading, because GetString reads from the
                    // current row; it is left on the last row afterwards.
                    tbl.CurrentIndex = i;
                    SAPItem sapData = new SAPItem();
                    // keyOrd of -1 keys each row by its 0-based row index ("0", "1", ...); any
                    // other value uses that column's text, so two rows with the same text in that
                    // column make Add throw if SAPData rejects duplicate keys like a Dictionary
                    // does.
                    if (keyOrd == -1)
                    {
                        keyValue = i.ToString();
                    }
                    else
                    {
                        keyValue = tbl.GetString(keyOrd);
                    }
                    for (int j = 0; j < tbl.ElementCount; j++)
                    {
                        RfcElementMetadata md = tbl.GetElementMetadata(j);
                        String auxStr = tbl.GetString(md.Name);
                        // fieldLabels is indexed by column position, so it needs at least
                        // ElementCount entries in the table's column order.
                        if (fieldLabels != null)
                        {
                            sapData.Add(fieldLabels[j].ToString(), auxStr);
                        }
                        else
                        {
                            sapData.Add(md.Name, auxStr);
                        }
                    }
                    result.Add(keyValue, sapData);
                }

            }
            return result;

        }
        /// <summary>
        /// It copies every row of the sap structure into a SAPData object.
        /// </summary>
        public static SAPData copyFromSAPStruct(IRfcStructure tbl, int keyOrd)
        {
            SAPData result = new SAPData();
            SAPItem sapData = new SAPItem();
            string keyValue;
            // A structure is a single row, so with keyOrd -1 it is stored under "0", matching the
            // first row key produced by copyFromSAPTable.
            if (keyOrd == -1)
            {
                keyValue = "0";
            }
            else
            {
                keyValue = tbl.GetString(keyOrd);
            }

            // Columns are stored under their metadata names; unlike copyFromSAPTable there is no
            // label override.
            for (int j = 0; j < tbl.ElementCount; j++)
            {
                RfcElementMetadata md = tbl.GetElementMetadata(j);
                String auxStr = tbl.GetString(md.Name);
                sapData.Add(md.Name, auxStr);

            }
            result.Add(keyValue, sapData);
            return result;

        }

        public static BAPIFunction fillFunctionInfo(BAPIObject bapiObj, SAPItem item)
        {

            BAPIFunction bapiMethod = new BAPIFunction();
            // Every indexer read here needs the column to be present in the row; a
            // dictionary-style item throws when a key is missing.
            bapiMethod.Name = item["METHOD"];
            bapiMethod.CamelName = item["EDITELEM"];
            bapiMethod.Description = item["DESCRIPT"];
            // Catalogue flags are single characters; only "X" counts as set, anything else
            // (including blank) is false.
            bapiMethod.IsFactory = item["FACTORY"] == "X";
            bapiMethod.IsStatic = item["CLASSVERB"] == "X";
            bapiMethod.IsSyncro = item["SYNCHRON"] == "X";
            bapiMethod.ShortText = item["SHORTTEXT"];
            bapiMethod.AbapName = item["ABAPNAME"];
            // Released is true only for MODELONLY equal to "R".
            bapiMethod.Released = item["MODELONLY"] == "R";
            bapiMethod.Obsolete = item["OBSOLETE"];
            bapiMethod.Created = item["CREA_REL"];
            /// Agrego el parámetro de return
            if (item["RESULT"] == "X")
            {
                bapiMethod.ReturnType = fillParamInfo(1, item);
            }
            bapiMethod.Parent = bapiObj.Name;
            bapiMethod.ParentClass = bapiObj;
            return bapiMethod;
        }

        /// <summary>
        /// It is only used when a function(parameter) refers to a field instead a structure. 
        /// This happens with the key fields of an object, I've read several documents 
        /// that say that the key fields may be related to FIELDS in the R/3 systems, but whe I 
        /// retrieved them it throw several errors.
        /// In fact the information is correct, even my local copy of SAP works this way. The 
        /// error is in the manner SAP suggest as the way to get this information. 
        /// TO GET THIS INFORMATION:
        /// 1. Get the key field data through the BAPI_OBJTYPE_GETKEYFIELDS function
        /// 2. Notice that the key field data is a "REFFIELD","REFTABLE" so it refers to a structure
        /// 3. BUT the true is that the REFTABLE value is also a valid value for GetDetail function of 
        /// BAPI_OBJTYPE_GETKEYFIELDS thus you would expect that the return structure is the structure that 
        /// refers REFFIELD.
        /// 4. BUT when you try to use de parameters of that REFTABLE structure an error rise: in 
        /// general the error sais that you have choosen a field instead the structure. Thus you 
        /// have that to retrieve the key parameter's informarion you must:
        /// 4.1 look for the REFFIELD structure.
        /// 4.2 look for the REFFIELD parameter in that structure.
        /// </summary>
        public static BAPIParameter fillParamInfoFromField(SAPItem itemData)
        {
            BAPIParameter parameter = new BAPIParameter();
            {
                parameter.Name = itemData["FIELDNAME"];
                // The medium screen text is preferred for the readable name; when it is empty the
                // report text is used instead.
                parameter.CamelName = itemData["SCRTEXT_M"] != "" ? itemData["SCRTEXT_M"] : itemData["REPTEXT"];
                parameter.Description = itemData["FIELDTEXT"];
                // Key fields found this way are always treated as import parameters.
                parameter.ParameterIO = "I";
                parameter.ReferenceField = itemData["REFFIELD"];
                parameter.ReferenceTable = itemData["REFTABLE"];
                parameter.InternalType = itemData["INTTYPE"];
                parameter.ReferenceType = itemData["DATATYPE"];
                parameter.InternalLength = itemData["LENG"];
                parameter.MapTable = itemData["CHECKTABLE"];
            }
            return parameter;
        }
        public static BAPIParameter fillParamInfo(int parType, SAPItem itemData)
        {
            BAPIParameter parameter = new BAPIParameter();
            {
                // parType 1 builds the synthetic "_RESULT" export parameter from the method row;
                // any other value reads an ordinary parameter row.
                if (parType == 1)
                {
                    parameter.Name = "_RESULT";
                    parameter.CamelName = "_Result";
                    parameter.ParameterIO = "E";
                    parameter.IsMandatory = false;
                    parameter.InternalType = itemData["INTATYPE"];
                    parameter.InternalLength = itemData["INTLENGTH"];
                    parameter.ReferenceType = "";
                }
                else
                {
                    parameter.Name = itemData["PARAMETER"];
                    parameter.ParameterName = itemData["FUNCPNAME"];
                    parameter.CamelName = itemData["EDITELEM"];
                    parameter.ParameterIO = itemData["ELEMTYPE"];
                    parameter.ReferenceType = itemData["REFTYPE"];
                    parameter.IsMandatory = itemData["OBLIGIMP"] == "X";
                    parameter.IsTable = itemData["TABELEM"] == "X";
                    parameter.ReferenceType = itemData["REFTYPE"];
                }

                // These assignments run for both branches, so the result parameter also takes its
                // reference and length data from the method row. ReferenceTable is filled from
                // REFSTRUCT, as in the attribute and key-field builders.
                parameter.ReferenceObject = itemData["REFOBJTYPE"];
                parameter.ReferenceStruct = itemData["REFSTRUCT"];
                parameter.ReferenceField = itemData["REFFIELD"];
                parameter.ReferenceTable = itemData["REFSTRUCT"];
                parameter.ParameterType = itemData["REFTYPE"];
                parameter.InternalType = itemData["INTATYPE"];
                parameter.InternalLength = itemData["INTLENGTH"];
                parameter.OutLength = itemData["OUTLENGTH"];
                parameter.OutDDLength = itemData["DDLENGTH"];
                // short.Parse throws on an empty or non-numeric EDITORDER, and this includes the
                // _RESULT case, so the method row must carry EDITORDER too.
                parameter.SequenceNumber = short.Parse(itemData["EDITORDER"]);
            }
            return parameter;
        }

        public static BAPIException fillExceptInfo(SAPItem itemData)
        {
            BAPIException exception = new BAPIException();
            {
                exception.Id = itemData["RETURN"];
                exception.Text = itemData["TEXT"];
                exception.ErrorType = itemData["ERRORTYPE"];
                exception.MessageNumber = itemData["MSGNR"];
            }
            return exception;
        }

        public static BAPIField fillAttriInfo(BAPIObject objType, SAPItem itemData)
        {
            BAPIField field = new BAPIField();
            {
                field.Name = itemData["ATTRIBUTE"];
                field.CamelName = itemData["EDITELEM"];
                field.Description = itemData["SHORTTEXT"];
                field.ParentClass = objType;
                field.ReferenceTable = itemData["REFSTRUCT"];
                field.ReferenceStruct = itemData["REFSTRUCT"];
                field.ReferenceField = itemData["REFFIELD"];
                field.Released = itemData["MODELONLY"] == "R";
                field.Created = itemData["CREA_REL"];
                field.Obsolete = itemData["OBSOLETE"];
                field.ReferenceType = itemData["REFTYPE"];
                field.InternalType = itemData["INTATYPE"];
                field.InternalLength = itemData["INTLENGTH"];
            }
            return field;
        }

        public static BAPIField fillKeyFieldInfo(BAPIObject objType, SAPItem itemData)
        {
            BAPIField keyField = new BAPIField();
            {
                keyField.Name = itemData["KEYFIELD"];
                keyField.CamelName = itemData["EDITELEM"];
                keyField.Description = itemData["SHORTTEXT"];
                keyField.ParentClass = objType;
                keyField.ReferenceTable = itemData["REFSTRUCT"];
                keyField.ReferenceStruct = itemData["REFSTRUCT"];
                keyField.ReferenceField = itemData["REFFIELD"];
                keyField.Released = itemData["MODELONLY"] == "R";
                keyField.Created = itemData["CREA_REL"];
                // EDITORDER supplies the SequenceNumber used by the positional fallback when
                // matching key values; parsing fails on an empty or non-numeric value.
                keyField.SequenceNumber = short.Parse(itemData["EDITORDER"]);
                keyField.Obsolete = itemData["OBSOLETE"];
                // The key field's length comes from OUTLENGTH, not INTLENGTH as for attributes,
                // and decimals are fixed at "0".
                keyField.InternalLength = itemData["OUTLENGTH"];
                keyField.InternalDec = "0";
            }
            return keyField;
        }
        public static BAPIEvent fillEventInfo(BAPIObject objType, SAPItem itemData)
        {
            BAPIEvent evento = new BAPIEvent();
            {
                evento.Name = itemData["EVENT"];
                evento.CamelName = itemData["EDITELEM"];
                evento.Description = itemData["DESCRIPT"];
                evento.ShortText = itemData["SHORTTEXT"];
                evento.ParentClass = objType;
                evento.Created = itemData["CREA_REL"];
                evento.Obsolete = itemData["OBSOLETE"];
            }
            return evento;
        }

        public static void fillObjectInfo(BAPIObject objType, SAPItem itemData)
        {
            {
                objType.Shortname = itemData["EDITELEM"];
                objType.Description = itemData["SHORTTEXT"];
                objType.InternalId = itemData["OBJTYPE"];
            }
        }
    }
}
