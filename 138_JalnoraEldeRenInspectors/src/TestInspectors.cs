/*
 * Models interface metadata read through the RFC connector. SAPData is a string-keyed table of
 * SAPItem rows that can be written to and read back from an XML file. Descriptor classes cover
 * function groups, functions, methods, parameters, fields, events and tree objects. A BAPIObject
 * holds lists of BAPIFunction methods, BAPIField key and field lists, and BAPIEvent entries, while
 * functions and parameters point back to their owning object, and on BAPIFunction and
 * BAPIParameter that link is left out of XML output. BAPIParameter derives a length, a referenced
 * object name and a column type from its raw metadata strings on every read, and
 * sortBAPIParameters orders parameters by direction code and then by sequence number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using SAP.Middleware.Connector;
using System.Xml.Serialization;

namespace Jalnora.EldeRen.Inspectors
{
    /// <summary>
    /// One metadata row of string values keyed by column name; isAttType looks only at its VERBTYPE
    /// entry.
    /// </summary>
    [Serializable]
    public class SAPItem : SerializableDictionary<string, string>
    {
        public static bool isAttType(SAPItem item)
        {
            // Returns true only when VERBTYPE is exactly "A". The comparison is ordinal and
            // case-sensitive, so "a" gives false, and a null entry fails the first test before
            // equality is checked.
            return item["VERBTYPE"] != null && item["VERBTYPE"] == "A";
        }
    }

    /// <summary>
    /// Table of SAPItem rows keyed by string, which the two methods below write to and read from an
    /// XML file.
    /// </summary>
    [Serializable]
    public class SAPData : SerializableDictionary<string, SAPItem>
    {
        public void SerializeToFile(string fileName)
        {
            // Append is false, so an existing file is truncated and each call replaces the whole
            // previous content.
            TextWriter writer = new StreamWriter(fileName, false);

            // The root type is SAPData, which is the same type DeSerializeFromFile builds its
            // serializer for, so files written here can be read back there.
            XmlSerializer serializer = new XmlSerializer(typeof(SAPData));
            serializer.Serialize(writer, this);
            writer.Close();
        }

        /// <summary>
        /// Reads a file produced by SerializeToFile and returns the SAPData stored in it.
        /// </summary>
        public static SAPData DeSerializeFromFile(string fileName)
        {
            TextReader reader = new StreamReader(fileName);

            XmlSerializer serializer = new XmlSerializer(typeof(SAPData));
            // DTDs in the input are skipped, and the null resolver means no external entity or
            // schema is fetched while parsing.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            XmlReader xmlReader = XmlReader.Create(reader, settings);
            // Deserialization reads through the XmlReader wrapped around the text reader, so the
            // settings above apply; the text reader is closed afterwards to release the file.
            Object wobj = serializer.Deserialize(xmlReader);
            reader.Close();

            // The 'as' cast yields null instead of throwing when the result is not SAPData, so
            // callers must allow for a null return.
            SAPData prirorioMeta = wobj as SAPData;

            return prirorioMeta;
        }
    }

    /// <summary>
    /// Holds the names and description of a function group, plus a Loaded flag that only callers
    /// set and read.
    /// </summary>
    public class RFCFunctionGroup
    {
        private string name;
        private string camelName;
        private string description;
        private bool loaded;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string CamelName
        {
            get { return camelName; }
            set { camelName = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public bool Loaded
        {
            get { return loaded; }
            set { loaded = value; }
        }
    }

    /// <summary>
    /// Plain holder for a function's name, camel-case name, description and short text.
    /// </summary>
    public class RFCFunction
    {
        private string name;
        private string camelName;
        private string description;
        private string shortText;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string CamelName
        {
            get { return camelName; }
            set { camelName = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public string ShortText
        {
            get { return shortText; }
            set { shortText = value; }
        }

    }

    [Serializable]
    public class BAPIFunList
    {
        /// <summary>
        /// This is a public field keyed by string, and the constructor gives a fresh instance an
        /// empty dictionary so adds work at once; it can still be replaced, including with null.
        /// </summary>
        public Dictionary<string, BAPIFunction> list;

        public BAPIFunList()
        {
            this.list = new Dictionary<string, BAPIFunction>();
        }
    }

    /// <summary>
    /// KnownType declares the event, exception and parameter types that a data-contract serializer
    /// may meet in this object's graph.
    /// </summary>
    [Serializable]
    [KnownType(typeof(BAPIEvent))]
    [KnownType(typeof(BAPIException))]
    [KnownType(typeof(BAPIParameter))]
    public class BAPIFunction
    {
        /// <summary>
        /// Object link to the owning BAPIObject, while Parent below holds a separate string; the
        /// two setters are independent, so callers keep them consistent.
        /// </summary>
        private BAPIObject parentClass;
        private string parent;
        private string name;
        private string camelName;
        private string description;
        private string shortText;
        private string abapName;
        private bool released;
        private string obsolete;
        private string created;

        /// <summary>
        /// The return value is kept apart from the Parameters list, so code that walks Parameters
        /// does not see it.
        /// </summary>
        private BAPIParameter returnType;
        private bool isSyncro;
        private bool isStatic;
        private bool isFactory;

        /// <summary>
        /// Parameters and Exceptions start as null, so whoever builds a function must assign lists
        /// before adding to them.
        /// </summary>
        private List<BAPIParameter> parameters;
        private List<BAPIException> exceptions;

        /// <summary>
        /// Kept out of XML because BAPIObject.Methods contains this function, and following the
        /// link would lead the serializer back into its owner.
        /// </summary>
        [XmlIgnore]
        public BAPIObject ParentClass
        {
            get { return parentClass; }
            set { parentClass = value; }
        }

        public string Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string CamelName
        {
            get { return camelName; }
            set { camelName = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string ShortText
        {
            get { return shortText; }
            set { shortText = value; }
        }
        public string AbapName
        {
            get { return abapName; }
            set { abapName = value; }
        }
        public bool Released
        {
            get { return released; }
            set { released = value; }
        }
        public string Obsolete
        {
            get { return obsolete; }
            set { obsolete = value; }
        }
        public string Created
        {
            get { return created; }
            set { created = value; }
        }
        public BAPIParameter ReturnType
        {
            get { return returnType; }
            set { returnType = value; }
        }

        public bool IsSyncro
        {
            get { return isSyncro; }
            set { isSyncro = value; }
        }

        public bool IsStatic
        {
            get { return isStatic; }
            set { isStatic = value; }
        }

        public bool IsFactory
        {
            get { return isFactory; }
            set { isFactory = value; }
        }

        //lista parametros
        public List<BAPIParameter> Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }
        public List<BAPIException> Exceptions
        {
            get { return exceptions; }
            set { exceptions = value; }
        }
    }

    /// <summary>
    /// Carries one named output of a call, with the value held in TableValue, StructValue or
    /// BasicValue; the first two use the connector's IRfcTable and IRfcStructure types.
    /// </summary>
    public class BAPIResult
    {
        private int uisequencenumber;
        //ex: RETURN_TYPE
        private string name;
        //lista de resultados
        private IRfcTable tableValue;
        private IRfcStructure structValue;
        private string basicValue;

        /// <summary>
        /// A new result has no table or structure and an empty rather than null basic value, so
        /// string reads of BasicValue start out non-null.
        /// </summary>
        public BAPIResult()
        {
            this.tableValue = null;
            this.structValue = null;
            this.basicValue = "";
        }

        public int UISequenceNumber
        {
            get { return uisequencenumber; }
            set { uisequencenumber = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public IRfcTable TableValue
        {
            get { return tableValue; }
            set { tableValue = value; }
        }
        public IRfcStructure StructValue
        {
            get { return structValue; }
            set { structValue = value; }
        }
        public string BasicValue
        {
            get { return basicValue; }
            set { basicValue = value; }
        }
    }

    /// <summary>
    /// Describes one parameter, or a field through BAPIField. Most members are raw metadata
    /// strings, and Length, ObjectType and Type are computed from them on every read.
    /// </summary>
    [Serializable]
    public class BAPIParameter
    {
        private string name;
        private string camelName;
        private string description;
        private string parameterName;
        private int uisequenceNumber;
        private int sequenceNumber;
        [XmlIgnore]
        private object objectValue;
        /// <summary>
        /// Keeps the raw metadata rows next to the parsed properties.
        /// </summary>
        private SAPData metadata;

        //referencia a estructura/tabla/dominio + campo
        private string referenceType;
        /// <summary>
        /// The reference kind in referenceType decides which of these names ObjectType returns: "D"
        /// uses the table or field, "O" uses the object.
        /// </summary>
        private string referenceObject;
        private string referenceField;
        private string referenceTable;
        private string referenceStruct;

        private string parameterType;
        private bool isMandatory;
        private bool isTable;

        //metatada information
        //IMPORT EXPORT
        private string parameterIO;
        //TYPE_CODE
        private string internalLength;
        private string outLength;
        private string outDDLength;
        private string internalType;
        private string internalDec;
        //FIELD_INFO
        //DOMAIN
        private bool isCollection;

        private bool signed;

        /// <summary>
        /// 0 if no decimals
        /// </summary>
        private int decimals;

        private string objectType;
        /// <summary>
        /// Written by the Type getter on each call, so it only holds the last computed value.
        /// </summary>
        private CaldaTro.Common.eDBType type;

        private BAPIObject parentClass;

        /// <summary>
        /// Link to the method that owns this parameter; unlike ParentClass, it carries no
        /// XmlIgnore.
        /// </summary>
        private BAPIFunction parentMethod;

        private string mapTable;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string CamelName
        {
            get { return camelName; }
            set { camelName = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public string ParameterName
        {
            get { return parameterName; }
            set { parameterName = value; }
        }
        public int UISequenceNumber
        {
            get { return uisequenceNumber; }
            set { uisequenceNumber = value; }
        }
        public int SequenceNumber
        {
            get { return sequenceNumber; }
            set { sequenceNumber = value; }
        }
        public object ObjectValue
        {
            get { return objectValue; }
            set { objectValue = value; }
        }
        public SAPData Metadata
        {
            get { return metadata; }
            set { metadata = value; }
        }

        public string ReferenceType
        {
            get { return referenceType; }
            set { referenceType = value; }
        }
        public string ReferenceObject
        {
            get { return referenceObject; }
            set { referenceObject = value; }
        }
        public string ReferenceField
        {
            get { return referenceField; }
            set { referenceField = value; }
        }
        public string ReferenceTable
        {
            get { return referenceTable; }
            set { referenceTable = value; }
        }
        public string ReferenceStruct
        {
            get { return referenceStruct; }
            set { referenceStruct = value; }
        }

        public string ParameterType
        {
            get { return parameterType; }
            set { parameterType = value; }
        }

        public bool IsMandatory
        {
            get { return isMandatory; }
            set { isMandatory = value; }
        }

        public bool IsTable
        {
            get { return isTable; }
            set { isTable = value; }
        }

        //metatada information
        //IMPORT EXPORT
        public string ParameterIO
        {
            get { return parameterIO; }
            set { parameterIO = value; }
        }
        //TYPE_CODE
        public string InternalLength
        {
            get { return internalLength; }
            set { internalLength = value; }
        }
        public string OutLength
        {
            get { return outLength; }
            set { outLength = value; }
        }
        public string OutDDLength
        {
            get { return outDDLength; }
            set { outDDLength = value; }
        }
        public string InternalType
        {
            get { return internalType; }
            set { internalType = value; }
        }
        public string InternalDec
        {
            get { return internalDec; }
            set { internalDec = value; }
        }
        //FIELD_INFO
        //DOMAIN
        public bool IsCollection
        {
            get { return isCollection; }
            set { isCollection = value; }
        }

        /// <summary>
        /// Computed from the metadata strings on each read, and has no setter.
        /// </summary>
        public int Length
        {
            get
            {
                // Packed ("P") values take their size from outDDLength, and every other type uses
                // internalLength. For example, internalType "C" with internalLength "10" gives 10.
                // Int16.Parse throws for null, non-numeric text, or values above 32767.
                if (this.internalType == "P")
                {
                    return Int16.Parse(this.outDDLength);
                }
                else
                {
                    return Int16.Parse(this.internalLength);
                }
            }
        }

        public bool Signed
        {
            get { return signed; }
            set { signed = value; }
        }

        public int Decimals
        {
            get { return decimals; }
            set { decimals = value; }
        }

        /// <summary>
        /// Derived from the reference fields on each read and left out of XML.
        /// </summary>
        [XmlIgnore]
        public string ObjectType
        {
            get
            {
                // For "D" references, an empty referenceField returns the table name, otherwise
                // the field name. For example, referenceTable "T1" with referenceField "" gives
                // "T1". A null referenceField is not equal to "", so it returns null.
                if (referenceType == "D")
                {
                    if (referenceField == "")
                    {
                        return referenceTable;
                    }
                    else
                    {
                        return referenceField;
                    }
                }
                else if (referenceType == "O")
                {
                    // For "O" references, the referenced object's name is returned.
                    return referenceObject;
                }
                else
                    return "";
            }
            set { objectType = value; }
        }

        /// <summary>
        /// A read-only mapping from reference kind and internal type code to a column type, left
        /// out of XML.
        /// </summary>
        [XmlIgnore]
        public CaldaTro.Common.eDBType Type
        {
            get
            {
                // A "D" reference with internal type "u" is UNTYPED; "D" references with other
                // internal types fall through to the switch below.
                if (referenceType == "D" && internalType == "u")
                {
                    type = CaldaTro.Common.eDBType.UNTYPED;
                }
                else if (referenceType == "O")
                {
                    // "O" references are OBJECT whatever their internal type.
                    type = CaldaTro.Common.eDBType.OBJECT;
                }
                else
                {
                    // F, P and N map to NUMERIC; S and T map to INTEGER; V maps to VARCHAR; C, X,
                    // null and any unlisted code map to CHARACTER. For example, referenceType "D"
                    // with internalType "P" ends here and gives NUMERIC.
                    switch (internalType)
                    {
                        case "C": type = CaldaTro.Common.eDBType.CHARACTER; break;
                        case "D": type = CaldaTro.Common.eDBType.DATE; break;
                        case "F":
                        case "P":
                        case "N":
                            type = CaldaTro.Common.eDBType.NUMERIC; break;
                        case "S":
                            type = CaldaTro.Common.eDBType.INTEGER; break;
                        case "T":
                            type = CaldaTro.Common.eDBType.INTEGER; break;
                        case "V": type = CaldaTro.Common.eDBType.VARCHAR; break;
                        case "X": type = CaldaTro.Common.eDBType.CHARACTER; break;
                        default: type = CaldaTro.Common.eDBType.CHARACTER; break;
                    }
                }
                // The result is stored in the type field before returning, so the field mirrors
                // the latest read.
                return type;
            }
        }

        /// <summary>
        /// Left out of XML because the owning object lists this entry among its fields, and
        /// following the link would lead back into the owner.
        /// </summary>
        [XmlIgnore]
        public BAPIObject ParentClass
        {
            get { return parentClass; }
            set { parentClass = value; }
        }

        public BAPIFunction ParentMethod
        {
            get { return parentMethod; }
            set { parentMethod = value; }
        }

        public string MapTable
        {
            get { return mapTable; }
            set { mapTable = value; }
        }

    }

    /// <summary>
    /// A parameter description with release, obsolete and created data added; BAPIObject uses it
    /// for its key and field lists.
    /// </summary>
    public class BAPIField : BAPIParameter
    {
        private bool released;
        private string obsolete;
        private string created;

        public bool Released
        {
            get { return released; }
            set { released = value; }
        }
        public string Obsolete
        {
            get { return obsolete; }
            set { obsolete = value; }
        }
        public string Created
        {
            get { return created; }
            set { created = value; }
        }

    }

    /// <summary>
    /// With IsReference, a data-contract serializer writes each instance once and refers to repeats
    /// by id, so shared events keep a single identity.
    /// </summary>
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class BAPIEvent
    {
        private string name;
        private string camelName;
        private string description;
        private string shortText;
        [XmlIgnore]
        private BAPIObject parentClass;
        private string obsolete;
        private string created;

        [XmlIgnore]
        private List<BAPIParameter> parameters;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string CamelName
        {
            get { return camelName; }
            set { camelName = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public string ShortText
        {
            get { return shortText; }
            set { shortText = value; }
        }

        /// <summary>
        /// Link back to the owning object, which lists this event in its EventList.
        /// </summary>
        public BAPIObject ParentClass
        {
            get { return parentClass; }
            set { parentClass = value; }
        }

        public string Obsolete
        {
            get { return obsolete; }
            set { obsolete = value; }
        }
        public string Created
        {
            get { return created; }
            set { created = value; }
        }

        /// <summary>
        /// Starts as null until a list is assigned.
        /// </summary>
        public List<BAPIParameter> Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }

    }

    //a tree node
    public class BAPIObject
    {
        private string assemblyname;
        private string gxmodule;
        private string name;
        //flag to determine if is class or object
        private bool hasBAPIs;
        //flag to tell if the node has children
        private bool expandable;
        //shortname to be displayed in the tree
        private string shortname;
        private string description;
        /// <summary>
        /// The method stored here is an ordinary BAPIFunction, so it may also be one of the entries
        /// in Methods.
        /// </summary>
        private BAPIFunction promptMethod;
        private List<BAPIFunction> methods;
        private List<BAPIField> keyfields;
        /// <summary>
        /// The key as a single string, stored alongside the KeyFields list; the setters do not keep
        /// the two in step.
        /// </summary>
        private string keyString;
        private List<BAPIField> fieldList;
        private List<BAPIEvent> eventList;
        private string instanceNumber;
        private string internalId;

        public string AssemblyName
        {
            get { return assemblyname; }
            set { assemblyname = value; }
        }
        public string GxModule
        {
            get { return gxmodule; }
            set { gxmodule = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public bool HasBAPIs
        {
            get { return hasBAPIs; }
            set { hasBAPIs = value; }
        }
        public bool Expandable
        {
            get { return expandable; }
            set { expandable = value; }
        }
        //shortname to be displayed in the tree
        public string Shortname
        {
            get { return shortname; }
            set { shortname = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public BAPIFunction PromptMethod
        {
            get { return promptMethod; }
            set { promptMethod = value; }
        }

        public List<BAPIFunction> Methods
        {
            get { return methods; }
            set { methods = value; }
        }

        public string KeyString
        {
            get { return keyString; }
            set { keyString = value; }
        }
        public List<BAPIField> KeyFields
        {
            get { return keyfields; }
            set { keyfields = value; }
        }

        public List<BAPIField> FieldList
        {
            get { return fieldList; }
            set { fieldList = value; }
        }

        public List<BAPIEvent> EventList
        {
            get { return eventList; }
            set { eventList = value; }
        }

        public string InstanceNumber
        {
            get { return instanceNumber; }
            set { instanceNumber = value; }
        }
        public string InternalId
        {
            get { return internalId; }
            set { internalId = value; }
        }
    }

    /// <summary>
    /// class used to sort the parameters. sorts the parameters
    /// by their kind first and then
    /// by the order defined in the sap metadata.
    /// </summary>
    public class sortBAPIParameters : IComparer<BAPIParameter>
    {
        /// <summary>
        /// This is an explicit interface implementation, so it is reached through
        /// IComparer&lt;BAPIParameter&gt;, for example list.Sort(new sortBAPIParameters()). A null
        /// element throws NullReferenceException when its ParameterIO is read.
        /// </summary>
        int IComparer<BAPIParameter>.Compare(BAPIParameter a, BAPIParameter b)
        {

            // Different codes sort in this order: "I" first, then codes other than I, E and A,
            // then "E", then "A". For example, an "E" with sequence 1 sorts after an "I" with
            // sequence 5.
            if (a.ParameterIO != b.ParameterIO)
            {
                // An "I" on the left goes first against any other code.
                if (a.ParameterIO == "I")
                {
                    return -1;
                }
                // Once the kinds differ, an "E" on the left goes after the other parameter,
                // except that it goes before an "A".
                if (a.ParameterIO == "E")
                {
                    return b.ParameterIO == "A" ? -1 : 1;
                }
                // Here a is neither "I" nor "E", so an "A" goes after anything; any other code
                // goes after an "I" and before the rest.
                if (a.ParameterIO == "A" || b.ParameterIO == "I")
                {
                    return 1;
                }
                return -1;
            }
            // For the same code, parameters sort by ascending SequenceNumber. Equal numbers return
            // 0, and List.Sort does not keep such pairs in their input order.
            if (a.SequenceNumber > b.SequenceNumber)
            {
                return 1;
            }
            if (a.SequenceNumber < b.SequenceNumber)
            {
                return -1;
            }
            return 0;
        }
    }
}
