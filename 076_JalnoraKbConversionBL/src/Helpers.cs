/*
 * Shared helpers for knowledge-base conversion: a pair of key-based character transforms, a
 * mapping from GX object classes to type GUIDs, a datastore name lookup and the export of selected
 * model objects. Distribute filters objects with IsExportable and, optionally, IsStructObject. It
 * writes an XML list of them next to the model file and then hands both files to the knowledge
 * base for distribution.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GXKnowledgeBase;
using System.IO;
using CaldaTro.Common.ModelParts;

namespace Jalnora.KbConversion.BL
{
    /// <summary>
    /// Conjunto de funciones que son usadas por varias clases de este proyecto
    /// </summary>
    class Helpers
    {
        /// <summary>
        /// Model file name pattern: model 3 gives Model_3.xml.
        /// </summary>
        internal const string EXPORTFILEFORMAT = "Model_{0}.xml";
        const string CRIPKEY = "CRYPT_KEY_PLACEHOLDER";

        /// <summary>
        /// Reads each byte of the text in the default encoding, XORs it with the key character at a
        /// rotating position, then adds that character and keeps the low eight bits. The key
        /// position wraps to the start after its last character.
        /// </summary>
        internal static string Decript(string s)
        {
            byte[] data = System.Text.Encoding.Default.GetBytes(s);
            byte[] dataResult = new byte[data.Length];

            int cCrip = 0;
            int ixRes = 0;
            foreach (byte b in data)
            {
                dataResult[ixRes] = (byte)((b ^ CRIPKEY[cCrip]) + CRIPKEY[cCrip]);
                cCrip = (cCrip + 1) % CRIPKEY.Length;
                ixRes++;
            }
            // Turns the bytes back into text with the same default encoding.
            return System.Text.Encoding.Default.GetString(dataResult);
        }

        /// <summary>
        /// Casts each character to a byte, subtracts the rotating key character, then XORs with it.
        /// The byte's decimal value is appended with no separator, so the result contains digits
        /// only.
        /// </summary>
        internal static string Encrypt(string s)
        {
            string result = string.Empty;
            int cCrip = 0;
            foreach (char c in s.ToCharArray())
            {
                byte b = (byte)c;
                result += ((byte)((b - CRIPKEY[cCrip]) ^ CRIPKEY[cCrip])).ToString();
                cCrip = (cCrip + 1) % CRIPKEY.Length;
            }
            return result;
        }

        /// <summary>
        /// Maps by the object's class.
        /// </summary>
        internal static Guid GetRochaType(GXObject obj)
        {
            return GetRochaType(obj.ObjClass);
        }
        /// <summary>
        /// Returns the GUID of the type that matches a GX class. Msg and Procedure share the
        /// Procedure type, BlobType maps to Group, and any class not listed gives Guid.Empty.
        /// </summary>
        internal static Guid GetRochaType(GXClass cls)
        {
            switch (cls)
            {
                case GXClass.Attribute:
                    return typeof(CaldaTro.Common.Objects.Attribute).GUID;
                case GXClass.BlobType:
                    return typeof(CaldaTro.Common.Objects.Group).GUID;
                case GXClass.Table:
                    return typeof(CaldaTro.Common.Objects.Table).GUID;
                case GXClass.Transaction:
                    return typeof(CaldaTro.Common.Objects.Transaction).GUID;
                case GXClass.DataType:
                    return typeof(CaldaTro.Common.Objects.Domain).GUID;
                case GXClass.Folder:
                    return typeof(Jalnora.Architecture.Common.Objects.Folder).GUID;
                case GXClass.Language:
                    return typeof(CaldaTro.Common.Objects.Language).GUID;
                case GXClass.Msg:
                case GXClass.Procedure:
                    return typeof(CaldaTro.Common.Objects.Procedure).GUID;
                case GXClass.SDT:
                    return typeof(CaldaTro.Common.Objects.SDT).GUID;
                case GXClass.ColorTable:
                    return typeof(CaldaTro.Common.Objects.Theme).GUID;
                case GXClass.WebPanel:
                    return typeof(CaldaTro.Common.Objects.WebPanel).GUID;
                case GXClass.DataView:
                    return typeof(CaldaTro.Common.Objects.DataView).GUID;
                case GXClass.Panel:
                    return typeof(CaldaTro.Common.Objects.WorkPanel).GUID;
                case GXClass.WIMenu:
                    return typeof(CaldaTro.Common.Objects.Menu).GUID;
                case GXClass.WinMenu:
                    return typeof(CaldaTro.Common.Objects.Menubar).GUID;
                default:
                    return Guid.Empty;
            }
        }

        /// <summary>
        /// Always writes the list file, but calls DistributeObjects only when at least one object
        /// passed the filters.
        /// </summary>
        internal static void Distribute(KnowledgeBase kb, string fileName, int modelId, ObjectDataCollection objects, bool onlyStructData)
        {
            bool hasObjects = false;
            // Keys of objects already recorded, in ClassPrefix:Name form.
            List<string> exported = new List<string>();
            //Crear archivo 'lst'
            string lstFileName = fileName.Substring(0, fileName.LastIndexOf(".")) + "_lst.xml";
            using (StreamWriter sw = File.CreateText(lstFileName))
            {
                sw.WriteLine("<Objects>");
                string fillKey;
                string fillKeyMember;
                string attName;
                // Each object is checked in order: exportable class, structural class when
                // onlyStructData is set, then table, then domain or style, then attribute or data
                // type, and finally everything else.
                foreach (ObjectData o in objects)
                {
                    if (!IsExportable(o))
                    {
                        continue;
                    }
                    if (onlyStructData && !IsStructObject(o))
                    {
                        continue;
                    }
                    // Set before the Domain and Style checks, so those objects alone still trigger
                    // distribution.
                    hasObjects = true;
                    fillKey = string.Format("{0}:{1}", o.ClassInfo.ClassPrefix, o.Name);
                    //La informacion de los atributos de las tablas, se exportan en los archivos de cada tabla
                    if (o.ObjClass == GXClass.Table)
                    {
                        //Para las tablas incluyo sus transacciones
                        foreach (GXObject member in KnowledgeBase.KB.GetTableTransactions(o.ModelId, o.OldId))
                        {
                            fillKeyMember = string.Format("{0}:{1}", member.ClassInfo.ClassPrefix, member.Name);
                            // Prefix plus name is the key, so a transaction or data view reached
                            // from several tables is listed only once.
                            if (!exported.Contains(fillKeyMember))
                            {
                                exported.Add(fillKeyMember);
                                sw.WriteLine("<Object>");
                                sw.WriteLine(string.Format("<ObjCls>{0}</ObjCls>", (int)member.ObjClass));
                                sw.WriteLine(string.Format("<ObjName>{0}</ObjName>", member.Name));
                                sw.WriteLine("</Object>");
                            }
                        }

                        //Y sus vistas de datos
                        foreach (GXObject member in KnowledgeBase.KB.GetTableDataView(o.ModelId, o.OldId))
                        {
                            fillKeyMember = string.Format("{0}:{1}", member.ClassInfo.ClassPrefix, member.Name);
                            if (!exported.Contains(fillKeyMember))
                            {
                                exported.Add(fillKeyMember);
                                sw.WriteLine("<Object>");
                                sw.WriteLine(string.Format("<ObjCls>{0}</ObjCls>", (int)member.ObjClass));
                                sw.WriteLine(string.Format("<ObjName>{0}</ObjName>", member.Name));
                                sw.WriteLine("</Object>");
                            }
                        }
                        // The table itself is never listed; only its transactions and data views
                        // are.
                        continue;
                    }
                    if (o.ObjClass == GXClass.Domain || o.ObjClass == GXClass.Style)
                    {
                        continue;
                    }
                    exported.Add(fillKey);
                    //Atributos y tipos de datos se exportan por nombre
                    if (o.ObjClass == GXClass.Attribute || o.ObjClass == GXClass.DataType)
                    {
                        sw.WriteLine("<Attribute>");
                        attName = o.Name;
                        if (o.ObjClass == GXClass.DataType)
                        {
                            // Data types share the attribute element and are told apart by a
                            // leading underscore: data type Money is written as _Money.
                            attName = "_" + attName;
                        }
                        sw.WriteLine(string.Format("<AttNam>{0}</AttNam>", attName));
                        sw.WriteLine("</Attribute>");
                    }
                    else
                    {
                        sw.WriteLine("<Object>");
                        // The class is written as its numeric enum value, not its name.
                        sw.WriteLine(string.Format("<ObjCls>{0}</ObjCls>", (int)o.ObjClass));
                        sw.WriteLine(string.Format("<ObjName>{0}</ObjName>", o.Name));
                        sw.WriteLine("</Object>");
                    }
                }
                sw.WriteLine("</Objects>");
                sw.Flush();
                sw.Close();
            }
            //Distribuir el modelo, en caso de que se haya preparado
            if (hasObjects)
            {
                // Receives both the model file and the list just written, for the given model.
                kb.DistributeObjects(fileName, lstFileName, modelId);
            }
        }
        public static string GetDatastoreFriendlyName(int id)
        {
            DataStoreDefinition d = ModelDefinitionsManager.GetDataStoreDefinition(id);
            // Returns "Unknown" for an id with no datastore definition.
            return d == null ? "Unknown" : d.FriendlyName;
        }
        private static bool IsExportable(ObjectData obj)
        {
            // Relies on the numeric order of the enum: only classes from Transaction through
            // Language, inclusive, pass.
            if (((int)obj.ObjClass) < (int)GXClass.Transaction || (int)obj.ObjClass > (int)GXClass.Language)
            {
                return false;
            }
            return true;
        }

        internal static bool IsStructObject(ObjectData obj)
        {
            // Classes that describe data structure. Distribute keeps only these when
            // onlyStructData is set, and they must still pass IsExportable.
            return obj.ObjClass == GXClass.Attribute ||
                obj.ObjClass == GXClass.BlobType ||
                obj.ObjClass == GXClass.DataType ||
                obj.ObjClass == GXClass.DataView ||
                obj.ObjClass == GXClass.Table ||
                obj.ObjClass == GXClass.Transaction;
        }
    }
}
