/*
 * Describes a structured data type (its names, namespaces, number, collection and
 * business-component flags, an optional inner data type and a list of items), and keeps two static
 * registries shared by every instance. Callers fill the registries through AllByKey and
 * AllByFullName, and Clear empties them. ParseVariableStructuredDatatType reads a variable's type
 * fact and looks the type up in the full-name registry, counting how many collection wrappers
 * surround it.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Debugx.SpcParser;

namespace CaldaTro.Debugx.ObjectModel
{
	public class GXStructuredDataType
	{
		#region Private Members

		private string m_key;
		private string m_name;
		private int m_number;
		private string m_realName;
		private string m_type;
		private bool m_collection;
		private bool m_bussinesComponent;
		private GXStructuredDataType m_dataType;
		private string m_exposedName;
		private string m_exposedNamespace;
		private string m_namespace;
		private string m_fullName;

		private List<GXStructuredDataTypeItem> m_items = new List<GXStructuredDataTypeItem>();
		
		/// <summary>
		/// Both registries are static, so the whole process shares them. Lookups in this class go
		/// through m_allByFullName only.
		/// </summary>
		private static Dictionary<string, GXStructuredDataType> m_allByKey = new Dictionary<string, GXStructuredDataType>();
		private static Dictionary<string, GXStructuredDataType> m_allByFullName = new Dictionary<string, GXStructuredDataType>();

		#endregion

		#region Constructors

		public GXStructuredDataType(string key)
		{
			m_key = key;
		}

		#endregion

		#region Public Properties
		public string Key
		{
			get { return m_key; }
		}

		public virtual string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public string FullName
		{
			get { return m_fullName; }
			set { m_fullName = value; }
		}

		public int Number
		{
			get { return m_number; }
			set { m_number = value; }
		}

		public static Dictionary<string, GXStructuredDataType> AllByKey
		{
			get { return GXStructuredDataType.m_allByKey; }
			set { GXStructuredDataType.m_allByKey = value; }
		}

        public static Dictionary<string, GXStructuredDataType> AllByFullName
		{
            get { return GXStructuredDataType.m_allByFullName; }
            set { GXStructuredDataType.m_allByFullName = value; }
		}

		#endregion // Public Properties

        #region Public Methods

        /// <summary>
        /// Empties the existing dictionaries in place rather than replacing them, so references
        /// already taken from AllByKey or AllByFullName see the now-empty contents.
        /// </summary>
        public static void Clear()
        {
            m_allByKey.Clear();
            m_allByFullName.Clear();
        }

        /// <summary>
        /// The key is the list argument's string form, so two lists produce the same key exactly
        /// when FactListArgument.ToString renders them identically.
        /// </summary>
        internal static string KeyFromFactListArgument(FactListArgument keyList)
        {
            return keyList.ToString();
        }
		
        /// <summary>
        /// Casts sdtInfo to Fact, which throws InvalidCastException for any other argument kind. It
        /// returns null with collection 0 when the fact is not named "o", when unwrapping ends on a
        /// non-simple argument, or when the name is not registered. Example:
        /// o(objectcollection(objectcollection(T))) unwraps twice, giving collection 2, and drops
        /// to 1 if T is itself flagged Collection.
        /// </summary>
        internal static GXStructuredDataType ParseVariableStructuredDatatType(FactArgument sdtInfo, out int collection)
		{
            Fact sdtFact = (Fact)sdtInfo;
            if (sdtFact.Name == "o")
            {
                collection = 0;
                FactSimpleArgument sdtName = sdtFact.Arguments[0] as FactSimpleArgument;
                // Each "objectcollection" level adds one to the count. Unwrapping stops at the
                // first simple argument, or at a fact with any other name, and that second case
                // leaves sdtName null.
                while (sdtName == null)
                {
                    Fact f = sdtFact.Arguments[0] as Fact;
                    if (f == null || f.Name != "objectcollection")
                        break;
                    collection++;
                    sdtFact = f;
                    sdtName = sdtFact.Arguments[0] as FactSimpleArgument;
                }
                if (sdtName != null && m_allByFullName.ContainsKey(sdtName.Value))
                {
                    GXStructuredDataType sdt = m_allByFullName[sdtName.Value];
                    // A type already flagged Collection accounts for one wrapper itself, so only
                    // the extra wrappers are reported. With no wrappers and a Collection type, the
                    // result is -1.
                    if (sdt.Collection)
                        collection--;
                    return sdt;
                }
            }
            collection = 0;
            return null;
		}

		public string RealName
		{
			get { return m_realName; }
			set { m_realName = value; }
		}

		public string Type
		{
			get { return m_type; }
			set { m_type = value; }
		}

		public bool Collection
		{
			get { return m_collection; }
			set { m_collection = value; }
		}

		public bool BussinesComponent
		{
			get { return m_bussinesComponent; }
			set { m_bussinesComponent = value; }
		}

		public GXStructuredDataType DataType
		{
			get { return m_dataType; }
			set { m_dataType = value; }
		}

		public string ExposedName
		{
			get { return m_exposedName; }
			set { m_exposedName = value; }
		}

		public string ExposedNamespace
		{
			get { return m_exposedNamespace; }
			set { m_exposedNamespace = value; }
		}

		public string Namespace
		{
			get { return m_namespace; }
			set { m_namespace = value; }
		}

		/// <summary>
		/// The setter replaces the whole list, and the getter returns the live list that callers
		/// can change.
		/// </summary>
		public List<GXStructuredDataTypeItem> Items
		{
			get { return m_items; }
			set { m_items = value; }
		}

		#endregion // Public Methods
	}
}
