using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Mapping;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common
{
	// Esta clase define el mapeo entre los tipos de las partes de los objetos y
	// las clases que implementan cada parte.
	public static class PartType
	{
		public static Guid Conditions { get; private set; }
		public static Guid DataSelectorStructure { get; private set; }
		public static Guid DataViewIndexStructure { get; private set; }
		public static Guid DataViewIndexes { get; private set; }
		public static Guid DataViewStructure { get; private set; }
		public static Guid Documentation { get; private set; }
		public static Guid LocalizableImagePart { get; private set; }
		public static Guid Events { get; private set; }
		public static Guid Help { get; private set; }
		public static Guid DataProviderSource { get; private set; }
		public static Guid Procedure { get; private set; }
		public static Guid TableStructure { get; private set; }
		public static Guid Rules { get; private set; }
		public static Guid SDTStructure { get; private set; }
		public static Guid Structure { get; private set; }
		public static Guid Variables { get; private set; }
		public static Guid WinForm { get; private set; }
		public static Guid WebForm { get; private set; }
		public static Guid Xml { get; private set; }
		public static Guid ThemeStyles { get; private set; }
		public static Guid ThemeFonts { get; private set; }
		public static Guid ThemeDependantImagesVirtualPart { get; private set; }
		public static Guid ThemeColors { get; private set; }
		public static Guid GroupStructure { get; private set; }
		public static Guid IndexStructure { get; private set; }
		public static Guid LNGStructure { get; private set; }
		public static Guid TableIndexes { get; private set; }
		public static Guid Layout { get; private set; }
		public static Guid EXOStructure { get; private set; }
		public static Guid MenubarStructure { get; private set; }
		public static Guid MenuStructure { get; private set; }
		public static Guid SynchronizerVirtualSource { get; private set; }

		/// <summary>
		/// The part identifiers are the types' GUIDs, so each type's GUID also serves as its
		/// identifier.
		/// </summary>
		static PartType()
		{
			Conditions = typeof(ConditionsPart).GUID;
			DataSelectorStructure = typeof(DataSelectorStructurePart).GUID;
			DataViewIndexStructure = typeof(DataViewIndexStructurePart).GUID;
			DataViewIndexes = typeof(DataViewIndexesPart).GUID;
			DataViewStructure = typeof(DataViewStructurePart).GUID;
			Documentation = typeof(DocumentationPart).GUID;
			LocalizableImagePart = typeof(LocalizableImagePart).GUID;
			Events = typeof(EventsPart).GUID;
			Help = typeof(HelpPart).GUID;
			DataProviderSource = typeof(DataProviderSourcePart).GUID;
			Procedure = typeof(ProcedurePart).GUID;
			TableStructure = typeof(TableStructurePart).GUID;
			Rules = typeof(RulesPart).GUID;
			SDTStructure = typeof(SDTStructurePart).GUID;
			Structure = typeof(StructurePart).GUID;
			Variables = typeof(VariablesPart).GUID;
			WinForm = typeof(WinFormPart).GUID;
			WebForm = typeof(WebFormPart).GUID;
			Xml = typeof(XmlPart).GUID;
			ThemeStyles = typeof(ThemeStylesPart).GUID;
			ThemeFonts = typeof(ThemeFontsPart).GUID;
			ThemeDependantImagesVirtualPart = typeof(ThemeDependantImagesVirtualPart).GUID;
			ThemeColors = typeof(ThemeColorsPart).GUID;
			GroupStructure = typeof(GroupStructurePart).GUID;
			IndexStructure = typeof(IndexStructurePart).GUID;
			LNGStructure = typeof(LNGStructurePart).GUID;
			TableIndexes = typeof(TableIndexesPart).GUID;
			Layout = typeof(LayoutPart).GUID;
			EXOStructure = typeof(EXOStructurePart).GUID;
			MenubarStructure = typeof(MenubarPart).GUID;
			MenuStructure = typeof(MenuPart).GUID;
			SynchronizerVirtualSource = typeof(SynchronizerSourceVirtualPart).GUID;

			// Must run in the static constructor, because SDPanel is set only here.
			InitializeStaticMembers();
		}

		#region "TypeMap"
		private static Dictionary<Guid, Type> m_TypeMap;
		/// <summary>
		/// The map is filled on first use. The check-then-fill step has no lock. Returns null for
		/// an unknown GUID.
		/// </summary>
		public static Type GetType(Guid objClass)
		{
			if (m_TypeMap == null)
				InitializeTypeMap();

			Type type;
			if (m_TypeMap.TryGetValue(objClass, out type))
				return type;
			return null;
		}
		/// <summary>
		/// Dictionary.Add throws if two part types share a GUID.
		/// </summary>
		private static void InitializeTypeMap()
		{
			m_TypeMap = new Dictionary<Guid, Type>();

			m_TypeMap.Add(Conditions, typeof(ConditionsPart));
			m_TypeMap.Add(DataSelectorStructure, typeof(DataSelectorStructurePart));
			m_TypeMap.Add(DataViewIndexStructure, typeof(DataViewIndexStructurePart));
			m_TypeMap.Add(DataViewIndexes, typeof(DataViewIndexesPart));
			m_TypeMap.Add(DataViewStructure, typeof(DataViewStructurePart));
			m_TypeMap.Add(Documentation, typeof(DocumentationPart));
			m_TypeMap.Add(LocalizableImagePart, typeof(LocalizableImagePart));
			m_TypeMap.Add(Events, typeof(EventsPart));
			m_TypeMap.Add(Help, typeof(HelpPart));
			m_TypeMap.Add(DataProviderSource, typeof(DataProviderSourcePart));
			m_TypeMap.Add(Procedure, typeof(ProcedurePart));
			m_TypeMap.Add(TableStructure, typeof(TableStructurePart));
			m_TypeMap.Add(Rules, typeof(RulesPart));
			m_TypeMap.Add(SDTStructure, typeof(SDTStructurePart));
			m_TypeMap.Add(Structure, typeof(StructurePart));
			m_TypeMap.Add(Variables, typeof(VariablesPart));
			m_TypeMap.Add(WinForm, typeof(WinFormPart));
			m_TypeMap.Add(WebForm, typeof(WebFormPart));
			m_TypeMap.Add(Xml, typeof(XmlPart));
			m_TypeMap.Add(ThemeStyles, typeof(ThemeStylesPart));
			m_TypeMap.Add(ThemeFonts, typeof(ThemeFontsPart));
			m_TypeMap.Add(ThemeDependantImagesVirtualPart, typeof(ThemeDependantImagesVirtualPart));
			m_TypeMap.Add(ThemeColors, typeof(ThemeColorsPart));
			m_TypeMap.Add(GroupStructure, typeof(GroupStructurePart));
			m_TypeMap.Add(IndexStructure, typeof(IndexStructurePart));
			m_TypeMap.Add(LNGStructure, typeof(LNGStructurePart));
			m_TypeMap.Add(TableIndexes, typeof(TableIndexesPart));
			m_TypeMap.Add(Layout, typeof(LayoutPart));
			m_TypeMap.Add(EXOStructure, typeof(EXOStructurePart));
			m_TypeMap.Add(MenubarStructure, typeof(MenubarPart));
			m_TypeMap.Add(MenuStructure, typeof(MenuPart));
			m_TypeMap.Add(SynchronizerVirtualSource, typeof(SynchronizerSourceVirtualPart));
		}

		#endregion

		#region Guid<->Old type id mapping

		/// <summary>
		/// Gets a value that indicates whether a GUID object class has mapping
		/// to an old object class (int).
		/// </summary>
		/// <param name="shortObjClass">The old object class.</param>
		/// <param name="guid">The new object class GUID.</param>
		/// <returns>
		/// True if the old object class has mapping to a GUID, otherwise false.
		/// </returns>
		public static bool TryFromShortObjClass(int shortObjClass, out Guid guid)
		{
			// MapClasses is created empty and no entries are added here, so until something fills
			// it the Try methods return false and the non-Try methods throw.
			return MapClasses.GetKey1FromKey2(shortObjClass, out guid);
		}

		/// <summary>
		/// Gets a GUID object class mapping to an old object class (int).
		/// </summary>
		/// <param name="shortObjClass">The old object class.</param>
		/// <returns>
		/// The GUID that maps the specified object class.
		/// </returns>
		public static Guid FromShortObjClass(int shortObjClass)
		{
			Guid guid;
			if (TryFromShortObjClass(shortObjClass, out guid))
				return guid;
			else
				throw new Jalnora.Common.Diagnostics.GxException(string.Format("Old object class {0} does not map to a GUID", shortObjClass));
		}

		/// <summary>
		/// Gets a value that indicates whether a GUID object class has mapping
		/// to an old object class (int).
		/// </summary>
		/// <param name="guid">The new objcet class GUID.</param>
		/// <param name="shortClass">The old object class.</param>
		/// <returns>
		/// True if the GUID object class has mapping to an old object class,
		/// otherwise false.
		/// </returns>
		public static bool TryToShortObjClass(Guid guid, out int shortClass)
		{
			return MapClasses.GetKey2FromKey1(guid, out shortClass);
		}

		/// <summary>
		/// Gets an old object class mapping to a GUID object class.
		/// </summary>
		/// <param name="guid">The GUID of the object class to get the type for.</param>
		/// <returns>
		/// The old object class that maps the specified object class.
		/// </returns>
		public static int ToShortObjClass(Guid guid)
		{
			int old;
			if (TryToShortObjClass(guid, out old))
				return old;
			else
				throw new Jalnora.Common.Diagnostics.GxException(string.Format("Type GUID {0} does not map to an old object class.", guid));
		}

		private static TwoWayMapping<Guid, int> m_Map;
		private static TwoWayMapping<Guid, int> MapClasses
		{
			get
			{
				// Lazy creation without a lock, so concurrent first calls may each create their
				// own map.
				if (m_Map == null)
					m_Map = new TwoWayMapping<Guid, int>();
				return m_Map;
			}
		}
		#endregion

		private static void InitializeStaticMembers()
		{
			SDPanel = new Guid("b4378a97-f9b2-4e05-b2f8-c610de258402");
		}

		public static Guid SDPanel { get; private set; }
	}
}
