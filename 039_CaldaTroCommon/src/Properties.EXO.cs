/*
 * Holds the property key strings for an external object definition, plus the allowed stored values
 * for four of those keys. Each set of allowed values is given twice: as raw constants in a _Values
 * class, and as a typed _Enum whose members carry the same raw value in an EnumerationValue
 * attribute. A property is read by its key string, and the result can be compared with a _Values
 * constant or mapped to the enum through the attribute. Every member is const, so each string is
 * copied into a calling assembly when that assembly compiles. Changing a value here therefore
 * takes effect there only after it is rebuilt.
 */
using System;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public class EXO
		{
			public const string ExoAndroidPackageName = "AndroidPackageName";
			public const string AssemblyName = "AssemblyName";
			public const string ExoBBPackageName = "BlackBerryPackageName";
			public const string Description = "Description";
			public const string ExoConstructorParametersCSHARP = "ExoConstructorParametersCSHARP";
			public const string ExoConstructorParametersJAVA = "ExoConstructorParametersJAVA";
			public const string ExoConstructorParametersRuby = "ExoConstructorParametersRuby";
			public const string ImporterVersion = "ExoImporterVersion";
			public const string IsSap = "ExoIsSap";
			/// <summary>
			/// The constant name and its string differ here, as they do for several keys in this
			/// class; callers receive the string, not the member name.
			/// </summary>
			public const string XmlName = "ExoName";
			public const string ExternalNameAndroid = "ExoNameANDROID";
			public const string ExternalNameBlackBerry = "ExoNameBLACKBERRY";
			public const string ExternalNameCSHARP = "ExoNameCSHARP";
			public const string ExternalNameIOS = "ExoNameIOS";
			public const string ExternalNameJAVA = "ExoNameJAVA";
			public const string ExternalNameRuby = "ExoNameRuby";
			public const string EjbHomeObject = "ExoSessionBeanHomeInterface";
			public const string InitialContextFactory = "ExoSessionBeanJndiINITIAL_CONTEXT_FACTORY";
			public const string EjbJndiName = "ExoSessionBeanJndiName";
			public const string SpecifyJndiContextProperties = "ExoSessionBeanJndiProperties";
			public const string ProviderUrl = "ExoSessionBeanJndiPROVIDER_URL";
			public const string SecurityCredentials = "ExoSessionBeanJndiSECURITY_CREDENTIALS";
			public const string SecurityPrincipal = "ExoSessionBeanJndiSECURITY_PRINCIPAL";
			public const string EjbObject = "ExoSessionBeanRemoteInterface";
			public const string EjbVersion = "ExoSessionBeanVersion";
			public const string SourceURI = "ExoSourceURI";
			public const string DataStore = "EXOSTOREPROCEDUREDataStore";
			public const string Type = "ExoType";
			public const string UseNativeSoap = "ExoUseNativeSoap";
			public const string HeaderFileName = "iOSHeaderFileName";
			public const string LibraryName = "iOSLibraryName";
			public const string Name = "Name";
			public const string Namespace = "ObjNamespace";
			public const string ExoJAVAPackageName = "PackageName";
			public const string RequiredFile = "RequireName";

			public class SpecifyJndiContextProperties_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			public class EjbVersion_Values
			{
				public const string V_2X = "2";
				public const string V_3X = "3";
			}

			/// <summary>
			/// The stored numbers are 0, 1, 2, 4 and 5; there is no 3.
			/// </summary>
			public class Type_Values
			{
				public const int NativeObject = 0;
				public const int StoredProcedure = 1;
				public const int Wsdl = 2;
				public const int JavaSessionBean = 4;
				public const int SapConnectorInterface = 5;
			}

			/// <summary>
			/// UseEnvironmentPropertyValue is a third choice beside Yes and No, and its stored
			/// string is the short code shown, not the member name.
			/// </summary>
			public class UseNativeSoap_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			public enum EjbVersion_Enum
			{
				[EnumerationValue("2")]V_2X
				,[EnumerationValue("3")]V_3X
			}

			public enum SpecifyJndiContextProperties_Enum
			{
				[EnumerationValue("No")]No
				,[EnumerationValue("Yes")]Yes
			}

			/// <summary>
			/// Members with no explicit integers are numbered by position, so JavaSessionBean is 3
			/// and SapConnectorInterface is 4 as integers, while their attributes hold 4 and 5.
			/// Casting to int therefore does not give the stored value, which must come from the
			/// attribute. None gets 5 and no attribute, and NET equals NativeObject, so the two
			/// names are the same value 0.
			/// </summary>
			public enum Type_Enum
			{
				[EnumerationValue(0)]NativeObject
				,[EnumerationValue(1)]StoredProcedure
				,[EnumerationValue(2)]Wsdl
				,[EnumerationValue(4)]JavaSessionBean
				,[EnumerationValue(5)]SapConnectorInterface
				,None
				,NET = NativeObject
			}

			public enum UseNativeSoap_Enum
			{
				[EnumerationValue("No")]No
				,[EnumerationValue("UMPV")]UseEnvironmentPropertyValue
				,[EnumerationValue("Yes")]Yes
			}

		}
	}
}
