/*
 * Builds a structured data type object from the metadata of one parameter and queues it for
 * import. loadSDTFromParm creates the object in the import module, marks its root as a collection
 * when asked, and adds it to the import list. It then calls setSDTItems, which adds one item per
 * metadata entry and maps the entry's type codes to character, numeric, date or datetime.
 * convertSAPName turns raw keys and field texts into valid names.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;

namespace Jalnora.EldeRen.Inspectors
{
   
    class EnterpriseInspectorImportObjects
    {

        /**
         * Carga la estructura del parametro en un objeto SDT
         */
        public static void loadSDTFromParm(SAPConnectionManager connMgrSAP, KBModel model, List<KBObject> kbObjects, Module importmodule, IKBObjectParent parent, string parKey, bool isCollection, SAPData parameterMetadata)
        {

            SDT sdtObject = new SDT(model);
            QualifiedName qfn = new QualifiedName(importmodule.Name, parKey.ToString());
            // An existing object with the same module and name ends the call early, so nothing is
            // added to kbObjects and no items are built.
            if (model.Objects.Exists(ObjClass.SDT, qfn))
            {
                return;
            }

            //Parent
            sdtObject.Name = parKey.ToString();
            sdtObject.Parent = importmodule;
            sdtObject.Module = importmodule;

            //SDT Structure
            SDTLevel sdtStructure = sdtObject.SDTStructure.Root;
            if (isCollection)
            {
                sdtStructure.IsCollection = true;
                // The row name is the object name with "row" appended, so key "ITEMS" gives
                // "ITEMSrow".
                sdtStructure.CollectionItemName = sdtObject.Name + "row";
            }

            //add to import list
            kbObjects.Add(sdtObject);

            // The knowledge base property MAX_NUMERIC_LEN is read once and passed down as the
            // limit on numeric lengths.
            setSDTItems(model.KB.Properties.GetPropertyValue<int>("MAX_NUMERIC_LEN"), connMgrSAP, sdtStructure, parameterMetadata);
        }
        

        /**
         * Carga los datos de un registro de parametro SDT
         */
        private static void setSDTItems(int maxlen, SAPConnectionManager connMgrSAP, SDTLevel sdtLevel, SAPData parData)
        {

            SDTItem sdtItemPar;
            SAPItem par;
            int nLen;

            foreach (var pair in parData)
            {
                // Each item is added to the level before its type is decided, so an entry that
                // matches no type branch still gets an item with a name, and a description when
                // FIELDTEXT is not empty.
                sdtItemPar = new SDTItem(sdtLevel.SDTStructure);
                sdtLevel.AddItem(sdtItemPar);
                par = pair.Value;

                // Char
                if (par["DATATYPE"] == "CHAR" || par["INTTYPE"] == "C"|| par["INTTYPE"] == "X")
                {
                    // The CHAR data type and the internal types C and X all become character items
                    // whose length is taken from LENG.
                    sdtItemPar.Type = eDBType.CHARACTER;
                    sdtItemPar.Length = int.Parse(par["LENG"]);
                }
                //decimal
                else if (par["INTTYPE"] == "I" || par["INTTYPE"] == "N" || 
                         par["INTTYPE"] == "P" || par["INTTYPE"] == "F" ||
                         par["INTTYPE"] == "b" || par["INTTYPE"] == "s")
                {
                    nLen = int.Parse(par["LENG"]);
                    // With maxlen 10, a LENG of 15 becomes a character item of length 16, while a
                    // LENG of 8 stays numeric with length 8 and decimals from DECIMALS. A LENG
                    // that is not an integer makes int.Parse throw.
                    if (nLen > maxlen)
                    {
                        // If the length is greater than the maximum set in Genexus, we use character type
                        sdtItemPar.Type = eDBType.CHARACTER;
                        sdtItemPar.Length = nLen + 1;
                    }
                    else
                    {
                        //numeric
                        sdtItemPar.Type = eDBType.NUMERIC;
                        sdtItemPar.Length = nLen;
                        sdtItemPar.Decimals = int.Parse(par["DECIMALS"]);
                    }
                }
                //date
                else if (par["INTTYPE"] == "D")
                {
                    sdtItemPar.Type = eDBType.DATE;
                    sdtItemPar.Length = int.Parse(par["LENG"]);
                    sdtItemPar.Decimals = int.Parse(par["DECIMALS"]);
                }
                //Time
                else if (par["INTTYPE"] == "T")
                {
                    sdtItemPar.Type = eDBType.DATETIME;
                    sdtItemPar.Length = int.Parse(par["LENG"]);
                    sdtItemPar.Decimals = int.Parse(par["DECIMALS"]);
                }
                else
                {
                    // Intento obtenerlo desde la Tabla
                    SAPBAPIExplorer apiExplorer = new SAPBAPIExplorer(connMgrSAP.ConnectionName);
                    apiExplorer.GetFieldInfo(pair.Key.ToString());
                }

                //Description
                if  ( par["FIELDTEXT"] != "" )
                {
                    // The description goes through the same name conversion, so slashes in the
                    // text become underscores.
                    sdtItemPar.Description = convertSAPName(par["FIELDTEXT"]);
                }

                // The raw key is kept as idJsonName while Name gets the converted form, so
                // "/ABC/FIELD" has idJsonName "/ABC/FIELD" and Name "ABC_FIELD".
                sdtItemPar.SetPropertyValue("idJsonName", pair.Key.ToString());
                //Accesor
                sdtItemPar.Name = convertSAPName(pair.Key.ToString());
            }
        }


        /**
         * Convertir los nombres de los parametros en nombres validos en Genexus
         * reemplazar las barras por barras bajas
         * eliminar barra inicial
         */
        public static String convertSAPName(String fieldName)
        {
            // Eliminar la barra
            if ( fieldName.Length > 0 && fieldName.Substring(0,1).Equals("/")) {
                // Only the first leading slash is dropped, and an empty name passes through
                // unchanged.
                fieldName = fieldName.Substring(1);
            }

            // First char must be a letter or underscore
            if (Regex.IsMatch(fieldName, "^\\d"))
            {
                // The digit check runs after the slash is removed, so "/1X" becomes "N1X".
                fieldName = "N" + fieldName;
            }

            // All remaining slashes become underscores, so "A/B/C" gives "A_B_C".
            return fieldName.Replace("/", "_"); ;
        }
    }
}
