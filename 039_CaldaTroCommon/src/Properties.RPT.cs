/*
 * Defines the property keys for an object with report output, page layout, printed items and
 * deployment settings, and the allowed values for keys that take a fixed set of choices. RPT holds
 * object-level keys. RPT_ATT, RPT_GENERIC, RPT_IMG, RPT_LABEL and RPT_LAYOUT hold keys for items
 * and the page, and many of them share the same RPT_* literals. Each key with choices gets a
 * _Values class of constants and an _Enum whose members carry the same literal in an
 * EnumerationValue attribute, so callers can use either the text form or the enum form. Everything
 * is a compile-time constant, with no state and no methods.
 */
namespace CaldaTro.Common
{
	using System;
	public partial class Properties
	{
		/// <summary>
		/// Object-level property keys. Each constant's value is the exact key text, and member
		/// names often differ from it: ObjId reads "Key", Security reads "DKL_ROLES" and
		/// MainProgram reads "IsMain". Search by the literal when tracing where a key is stored. C#
		/// const values are copied into every compiled caller, so changing a literal means
		/// rebuilding those callers too.
		/// </summary>
		public class RPT
		{
			/// <summary>
			/// Generator, ApplicationIcon, Location and ApplicationTitle all use "App"-prefixed key
			/// text, while the member names leave the prefix out.
			/// </summary>
			public const string Generator = "AppGenerator";
			public const string ApplicationIcon = "AppIcon";
			public const string Location = "AppLocation";
			public const string ApplicationTitle = "AppTitle";
			/// <summary>
			/// A key that has a fixed set of choices is repeated further down as a _Values class
			/// and an _Enum named after the member. For example, AutocenterObjectsIn00 pairs with
			/// AutocenterObjectsIn00_Values and AutocenterObjectsIn00_Enum. Keys such as
			/// Description, Folder or Theme have neither, so this file puts no limit on their
			/// values.
			/// </summary>
			public const string AutocenterObjectsIn00 = "AUTOCENTER";
			public const string BeepOnMessages = "BEEPONMSG";
			public const string CallProtocol = "CALL_PROTOCOL";
			/// <summary>
			/// This key's values are "YES"/"NO" in capitals, unlike the "Yes"/"No" of
			/// BeepOnMessages. C# string equality is ordinal and case-sensitive, so "Yes" == "YES"
			/// is false, and one set's constants never match text stored under the other.
			/// </summary>
			public const string AllowUserToCancelProcessing = "CANCEL";
			public const string AutoCompressHttpTraffic = "COMPRESS_HTML";
			public const string CompatibilityConfirmation = "CONFIRM";
			public const string Confirmation = "ConfirmTransaction";
			public const string JoinManagement = "DBMS_JOINS";
			public const string VallevanMetadata = "VALLEVAN_METADATA";
			public const string VallevanType = "VALLEVAN_TYPE";
			public const string Description = "Description";
			public const string DklActions = "DKL_ACTIONS";
			public const string DklBuiltinProperties = "DKL_BUILTIN_PROPERTIES";
			/// <summary>
			/// DataChangeFrequency and CachePriority take integer values (see their _Values
			/// classes), not text like "Yes" or "UMPV".
			/// </summary>
			public const string DataChangeFrequency = "DKL_CACHE_FREQUENCY";
			public const string CachePriority = "DKL_CACHE_PRIORITY";
			public const string CommandTimeout = "DKL_COMMAND_TIMEOUT";
			public const string DklCustomProperties = "DKL_CUSTOM_PROPERTIES";
			public const string DklDatasetTouse = "DKL_DATASET_TOUSE";
			public const string DklDependenciesProps = "DKL_DEPENDENCIES_PROPS";
			/// <summary>
			/// The member is named VallevanLayout, but the key is "DKL_LAYOUT", which matches the
			/// other DKL_-prefixed keys next to it.
			/// </summary>
			public const string VallevanLayout = "DKL_LAYOUT";
			public const string ParmissionBaseId = "DKL_PERMISSION_BASE_ID";
			public const string ReadUncommitedForDataProvider = "DKL_READ_UNCOMMITED_DP";
			public const string Security = "DKL_ROLES";
			public const string DklVersion = "DKL_VERSION";
			public const string ExecuteInNewLuw = "EXECUTE_IN_NEW_UTL";
			public const string UseNativeSoap = "ExposeUsingNativeSoapSupport";
			public const string Folder = "Folder";
			public const string GenerateIleRpgForIseries = "GENERATE_ILE";
			public const string GenerateObject = "GenerateObject";
			public const string HelpKeyword = "HelpKeyword";
			public const string ProtocolSpecification = "HTTP_PROTOCOL";
			/// <summary>
			/// In the id-prefixed keys, each choice starts with its key's text. DestinationType is
			/// "idDEST_Type", and its choices are "idDEST_Type_QUEUE" and "idDEST_Type_TOPIC".
			/// TransactionAttribute and TransactionType follow the same pattern.
			/// </summary>
			public const string ConnectionFactoryJndiName = "idCON_FACTORY_JNDI_Name";
			public const string DestinationJndiName = "idDEST_JNDI_Name";
			public const string DestinationType = "idDEST_Type";
			public const string ExposeAsEnterpriseJavaBean = "idISBCEJB";
			public const string ExposeAsWebService = "idISPRCWEBSERVICE";
			public const string JndiName = "idJNDI_Name";
			public const string TransactionAttribute = "idTRN_Attribute";
			public const string TransactionType = "idTRN_Type";
			public const string ExposeAsClientSideScript = "IS_CS_SCRIPT";
			public const string MainProgram = "IsMain";
			public const string JoinType = "JOIN_TYPE";
			public const string ObjId = "Key";
			public const string FooterOnLastPage = "LSTPFOOT";
			/// <summary>
			/// RPT.Name is the key "Name". RPT_ATT.Name and the other item classes use
			/// "RPT_INTERNAL_NAME", so using the wrong class's Name reads a different property.
			/// </summary>
			public const string Name = "Name";
			/// <summary>
			/// WasPrivateObject ("ObjAlreadyPrivate") and PrivateObject ("PrivateObject") are two
			/// separate keys and can hold different values.
			/// </summary>
			public const string WasPrivateObject = "ObjAlreadyPrivate";
			public const string Buyer = "ObjBuyer";
			public const string Copyright = "ObjCopyright";
			public const string ObjectMetadata = "OBJECT_METADATA";
			public const string IsStyle = "ObjIsStyle";
			public const string Purpose = "ObjPurpose";
			public const string ReportOutput = "OUTPUT";
			public const string OutputDeviceLocation = "OUTPUT_DEV_LOC";
			public const string PrivateObject = "PrivateObject";
			public const string PrintUsingDdss = "PRT_DDS";
			public const string PublicMethods = "PublicMethods";
			/// <summary>
			/// The text of RestProtocol and SoapProtocol is also used as a value:
			/// CallProtocol_Values.Soap is "SOAP" as well. Whether "SOAP" acts as a key or a value
			/// depends on where it is passed.
			/// </summary>
			public const string RestProtocol = "REST";
			public const string SessionType = "sessiontype";
			public const string Signatures = "Signatures";
			public const string SoapProtocol = "SOAP";
			public const string CancelCallerExecutionOnError = "SOAP_CANCELERROR";
			public const string ExposedNamespace = "SOAP_NAMESPACE";
			public const string DisabledWarnings = "SPC_WARNINGS_DISABLED";
			public const string StandardFunctions = "STD_FUNC_OBJECT";
			public const string Theme = "Theme";
			public const string EncryptUrlParameters = "USE_ENCRYPTION";
			public const string UserMetadata = "USER_METADATA";
			public const string WebSecurityLevel = "WEB_SECURITY_LEVEL";
			public const string WorkflowMetadata = "WORKFLOW_METADATA";
			/// <summary>
			/// This is a three-way choice: "Yes", "No", or "UMPV" under the name
			/// UseEnvironmentPropertyValue. The same three literals recur in BeepOnMessages_Values,
			/// AutoCompressHttpTraffic_Values, CompatibilityConfirmation_Values,
			/// ReadUncommitedForDataProvider_Values, UseNativeSoap_Values,
			/// GenerateIleRpgForIseries_Values and PrintUsingDdss_Values, so a check written
			/// against one set matches the text of the others.
			/// </summary>
			public class AutocenterObjectsIn00_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class BeepOnMessages_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// There are five upper-case protocol tokens and no "UMPV" choice, so this key always
			/// names a protocol explicitly.
			/// </summary>
			public class CallProtocol_Values
			{
				public const string CommandLine = "CLINE";
				public const string EnterpriseJavaBean = "EJB";
				public const string Http = "HTTP";
				public const string Internal = "INTERNAL";
				public const string Soap = "SOAP";
			}
			/// <summary>
			/// This has only two choices in capitals and no "UMPV", like FooterOnLastPage_Values
			/// and CancelCallerExecutionOnError_Values.
			/// </summary>
			public class AllowUserToCancelProcessing_Values
			{
				public const string No = "NO";
				public const string Yes = "YES";
			}
			public class AutoCompressHttpTraffic_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class CompatibilityConfirmation_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// NeverPrompt is stored as "None", not "No", so it does not equal the No constants of
			/// the Yes/No sets. DoNotPromptOnFirstLevel is "NoFirst".
			/// </summary>
			public class Confirmation_Values
			{
				public const string AlwaysPrompt = "All";
				public const string DoNotPromptOnFirstLevel = "NoFirst";
				public const string NeverPrompt = "None";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// This set uses the same "No"/"UMPV"/"Yes" text as the plain switches. Only the member
			/// names say "No" means client-side joins and "Yes" means server-side joins. The stored
			/// value carries just the yes or no.
			/// </summary>
			public class JoinManagement_Values
			{
				public const string JoinTablesOnTheClient = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string JoinTablesOnTheServer = "Yes";
			}
			/// <summary>
			/// The integer choices skip 3: they are 1, 2, 4 and 5. A stored 3 matches none of these
			/// constants. Casting 3 to DataChangeFrequency_Enum gives an unnamed value, for which
			/// Enum.IsDefined returns false.
			/// </summary>
			public class DataChangeFrequency_Values
			{
				public const int PrettyOften = 1;
				public const int TimeToTime = 2;
				public const int AlmostNever = 4;
				public const int HardlyEver = 5;
			}
			/// <summary>
			/// The priorities run from 1 to 4 and have no zero. default(CachePriority_Enum) is
			/// therefore 0, which matches no member.
			/// </summary>
			public class CachePriority_Values
			{
				public const int Low = 1;
				public const int Normal = 2;
				public const int High = 3;
				public const int NotRemovable = 4;
			}
			public class ReadUncommitedForDataProvider_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class UseNativeSoap_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class GenerateIleRpgForIseries_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// There are four choices. The stored text is "Secure"/"Unsecure"/"None", not the
			/// protocol names used in the member names.
			/// </summary>
			public class ProtocolSpecification_Values
			{
				public const string DoNotSpecify = "None";
				public const string SecureHttps = "Secure";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string UnsecureHttp = "Unsecure";
			}
			/// <summary>
			/// Each value is the DestinationType key text followed by "_QUEUE" or "_TOPIC".
			/// </summary>
			public class DestinationType_Values
			{
				public const string Queue = "idDEST_Type_QUEUE";
				public const string Topic = "idDEST_Type_TOPIC";
			}
			/// <summary>
			/// There are six choices, each formed as the TransactionAttribute key text plus an
			/// upper-case suffix.
			/// </summary>
			public class TransactionAttribute_Values
			{
				public const string Mandatory = "idTRN_Attribute_MANDATORY";
				public const string Never = "idTRN_Attribute_NEVER";
				public const string NotSupported = "idTRN_Attribute_NOTSUPPORTED";
				public const string Required = "idTRN_Attribute_REQUIRED";
				public const string RequiresNew = "idTRN_Attribute_REQUIRESNEW";
				public const string Supports = "idTRN_Attribute_SUPPORTS";
			}
			/// <summary>
			/// The member Object maps to "idTRN_Type_BEAN"; the member name and the suffix differ,
			/// so match on the literal.
			/// </summary>
			public class TransactionType_Values
			{
				public const string Object = "idTRN_Type_BEAN";
				public const string Container = "idTRN_Type_CONTAINER";
			}
			public class ExposeAsClientSideScript_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			public class JoinType_Values
			{
				public const string UseDefaultForServer = "Default";
				public const string NaturalJoin = "Natural";
				public const string OuterJoin = "Outer";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			public class FooterOnLastPage_Values
			{
				public const string No = "NO";
				public const string Yes = "YES";
			}
			/// <summary>
			/// These are three-letter upper-case codes with no "UMPV" choice. ASK is the only one
			/// that is not a fixed destination.
			/// </summary>
			public class ReportOutput_Values
			{
				public const string AskUser = "ASK";
				public const string OnlyToFile = "FIL";
				public const string OnlyToPrinter = "PRN";
				public const string OnlyToScreen = "SCR";
			}
			public class OutputDeviceLocation_Values
			{
				public const string Client = "CLIENT";
				public const string Server = "SERVER";
			}
			public class PrintUsingDdss_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// SessionType has upper-case codes; ReadOnly and ReadWrite are the two-letter "RO" and
			/// "RW".
			/// </summary>
			public class SessionType_Values
			{
				public const string None = "NONE";
				public const string ReadOnly = "RO";
				public const string ReadWrite = "RW";
			}
			public class CancelCallerExecutionOnError_Values
			{
				public const string No = "NO";
				public const string Yes = "YES";
			}
			/// <summary>
			/// The member names reverse the plain reading: "No" allows non-standard functions and
			/// "Yes" allows only standard ones.
			/// </summary>
			public class StandardFunctions_Values
			{
				public const string AllowNonStandardFunctions = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string OnlyStandardFunctions = "Yes";
			}
			/// <summary>
			/// "NO" here is in capitals, next to the usual "UMPV". There is no "YES": turning
			/// encryption on is stated by naming a key kind, "SESSION" or "SITE".
			/// </summary>
			public class EncryptUrlParameters_Values
			{
				public const string No = "NO";
				public const string SessionKey = "SESSION";
				public const string SiteKey = "SITE";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Only High, Medium and "UMPV" are offered. There is no lower level among these
			/// constants.
			/// </summary>
			public class WebSecurityLevel_Values
			{
				public const string High = "High";
				public const string Medium = "Medium";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// These are the enum counterparts of the _Values sets. In string-valued enums, members
			/// are numbered 0, 1, 2… in the ordinal order of their attribute literals. For example,
			/// "No" &lt; "UMPV" &lt; "Yes" gives No = 0, UseEnvironmentPropertyValue = 1, Yes = 2.
			/// The integer is a position, not the stored value: (int)Yes is 2 while the property
			/// holds "Yes". Only the attribute literal matches the _Values constant.
			/// </summary>
			public enum AllowUserToCancelProcessing_Enum
			{
				[Jalnora.Common.EnumerationValue("NO")]
				No = 0,
				[Jalnora.Common.EnumerationValue("YES")]
				Yes = 1
			}
			public enum AutoCompressHttpTraffic_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No = 0,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes = 2
			}
			public enum AutocenterObjectsIn00_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No = 0,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes = 2
			}
			public enum BeepOnMessages_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No = 0,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes = 2
			}
			/// <summary>
			/// In integer-valued enums like this one, the member value is the stored number itself.
			/// So (int)High is 3, the same as CachePriority_Values.High, and getting the number
			/// needs no lookup through the attribute.
			/// </summary>
			public enum CachePriority_Enum
			{
				[Jalnora.Common.EnumerationValue(1)]
				Low = 1,
				[Jalnora.Common.EnumerationValue(2)]
				Normal = 2,
				[Jalnora.Common.EnumerationValue(3)]
				High = 3,
				[Jalnora.Common.EnumerationValue(4)]
				NotRemovable = 4
			}
			/// <summary>
			/// "CLINE" &lt; "EJB" &lt; "HTTP" &lt; "INTERNAL" &lt; "SOAP" gives CommandLine = 0 up
			/// to Soap = 4. This is the same order as CallProtocol_Values, but those constants hold
			/// text, not these numbers.
			/// </summary>
			public enum CallProtocol_Enum
			{
				[Jalnora.Common.EnumerationValue("CLINE")]
				CommandLine = 0,
				[Jalnora.Common.EnumerationValue("EJB")]
				EnterpriseJavaBean = 1,
				[Jalnora.Common.EnumerationValue("HTTP")]
				Http = 2,
				[Jalnora.Common.EnumerationValue("INTERNAL")]
				Internal = 3,
				[Jalnora.Common.EnumerationValue("SOAP")]
				Soap = 4
			}
			public enum CancelCallerExecutionOnError_Enum
			{
				[Jalnora.Common.EnumerationValue("NO")]
				No = 0,
				[Jalnora.Common.EnumerationValue("YES")]
				Yes = 1
			}
			public enum CompatibilityConfirmation_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No = 0,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes = 2
			}
			/// <summary>
			/// UseEnvironmentPropertyValue is 3 here, 1 in the three-way Yes/No enums and 2 in
			/// ProtocolSpecification_Enum and WebSecurityLevel_Enum, because its place in the sort
			/// differs. Its integer therefore can't be compared across enums.
			/// </summary>
			public enum Confirmation_Enum
			{
				[Jalnora.Common.EnumerationValue("All")]
				AlwaysPrompt = 0,
				[Jalnora.Common.EnumerationValue("NoFirst")]
				DoNotPromptOnFirstLevel = 1,
				[Jalnora.Common.EnumerationValue("None")]
				NeverPrompt = 2,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 3
			}
			/// <summary>
			/// The numbers mirror DataChangeFrequency_Values, including the gap at 3. There is no
			/// member for 0 or 3.
			/// </summary>
			public enum DataChangeFrequency_Enum
			{
				[Jalnora.Common.EnumerationValue(1)]
				PrettyOften = 1,
				[Jalnora.Common.EnumerationValue(2)]
				TimeToTime = 2,
				[Jalnora.Common.EnumerationValue(4)]
				AlmostNever = 4,
				[Jalnora.Common.EnumerationValue(5)]
				HardlyEver = 5
			}
			public enum DestinationType_Enum
			{
				[Jalnora.Common.EnumerationValue("idDEST_Type_QUEUE")]
				Queue = 0,
				[Jalnora.Common.EnumerationValue("idDEST_Type_TOPIC")]
				Topic = 1
			}
			/// <summary>
			/// "NO" &lt; "SESSION" &lt; "SITE" &lt; "UMPV" gives SessionKey = 1 and SiteKey = 2.
			/// "SE" sorts before "SI", which fixes that order.
			/// </summary>
			public enum EncryptUrlParameters_Enum
			{
				[Jalnora.Common.EnumerationValue("NO")]
				No = 0,
				[Jalnora.Common.EnumerationValue("SESSION")]
				SessionKey = 1,
				[Jalnora.Common.EnumerationValue("SITE")]
				SiteKey = 2,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 3
			}
			public enum ExposeAsClientSideScript_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No = 0,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes = 1
			}
			public enum FooterOnLastPage_Enum
			{
				[Jalnora.Common.EnumerationValue("NO")]
				No = 0,
				[Jalnora.Common.EnumerationValue("YES")]
				Yes = 1
			}
			public enum GenerateIleRpgForIseries_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No = 0,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes = 2
			}
			/// <summary>
			/// The member names speak of client and server, but the literals are "No"/"UMPV"/"Yes".
			/// The sort therefore puts client-side joins at 0 and server-side at 2, with
			/// UseEnvironmentPropertyValue between them.
			/// </summary>
			public enum JoinManagement_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				JoinTablesOnTheClient = 0,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValue("Yes")]
				JoinTablesOnTheServer = 2
			}
			public enum JoinType_Enum
			{
				[Jalnora.Common.EnumerationValue("Default")]
				UseDefaultForServer = 0,
				[Jalnora.Common.EnumerationValue("Natural")]
				NaturalJoin = 1,
				[Jalnora.Common.EnumerationValue("Outer")]
				OuterJoin = 2,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 3
			}
			public enum OutputDeviceLocation_Enum
			{
				[Jalnora.Common.EnumerationValue("CLIENT")]
				Client = 0,
				[Jalnora.Common.EnumerationValue("SERVER")]
				Server = 1
			}
			public enum PrintUsingDdss_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No = 0,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes = 2
			}
			/// <summary>
			/// UnsecureHttp comes after UseEnvironmentPropertyValue because ordinal comparison
			/// ranks the upper-case 'M' in "UMPV" (77) before the lower-case 'n' in "Unsecure"
			/// (110). So UMPV is 2 and Unsecure is 3.
			/// </summary>
			public enum ProtocolSpecification_Enum
			{
				[Jalnora.Common.EnumerationValue("None")]
				DoNotSpecify = 0,
				[Jalnora.Common.EnumerationValue("Secure")]
				SecureHttps = 1,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 2,
				[Jalnora.Common.EnumerationValue("Unsecure")]
				UnsecureHttp = 3
			}
			public enum ReadUncommitedForDataProvider_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No = 0,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes = 2
			}
			public enum ReportOutput_Enum
			{
				[Jalnora.Common.EnumerationValue("ASK")]
				AskUser = 0,
				[Jalnora.Common.EnumerationValue("FIL")]
				OnlyToFile = 1,
				[Jalnora.Common.EnumerationValue("PRN")]
				OnlyToPrinter = 2,
				[Jalnora.Common.EnumerationValue("SCR")]
				OnlyToScreen = 3
			}
			public enum SessionType_Enum
			{
				[Jalnora.Common.EnumerationValue("NONE")]
				None = 0,
				[Jalnora.Common.EnumerationValue("RO")]
				ReadOnly = 1,
				[Jalnora.Common.EnumerationValue("RW")]
				ReadWrite = 2
			}
			/// <summary>
			/// AllowNonStandardFunctions is 0 because its literal "No" sorts first, not because of
			/// what it allows.
			/// </summary>
			public enum StandardFunctions_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				AllowNonStandardFunctions = 0,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValue("Yes")]
				OnlyStandardFunctions = 2
			}
			/// <summary>
			/// The six members are numbered 0 to 5 in the ordinal order of their suffixes.
			/// NOTSUPPORTED follows NEVER because 'T' comes after 'E'.
			/// </summary>
			public enum TransactionAttribute_Enum
			{
				[Jalnora.Common.EnumerationValue("idTRN_Attribute_MANDATORY")]
				Mandatory = 0,
				[Jalnora.Common.EnumerationValue("idTRN_Attribute_NEVER")]
				Never = 1,
				[Jalnora.Common.EnumerationValue("idTRN_Attribute_NOTSUPPORTED")]
				NotSupported = 2,
				[Jalnora.Common.EnumerationValue("idTRN_Attribute_REQUIRED")]
				Required = 3,
				[Jalnora.Common.EnumerationValue("idTRN_Attribute_REQUIRESNEW")]
				RequiresNew = 4,
				[Jalnora.Common.EnumerationValue("idTRN_Attribute_SUPPORTS")]
				Supports = 5
			}
			/// <summary>
			/// Object is 0 because "BEAN" sorts before "CONTAINER". Its name does not line up with
			/// its literal.
			/// </summary>
			public enum TransactionType_Enum
			{
				[Jalnora.Common.EnumerationValue("idTRN_Type_BEAN")]
				Object = 0,
				[Jalnora.Common.EnumerationValue("idTRN_Type_CONTAINER")]
				Container = 1
			}
			public enum UseNativeSoap_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No = 0,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes = 2
			}
			/// <summary>
			/// High is 0 and Medium is 1 because "High" sorts before "Medium". The numbers do not
			/// rank the levels.
			/// </summary>
			public enum WebSecurityLevel_Enum
			{
				[Jalnora.Common.EnumerationValue("High")]
				High = 0,
				[Jalnora.Common.EnumerationValue("Medium")]
				Medium = 1,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 2
			}
		}
		/// <summary>
		/// These are keys for a field-like item on the layout. Alignment through Y use the same
		/// RPT_* literals as RPT_GENERIC and RPT_LABEL, so each of these classes reads the same
		/// property. The other keys, such as AttName, ControlType and Format, appear only here.
		/// </summary>
		public class RPT_ATT
		{
			public const string Collection = "AttCollection";
			public const string AttDateFormat = "AttDateFormat";
			public const string AttEditDisableArrays = "AttEditDisableArrays";
			public const string AttEditDontAssign = "AttEditDontAssign";
			public const string AttEditNameProtected = "AttEditNameProtected";
			public const string AttEditNewVariable = "AttEditNewVariable";
			public const string Attribute = "AttID";
			public const string AttName = "AttName";
			/// <summary>
			/// Dimensions is stored as the text "0", "1" or "2" (see Dimensions_Values), not as an
			/// integer, even though Dimensions_Enum uses the same numbers 0 to 2.
			/// </summary>
			public const string Dimensions = "AttNumDim";
			public const string AttType = "AttType";
			public const string BaseAttType = "BaseAttType";
			public const string ColCount = "ColCount";
			public const string ColIndex = "ColIndex";
			public const string ControlName = "ControlName";
			public const string ControlType = "ControlType";
			public const string FieldSpecifier = "FieldSpecifier";
			public const string FieldSpecName = "FieldSpecName";
			/// <summary>
			/// Format reads the key "GxFormat" and takes the integers in Format_Values.
			/// </summary>
			public const string Format = "GxFormat";
			public const string GxObjClass = "GxObjClass";
			public const string EnumValues = "IDEnumDefinedValues";
			public const string IsAutoDefinedVariable = "idIsAutoDefinedVariable";
			public const string Isattribute = "isAttribute";
			public const string BasedOnEnumerated = "IsEnumerated";
			public const string IsStandardVariable = "IsStandardVariable";
			public const string Isvariable = "isVariable";
			public const string PropExtBaseAttCollection = "PROP_EXT_BASE_ATT_COLLECTION";
			public const string RowIndex = "RowIndex";
			public const string Alignment = "RPT_ALIGNMENT";
			public const string BackColor = "RPT_BACKCOLOR";
			public const string BorderColor = "RPT_BORDERCOLOR";
			public const string Borders = "RPT_BORDERS";
			public const string BorderWidth = "RPT_BORDERWIDTH";
			public const string Font = "RPT_FONT";
			public const string ForeColor = "RPT_FORECOLOR";
			public const string Height = "RPT_HEIGHT";
			public const string Id = "RPT_ID";
			public const string Name = "RPT_INTERNAL_NAME";
			public const string Text = "RPT_TEXT";
			public const string TextMode = "RPT_TEXT_MODE";
			public const string Visible = "RPT_VISIBLE";
			public const string Width = "RPT_WIDTH";
			public const string WordWrap = "RPT_WORDWRAP";
			public const string X = "RPT_X";
			public const string Y = "RPT_Y";
			public class Dimensions_Values
			{
				public const string Scalar = "0";
				public const string Vector = "1";
				public const string Matrix = "2";
			}
			/// <summary>
			/// The ControlType integers have gaps: nothing at 5 or from 8 to 19, and Image is 20. A
			/// stored 5 matches no constant here.
			/// </summary>
			public class ControlType_Values
			{
				public const int ComboBox = 0;
				public const int RadioButton = 1;
				public const int Edit = 2;
				public const int CheckBox = 3;
				public const int DynamicComboBox = 4;
				public const int ListBox = 6;
				public const int DynamicListBox = 7;
				public const int Image = 20;
			}
			public class Format_Values
			{
				public const int Text = 0;
				public const int Html = 1;
				public const int RawHtml = 2;
				public const int TextWithMeaningfulSpaces = 3;
			}
			/// <summary>
			/// The member values equal the stored integers, so casting a stored ControlType number
			/// gives the member directly, gaps included.
			/// </summary>
			public enum ControlType_Enum
			{
				[Jalnora.Common.EnumerationValue(0)]
				ComboBox = 0,
				[Jalnora.Common.EnumerationValue(1)]
				RadioButton = 1,
				[Jalnora.Common.EnumerationValue(2)]
				Edit = 2,
				[Jalnora.Common.EnumerationValue(3)]
				CheckBox = 3,
				[Jalnora.Common.EnumerationValue(4)]
				DynamicComboBox = 4,
				[Jalnora.Common.EnumerationValue(6)]
				ListBox = 6,
				[Jalnora.Common.EnumerationValue(7)]
				DynamicListBox = 7,
				[Jalnora.Common.EnumerationValue(20)]
				Image = 20
			}
			/// <summary>
			/// Unlike ControlType_Enum, the attribute here carries the strings "0", "1" and "2",
			/// matching the text form of Dimensions_Values, so the stored value is text and not the
			/// enum's integer.
			/// </summary>
			public enum Dimensions_Enum
			{
				[Jalnora.Common.EnumerationValue("0")]
				Scalar = 0,
				[Jalnora.Common.EnumerationValue("1")]
				Vector = 1,
				[Jalnora.Common.EnumerationValue("2")]
				Matrix = 2
			}
			public enum Format_Enum
			{
				[Jalnora.Common.EnumerationValue(0)]
				Text = 0,
				[Jalnora.Common.EnumerationValue(1)]
				Html = 1,
				[Jalnora.Common.EnumerationValue(2)]
				RawHtml = 2,
				[Jalnora.Common.EnumerationValue(3)]
				TextWithMeaningfulSpaces = 3
			}
		}
		/// <summary>
		/// These are the same RPT_* keys as RPT_LABEL, plus ControlName and one object-reference
		/// key. No value sets are defined here.
		/// </summary>
		public class RPT_GENERIC
		{
			public const string ControlName = "ControlName";
			public const string GeneXusObject = "GeneXusObject";
			public const string Alignment = "RPT_ALIGNMENT";
			public const string BackColor = "RPT_BACKCOLOR";
			public const string BorderColor = "RPT_BORDERCOLOR";
			public const string Borders = "RPT_BORDERS";
			public const string BorderWidth = "RPT_BORDERWIDTH";
			public const string Font = "RPT_FONT";
			public const string ForeColor = "RPT_FORECOLOR";
			public const string Height = "RPT_HEIGHT";
			public const string Id = "RPT_ID";
			public const string Name = "RPT_INTERNAL_NAME";
			public const string Text = "RPT_TEXT";
			public const string TextMode = "RPT_TEXT_MODE";
			public const string Visible = "RPT_VISIBLE";
			public const string Width = "RPT_WIDTH";
			public const string WordWrap = "RPT_WORDWRAP";
			public const string X = "RPT_X";
			public const string Y = "RPT_Y";
		}
		/// <summary>
		/// Image items use a subset of the RPT_* keys, with no text, font, colour, alignment or
		/// border keys, plus the image key "imagereference", which is all lower-case.
		/// </summary>
		public class RPT_IMG
		{
			public const string Image = "imagereference";
			public const string Height = "RPT_HEIGHT";
			public const string Id = "RPT_ID";
			public const string Name = "RPT_INTERNAL_NAME";
			public const string Visible = "RPT_VISIBLE";
			public const string Width = "RPT_WIDTH";
			public const string X = "RPT_X";
			public const string Y = "RPT_Y";
		}
		/// <summary>
		/// The keys are identical to the RPT_* keys in RPT_ATT and RPT_GENERIC, so a label's
		/// properties can be read through any of those classes.
		/// </summary>
		public class RPT_LABEL
		{
			public const string Alignment = "RPT_ALIGNMENT";
			public const string BackColor = "RPT_BACKCOLOR";
			public const string BorderColor = "RPT_BORDERCOLOR";
			public const string Borders = "RPT_BORDERS";
			public const string BorderWidth = "RPT_BORDERWIDTH";
			public const string Font = "RPT_FONT";
			public const string ForeColor = "RPT_FORECOLOR";
			public const string Height = "RPT_HEIGHT";
			public const string Id = "RPT_ID";
			public const string Name = "RPT_INTERNAL_NAME";
			public const string Text = "RPT_TEXT";
			public const string TextMode = "RPT_TEXT_MODE";
			public const string Visible = "RPT_VISIBLE";
			public const string Width = "RPT_WIDTH";
			public const string WordWrap = "RPT_WORDWRAP";
			public const string X = "RPT_X";
			public const string Y = "RPT_Y";
		}
		/// <summary>
		/// These are page-level keys. TextMode shares the literal "RPT_TEXT_MODE" with the item
		/// classes, so the same key text is used at both page and item level.
		/// </summary>
		public class RPT_LAYOUT
		{
			public const string AttributeFont = "RPT_ATT_FONT";
			public const string PaperHeight = "RPT_PAPER_HEIGHT";
			public const string PaperOrientation = "RPT_PAPER_ORIENTATION";
			public const string PaperSize = "RPT_PAPER_SIZE";
			public const string PaperWidth = "RPT_PAPER_WIDTH";
			public const string RightMargin = "RPT_RIGHT_MARGIN";
			public const string TextMode = "RPT_TEXT_MODE";
			public const string TextBlockFont = "RPT_TXT_FONT";
			/// <summary>
			/// Orientation is an integer: 0 for portrait, 1 for landscape.
			/// </summary>
			public class PaperOrientation_Values
			{
				public const int Portrait = 0;
				public const int Landscape = 1;
			}
			/// <summary>
			/// PaperSize is an integer whose listed values are not contiguous, and Custom is 256.
			/// Any other number stored under PaperSize matches no constant here. PaperHeight and
			/// PaperWidth are separate keys.
			/// </summary>
			public class PaperSize_Values
			{
				public const int Letter = 1;
				public const int Legal = 5;
				public const int Executive = 7;
				public const int A3 = 8;
				public const int A4 = 9;
				public const int A5 = 11;
				public const int B4 = 12;
				public const int B5 = 13;
				public const int Envelope9 = 19;
				public const int Envelope10 = 20;
				public const int EnvelopeDl = 27;
				public const int EnvelopeC5 = 28;
				public const int EnvelopeB5 = 34;
				public const int EnvelopeMonarch = 37;
				public const int Custom = 256;
			}
			public enum PaperOrientation_Enum
			{
				[Jalnora.Common.EnumerationValue(0)]
				Portrait = 0,
				[Jalnora.Common.EnumerationValue(1)]
				Landscape = 1
			}
			/// <summary>
			/// The member values equal the stored integers, so a stored PaperSize number casts
			/// straight to its member, and unlisted numbers give unnamed values.
			/// </summary>
			public enum PaperSize_Enum
			{
				[Jalnora.Common.EnumerationValue(1)]
				Letter = 1,
				[Jalnora.Common.EnumerationValue(5)]
				Legal = 5,
				[Jalnora.Common.EnumerationValue(7)]
				Executive = 7,
				[Jalnora.Common.EnumerationValue(8)]
				A3 = 8,
				[Jalnora.Common.EnumerationValue(9)]
				A4 = 9,
				[Jalnora.Common.EnumerationValue(11)]
				A5 = 11,
				[Jalnora.Common.EnumerationValue(12)]
				B4 = 12,
				[Jalnora.Common.EnumerationValue(13)]
				B5 = 13,
				[Jalnora.Common.EnumerationValue(19)]
				Envelope9 = 19,
				[Jalnora.Common.EnumerationValue(20)]
				Envelope10 = 20,
				[Jalnora.Common.EnumerationValue(27)]
				EnvelopeDl = 27,
				[Jalnora.Common.EnumerationValue(28)]
				EnvelopeC5 = 28,
				[Jalnora.Common.EnumerationValue(34)]
				EnvelopeB5 = 34,
				[Jalnora.Common.EnumerationValue(37)]
				EnvelopeMonarch = 37,
				[Jalnora.Common.EnumerationValue(256)]
				Custom = 256
			}
		}
	}
}
