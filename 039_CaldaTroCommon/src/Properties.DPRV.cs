/*
 * Holds the key texts for one object kind's settings as string constants. For several of those
 * settings it also declares a pair of types giving the allowed values: a _Values class of
 * constants and a matching enumeration whose members carry the same values in EnumerationValue
 * attributes. Each value is written twice, once in each form, so a value added or changed in one
 * form must be matched in the other for the two to agree.
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
        public class DPRV
        {
            public const string VallevanMetadata = "VALLEVAN_METADATA";
            public const string Description = "Description";
            public const string BigImage = "DKL_BIG_IMAGE";
            public const string DataChangeFrequency = "DKL_CACHE_FREQUENCY";
            public const string CachePriority = "DKL_CACHE_PRIORITY";
            public const string CommandTimeout = "DKL_COMMAND_TIMEOUT";
            public const string MediumImage = "DKL_IMAGE";
            public const string ParmissionBaseId = "DKL_PERMISSION_BASE_ID";
            public const string UseReadUncommited = "DKL_READ_UNCOMMITED_DP";
            public const string Security = "DKL_ROLES";
            public const string SmallImage = "DKL_SMALL_IMAGE";
            public const string WebServiceProtocol = "DPRV_WSPROTOCOL";
            public const string GenerateObject = "GenerateObject";
            public const string ConnectivitySupport = "idConnectivitySupport";
            public const string UseNativeSoap = "idDPRV_ExposeUsingNativeSoapSupport";
            public const string ExposedNamespace = "idDRPV_SOAP_NAMESPACE";
            public const string InferStructure = "idINFER_SDT";
            public const string ExposeAsWebService = "idISWEBSERVICE";
            public const string IntegratedSecurityLevel = "IntegratedSecurityLevel";
            /// <summary>
            /// SecurityClientEncriptionKey, SecurityClientId and SecurityClientSecret hold only the
            /// key texts naming those settings, not the settings' values.
            /// </summary>
            public const string SecurityClientEncriptionKey = "IntegratedSecurityObjClientEncriptionKey";
            public const string SecurityClientId = "IntegratedSecurityObjClientID";
            public const string SecurityClientSecret = "IntegratedSecurityObjClientSecret";
            public const string PermissionPrefix = "IntegratedSecurityPermissionPrefix";
            public const string Name = "Name";
            /// <summary>
            /// WasPrivateObject ("ObjAlreadyPrivate") and PrivateObject ("PrivateObject") are two
            /// separate keys.
            /// </summary>
            public const string WasPrivateObject = "ObjAlreadyPrivate";
            public const string Buyer = "ObjBuyer";
            public const string Copyright = "ObjCopyright";
            public const string ObjectMetadata = "OBJECT_METADATA";
            public const string Purpose = "ObjPurpose";
            public const string Collection = "OutputCollection";
            public const string CollectionName = "OutputCollectionName";
            public const string Output = "OutputSDT";
            public const string PrivateObject = "PrivateObject";
            public const string Signatures = "Signatures";
            public const string DisabledWarnings = "SPC_WARNINGS_DISABLED";
            public const string Theme = "Theme";

            /// <summary>
            /// The integer values skip 3: the set is 1, 2, 4 and 5.
            /// </summary>
            public class DataChangeFrequency_Values
            {
                public const int PrettyOften = 1;
                public const int TimeToTime = 2;
                public const int AlmostNever = 4;
                public const int HardlyEver = 5;
            }

            /// <summary>
            /// Members have implicit integers 0 to 3 but attribute values 1, 2, 4 and 5. For
            /// example, AlmostNever is integer 2 yet carries 4, so casting a member to int does not
            /// give its attribute value.
            /// </summary>
            public enum DataChangeFrequency_Enum
            {
                [Jalnora.Common.EnumerationValue(1)]
                PrettyOften,

                [Jalnora.Common.EnumerationValue(2)]
                TimeToTime,

                [Jalnora.Common.EnumerationValue(4)]
                AlmostNever,

                [Jalnora.Common.EnumerationValue(5)]
                HardlyEver,
            }
            public class CachePriority_Values
            {
                public const int Low = 1;
                public const int Normal = 2;
                public const int High = 3;
                public const int NotRemovable = 4;
            }

            /// <summary>
            /// Here too the enum integers run 0 to 3 while the attribute values run 1 to 4. For
            /// example, High is 2 as an integer and 3 in its attribute.
            /// </summary>
            public enum CachePriority_Enum
            {
                [Jalnora.Common.EnumerationValue(1)]
                Low,

                [Jalnora.Common.EnumerationValue(2)]
                Normal,

                [Jalnora.Common.EnumerationValue(3)]
                High,

                [Jalnora.Common.EnumerationValue(4)]
                NotRemovable,
            }
            public class UseReadUncommited_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// UseEnvironmentPropertyValue sits between No and Yes because the members follow text
            /// order, which makes it integer 1. UseNativeSoap_Enum has the same order.
            /// </summary>
            public enum UseReadUncommited_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]
                No,

                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,

                [Jalnora.Common.EnumerationValue("Yes")]
                Yes,
            }
            public class WebServiceProtocol_Values
            {
                public const string RestProtocol = "REST";
                public const string SoapProtocol = "SOAP";
            }

            /// <summary>
            /// RestProtocol is declared first, so default(WebServiceProtocol_Enum) is RestProtocol.
            /// </summary>
            public enum WebServiceProtocol_Enum
            {
                [Jalnora.Common.EnumerationValue("REST")]
                RestProtocol,

                [Jalnora.Common.EnumerationValue("SOAP")]
                SoapProtocol,
            }
            public class ConnectivitySupport_Values
            {
                public const string Inherit = "idInherit";
                public const string Offline = "idOffline";
                public const string Online = "idOnline";
            }

            /// <summary>
            /// Inherit is declared first, so it is the enum's default value. All three texts carry
            /// an id prefix that the member names leave off.
            /// </summary>
            public enum ConnectivitySupport_Enum
            {
                [Jalnora.Common.EnumerationValue("idInherit")]
                Inherit,

                [Jalnora.Common.EnumerationValue("idOffline")]
                Offline,

                [Jalnora.Common.EnumerationValue("idOnline")]
                Online,
            }
            public class UseNativeSoap_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            public enum UseNativeSoap_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]
                No,

                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,

                [Jalnora.Common.EnumerationValue("Yes")]
                Yes,
            }
            public class InferStructure_Values
            {
                public const string YesIfSdtIsDynamic = "idINFER_STRUCTURE_IF_SDT_IS_DYNAMIC";
                public const string No = "idINFER_STRUCTURE_NO";
            }

            /// <summary>
            /// No is the second member here, so it is integer 1, and the enum's default is
            /// YesIfSdtIsDynamic.
            /// </summary>
            public enum InferStructure_Enum
            {
                [Jalnora.Common.EnumerationValue("idINFER_STRUCTURE_IF_SDT_IS_DYNAMIC")]
                YesIfSdtIsDynamic,

                [Jalnora.Common.EnumerationValue("idINFER_STRUCTURE_NO")]
                No,
            }
            public class IntegratedSecurityLevel_Values
            {
                public const string Authorization = "SecurityHigh";
                public const string Authentication = "SecurityLow";
                public const string None = "SecurityNone";
            }

            /// <summary>
            /// Member names and texts use different words: Authorization pairs with SecurityHigh,
            /// Authentication with SecurityLow and None with SecurityNone.
            /// </summary>
            public enum IntegratedSecurityLevel_Enum
            {
                [Jalnora.Common.EnumerationValue("SecurityHigh")]
                Authorization,

                [Jalnora.Common.EnumerationValue("SecurityLow")]
                Authentication,

                [Jalnora.Common.EnumerationValue("SecurityNone")]
                None,
            }
        }
    }
}
