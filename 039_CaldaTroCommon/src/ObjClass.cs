/*
 * Gives each kind of CaldaTro object a Guid and exposes these Guids as static properties. Most
 * Guids are read from the GUID of the matching class in CaldaTro.Common.Objects, and a few are
 * fixed by literals. The static constructor fills every property before any member can be used.
 * Two lookup tables are then built from these properties on first use: one from Guid to the .NET
 * Type of the object class, and a two-way table between Guid and an integer short class code.
 * Helpers classify a Guid as a program, a web type or a callable type. A lock-guarded list records
 * multi-object classes added through an internal method.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Mapping;
using Jalnora.Common.Helpers.Types;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common
{
    public static class ObjClass
    {
        /// <summary>
        /// Built lazily by InitializeTypeMap on the first GetType call and null until then.
        /// </summary>
        private static Dictionary<Guid, Type> m_TypeMap;
        /// <summary>
        /// Two-way table between object-class Guids and integer short codes, created on the first
        /// access to MapClasses and reused afterwards.
        /// </summary>
        private static TwoWayMapping<Guid, int> m_Map;

        /// <summary>
        /// Runs once before any static member of ObjClass is used, so every Guid property is set
        /// before GetType, MapClasses or LoadCustomMaps read them.
        /// </summary>
        static ObjClass()
        {
            // The readonly multi-object list has no initializer at its declaration, so it must be
            // created here.
            m_MultiObjectTypes = new List<Guid>();

            Attribute = typeof(CaldaTro.Common.Objects.Attribute).GUID;
            DataProvider = typeof(CaldaTro.Common.Objects.DataProvider).GUID;
            DataSelector = typeof(CaldaTro.Common.Objects.DataSelector).GUID;
            DataView = typeof(CaldaTro.Common.Objects.DataView).GUID;
            DataViewIndex = typeof(CaldaTro.Common.Objects.DataViewIndex).GUID;
            Domain = typeof(CaldaTro.Common.Objects.Domain).GUID;
            ExternalObject = typeof(CaldaTro.Common.Objects.ExternalObject).GUID;
            // Folder has no class in CaldaTro.Common.Objects to read a GUID from, so a literal
            // fixes it. It is also absent from the type map, so GetType(Folder) returns null even
            // though Folder has a short code.
            Folder = new Guid("{00000000-0000-0000-0000-000000000008}");
            Group = typeof(CaldaTro.Common.Objects.Group).GUID;
            Index = typeof(CaldaTro.Common.Objects.Index).GUID;
            Language = typeof(CaldaTro.Common.Objects.Language).GUID;
            Procedure = typeof(CaldaTro.Common.Objects.Procedure).GUID;
            Report = typeof(CaldaTro.Common.Objects.Report).GUID;
            SDT = typeof(CaldaTro.Common.Objects.SDT).GUID;
            Table = typeof(CaldaTro.Common.Objects.Table).GUID;
            Theme = typeof(CaldaTro.Common.Objects.Theme).GUID;
            Transaction = typeof(CaldaTro.Common.Objects.Transaction).GUID;
            Menu = typeof(CaldaTro.Common.Objects.Menu).GUID;
            Menubar = typeof(CaldaTro.Common.Objects.Menubar).GUID;
            OfflineDatabase = typeof(CaldaTro.Common.Objects.OfflineDatabase).GUID;
            TransactionStyle = typeof(CaldaTro.Common.Objects.TransactionStyle).GUID;
            WebPanel = typeof(CaldaTro.Common.Objects.WebPanel).GUID;
            WorkPanel = typeof(CaldaTro.Common.Objects.WorkPanel).GUID;
            Image = typeof(CaldaTro.Common.Objects.Image).GUID;
            GeneratorCategory = typeof(CaldaTro.Common.Objects.GeneratorCategory).GUID;
            DataStoreCategory = typeof(CaldaTro.Common.Objects.DataStoreCategory).GUID;

            // Sets the second group of Guids, which LoadCustomMaps reads when MapClasses is first
            // built.
            InitializeStaticMembers();
        }


        public static Guid Attribute { get; private set; }
        public static Guid DataProvider { get; private set; }
        public static Guid DataSelector { get; private set; }
        public static Guid DataView { get; private set; }
        public static Guid DataViewIndex { get; private set; }
        public static Guid Domain { get; private set; }
        public static Guid ExternalObject { get; private set; }
        public static Guid Folder { get; private set; }
        public static Guid Group { get; private set; }
        public static Guid Index { get; private set; }
        public static Guid Language { get; private set; }
        public static Guid Procedure { get; private set; }
        public static Guid Report { get; private set; }
        public static Guid SDT { get; private set; }
        public static Guid Table { get; private set; }
        public static Guid Theme { get; private set; }
        public static Guid Transaction { get; private set; }
        public static Guid Menu { get; private set; }
        public static Guid Menubar { get; private set; }
        public static Guid OfflineDatabase { get; private set; }
        public static Guid TransactionStyle { get; private set; }
        public static Guid WebPanel { get; private set; }
        public static Guid WorkPanel { get; private set; }
        public static Guid Image { get; private set; }
        public static Guid GeneratorCategory { get; private set; }
        public static Guid DataStoreCategory { get; private set; }


        /// <summary>
        /// Returns the object class Type registered for a Guid. Any Guid not added in
        /// InitializeTypeMap, such as Folder, WorkWithDevices or Dashboard, gives null.
        /// </summary>
        public static Type GetType(Guid objClass)
        {
            if (m_TypeMap == null)
            {
                InitializeTypeMap();
            }

            Type type;

            // A missing Guid is not an error here, so callers receive null and must check for it.
            if (m_TypeMap.TryGetValue(objClass, out type))
            {
                return type;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Adds one entry per object class that has a type. Dictionary.Add throws on a duplicate
        /// key, so two properties resolving to the same Guid would stop the map from being built.
        /// </summary>
        private static void InitializeTypeMap()
        {
            m_TypeMap = new Dictionary<Guid, Type>();
            m_TypeMap.Add(ObjClass.Attribute, typeof(CaldaTro.Common.Objects.Attribute));
            m_TypeMap.Add(ObjClass.DataProvider, typeof(CaldaTro.Common.Objects.DataProvider));
            m_TypeMap.Add(ObjClass.DataSelector, typeof(CaldaTro.Common.Objects.DataSelector));
            m_TypeMap.Add(ObjClass.DataView, typeof(CaldaTro.Common.Objects.DataView));
            m_TypeMap.Add(ObjClass.DataViewIndex, typeof(CaldaTro.Common.Objects.DataViewIndex));
            m_TypeMap.Add(ObjClass.Domain, typeof(CaldaTro.Common.Objects.Domain));
            m_TypeMap.Add(ObjClass.ExternalObject, typeof(CaldaTro.Common.Objects.ExternalObject));
            m_TypeMap.Add(ObjClass.Group, typeof(CaldaTro.Common.Objects.Group));
            m_TypeMap.Add(ObjClass.Index, typeof(CaldaTro.Common.Objects.Index));
            m_TypeMap.Add(ObjClass.Language, typeof(CaldaTro.Common.Objects.Language));
            m_TypeMap.Add(ObjClass.Procedure, typeof(CaldaTro.Common.Objects.Procedure));
            m_TypeMap.Add(ObjClass.Report, typeof(CaldaTro.Common.Objects.Report));
            m_TypeMap.Add(ObjClass.SDT, typeof(CaldaTro.Common.Objects.SDT));
            m_TypeMap.Add(ObjClass.Table, typeof(CaldaTro.Common.Objects.Table));
            m_TypeMap.Add(ObjClass.Theme, typeof(CaldaTro.Common.Objects.Theme));
            m_TypeMap.Add(ObjClass.Transaction, typeof(CaldaTro.Common.Objects.Transaction));
            m_TypeMap.Add(ObjClass.Menu, typeof(CaldaTro.Common.Objects.Menu));
            m_TypeMap.Add(ObjClass.Menubar, typeof(CaldaTro.Common.Objects.Menubar));
            m_TypeMap.Add(ObjClass.OfflineDatabase, typeof(CaldaTro.Common.Objects.OfflineDatabase));
            m_TypeMap.Add(ObjClass.TransactionStyle, typeof(CaldaTro.Common.Objects.TransactionStyle));
            m_TypeMap.Add(ObjClass.WebPanel, typeof(CaldaTro.Common.Objects.WebPanel));
            m_TypeMap.Add(ObjClass.WorkPanel, typeof(CaldaTro.Common.Objects.WorkPanel));
            m_TypeMap.Add(ObjClass.Image, typeof(CaldaTro.Common.Objects.Image));
            m_TypeMap.Add(ObjClass.GeneratorCategory, typeof(CaldaTro.Common.Objects.GeneratorCategory));
            m_TypeMap.Add(ObjClass.DataStoreCategory, typeof(CaldaTro.Common.Objects.DataStoreCategory));
        }

        /// <summary>
        /// Tries to get GUID corresponding to the provided class code.
        /// </summary>
        /// <param name="shortObjClass">short object type</param>
        /// <param name="guid">guid (if found)</param>
        /// <returns>true if guid found</returns>
        public static bool TryFromShortObjClass(int shortObjClass, out Guid guid)
        {
            return MapClasses.GetKey1FromKey2(shortObjClass, out guid);
        }

        /// <summary>
        /// Throwing variant of TryFromShortObjClass: for example 1 yields Procedure, while a code
        /// that is not in MapClasses, such as 9, raises GxException with the code in its message.
        /// </summary>
        public static Guid FromShortObjClass(int shortObjClass)
        {
            Guid guid;
            if (TryFromShortObjClass(shortObjClass, out guid))
                return guid;

            throw new GxException(string.Format("Old object class {0} does not map to a GUID", shortObjClass));
        }

        /// <summary>
        /// Reverse lookup through the same table that TryFromShortObjClass uses. GeneratorCategory
        /// and DataStoreCategory are never added to it, so they yield false.
        /// </summary>
        public static bool TryToShortObjClass(Guid guid, out int shortClass)
        {
            return MapClasses.GetKey2FromKey1(guid, out shortClass);
        }

        /// <summary>
        /// Throwing variant of TryToShortObjClass: Transaction gives 0, and a Guid without a short
        /// code raises GxException naming that Guid.
        /// </summary>
        public static int ToShortObjClass(Guid guid)
        {
            int shortClass;
            if (TryToShortObjClass(guid, out shortClass))
                return shortClass;

            throw new GxException(String.Format("Type GUID {0} does not map to an old object class.", guid));
        }

        /// <summary>
        /// Builds the table on first access, with the fixed codes for the main object classes first
        /// and the extra codes from LoadCustomMaps after them. Later calls return the same
        /// instance.
        /// </summary>
        private static TwoWayMapping<Guid, int> MapClasses
        {
            get
            {
                if (m_Map == null)
                {
                    m_Map = new TwoWayMapping<Guid, int>();
                    m_Map.Add(Attribute, 5);
                    m_Map.Add(DataProvider, 33);
                    m_Map.Add(DataSelector, 32);
                    m_Map.Add(DataView, 6);
                    m_Map.Add(DataViewIndex, 101);
                    m_Map.Add(Domain, 11);
                    m_Map.Add(ExternalObject, 14);
                    m_Map.Add(Folder, 8);
                    m_Map.Add(Group, 10);
                    m_Map.Add(Index, 100);
                    m_Map.Add(Language, 28);
                    m_Map.Add(Procedure, 1);
                    m_Map.Add(Report, 2);
                    m_Map.Add(SDT, 26);
                    m_Map.Add(Table, 7);
                    m_Map.Add(Theme, 25);
                    m_Map.Add(Transaction, 0);
                    m_Map.Add(Menu, 3);
                    m_Map.Add(Menubar, 17);
                    m_Map.Add(OfflineDatabase, 38);
                    m_Map.Add(TransactionStyle, 18);
                    m_Map.Add(WebPanel, 13);
                    m_Map.Add(WorkPanel, 4);
                    m_Map.Add(Image, 98);

                    // Runs only inside the null check and after the fixed entries, so the custom
                    // codes are added once, to the new table.
                    LoadCustomMaps();
                }

                return m_Map;
            }
        }

        /// <summary>
        /// Called from the static constructor after the first group is set. It fills the Guids for
        /// a class from CaldaTro.Common.Entities, for three classes given by literals, and for the
        /// theme object types.
        /// </summary>
        private static void InitializeStaticMembers()
        {
            TranslationMessage = typeof(CaldaTro.Common.Entities.TranslationMessage).GUID;
            WorkWithDevices = new Guid("15CF49B5-FC38-4899-91B5-395D02D79889");
            Dashboard = new Guid("9BDCC055-174E-4af6-96CB-A2CEEF6C5F09");
            SDPanel = new Guid("d82625fd-5892-40b0-99c9-5c8559c197fc");
            ThemeClass = typeof(CaldaTro.Common.Objects.ThemeClass).GUID;
            ThemeTransformation = typeof(CaldaTro.Common.Objects.ThemeTransformation).GUID;
            ThemeColor = typeof(CaldaTro.Common.Objects.ThemeColor).GUID;
        }

        public static Guid TranslationMessage { get; private set; }
        public static Guid WorkWithDevices { get; private set; }
        public static Guid Dashboard { get; private set; }
        public static Guid SDPanel { get; private set; }
        public static Guid ThemeClass { get; private set; }
        public static Guid ThemeTransformation { get; private set; }
        public static Guid ThemeColor { get; private set; }

        /// <summary>
        /// Builds a new list on every read, so a caller may change the result without affecting
        /// ObjClass or other callers.
        /// </summary>
        public static IList<Guid> Programs
        {
            get
            {
                return new List<Guid>()
                {
                    Procedure,
                    Report,
                    Transaction,
                    WebPanel,
                    WorkPanel
                };
            }
        }

        /// <summary>
        /// Same as IsCallableType with calltype 0, the value that accepts every class the
        /// two-argument overload can accept.
        /// </summary>
        public static bool IsCallableType(Guid type)
        {
            return IsCallableType(type, 0);
        }

        public static bool IsWebType(Guid type)
        {
            return type == Transaction || type == WebPanel;
        }

        /// <summary>
        /// Classes in the first test are callable for any calltype. WebPanel is callable only for
        /// calltype 0 or 2, and WorkPanel and Menubar only for 0 or 1, so WebPanel with 1 and
        /// WorkPanel with 2 both give false. Any other class, for instance Folder or Theme, is
        /// never callable.
        /// </summary>
        public static bool IsCallableType(Guid type, int calltype)
        {
            if (type == Transaction || type == Procedure || type == Report || type == SDT || type == ExternalObject || type == DataProvider || type == DataSelector)
                return true;
            if (type == WebPanel)
                return calltype == 0 || calltype == 2;
            if (type == WorkPanel || type == Menubar)
                return calltype == 0 || calltype == 1;
            return false;
        }

        /// <summary>
        /// Adds short codes for classes outside the fixed set. It reads TranslationMessage,
        /// WorkWithDevices, Dashboard and SDPanel, so it relies on InitializeStaticMembers having
        /// run, which the static constructor ensures. Two entries take their Guids from
        /// Jalnora.Architecture members, and one entry uses a literal Guid with no matching
        /// ObjClass property.
        /// </summary>
        private static void LoadCustomMaps()
        {
            m_Map.Add(TranslationMessage, 992);
            m_Map.Add(typeof(Jalnora.Architecture.Common.Objects.KBCategory).GUID, 29);
            m_Map.Add(new Guid("1649CD87-DD88-4de1-8C7F-B32BBDAD3FE6"), 1001);
            m_Map.Add(WorkWithDevices, 35);
            m_Map.Add(Dashboard, 36);
            m_Map.Add(SDPanel, 37);
            m_Map.Add(Jalnora.Architecture.Common.KBObjectClasses.Module, 120);
        }

        /// <summary>
        /// Multi-object class Guids added at run time. Every read and write holds a lock on the
        /// list itself.
        /// </summary>
        private static readonly List<Guid> m_MultiObjectTypes;

        /// <summary>
        /// Appends without checking for duplicates, so adding the same Guid twice lists it twice.
        /// </summary>
        internal static void AddMultiObjectClass(Guid type)
        {
            lock (m_MultiObjectTypes)
                m_MultiObjectTypes.Add(type);
        }

        /// <summary>
        /// Returns a snapshot copied under the lock, so callers can enumerate it while other
        /// threads keep calling AddMultiObjectClass.
        /// </summary>
        public static IList<Guid> MultiObjectList
        {
            get
            {
                IList<Guid> result;
                lock (m_MultiObjectTypes)
                    result = new List<Guid>(m_MultiObjectTypes);
                return result;
            }
        }
    }
}
