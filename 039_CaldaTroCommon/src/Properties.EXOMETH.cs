/*
 * Lists the property key strings for a method of an external object, with the allowed stored
 * values for six of those keys. Each set of values is a _Values constants class paired with an
 * _Enum whose members carry the same strings in EnumerationValue attributes. Many keys share their
 * strings with the object-level and parameter-level lists, such as the ExoItem and ExoName
 * families, so the same key name is read at each level. The enums give no explicit integers, so
 * members are numbered 0, 1, 2 in declaration order while the attribute carries the stored string.
 * Reordering members changes their integers but not their strings.
 */
using System;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public class EXOMETH
		{
			public const string DataTypeString = "DataTypeString";
			public const string ExternalMemberType = "ExoExternalMember";
			public const string BasedOn = "ExoItemBasedOn";
			public const string CollectionItemName = "ExoItemCollectionItemName";
			public const string Decimals = "ExoItemDecimals";
			/// <summary>
			/// At this level Description is ExoItemDesc, not the object-level Description key.
			/// </summary>
			public const string Description = "ExoItemDesc";
			public const string ExternalType = "ExoItemExtType";
			public const string ExternalTypeANDROID = "ExoItemExtTypeANDROID";
			public const string Exoitemexttypebeanjava = "ExoItemExtTypeBeanJAVA";
			public const string ExternalTypeBLACKBERRY = "ExoItemExtTypeBLACKBERRY";
			public const string ExternalTypeCSHARP = "ExoItemExtTypeCSHARP";
			public const string ExternalTypeIOS = "ExoItemExtTypeIOS";
			public const string ExternalTypeJAVA = "ExoItemExtTypeJAVA";
			public const string ExternalTypeRuby = "ExoItemExtTypeRuby";
			public const string Collection = "ExoItemIsCollection";
			public const string Length = "ExoItemLength";
			public const string Signed = "ExoItemSigned";
			/// <summary>
			/// Type reads ExoItemType, a different key from the object-level ExoType.
			/// </summary>
			public const string Type = "ExoItemType";
			public const string CollectionSerialization = "ExoItemWRAPPEDCOLLECTION";
			public const string Action = "ExoMethodAction";
			public const string Address = "ExoMethodAddress";
			public const string ExternalName = "ExoMethodExternalName";
			public const string Use = "ExoMethodInputUse";
			public const string IsStatic = "ExoMethodIsStatic";
			public const string EnableMTOM = "ExoMethodMtom";
			public const string PortTypeName = "ExoMethodPortTypeName";
			public const string PortTypeNamespace = "ExoMethodPortTypeNamespace";
			public const string Protocol = "ExoMethodProtocol";
			public const string RequestNamespace = "ExoMethodRequestNamespace";
			public const string ResponseXmlName = "ExoMethodResponseElementName";
			public const string ResponseNamespace = "ExoMethodResponseNamespace";
			public const string XmlReturnElementName = "ExoMethodReturnParmName";
			public const string XmlReturnElementNamespace = "ExoMethodReturnParmNamespace";
			public const string Style = "ExoMethodStyle";
			public const string JavaMethodThrowsExceptions = "ExoMethodThrows";
			/// <summary>
			/// XmlName uses the same ExoName string as the object-level class.
			/// </summary>
			public const string XmlName = "ExoName";
			public const string ExternalNameAndroid = "ExoNameANDROID";
			public const string ExternalNameBlackBerry = "ExoNameBLACKBERRY";
			public const string ExternalNameCSHARP = "ExoNameCSHARP";
			public const string ExternalNameIOS = "ExoNameIOS";
			public const string ExternalNameJAVA = "ExoNameJAVA";
			public const string ExternalNameRuby = "ExoNameRuby";
			public const string ExternalObjectType = "ExoTypeRef";
			public const string InternalName = "IntName";

			/// <summary>
			/// The stored values are the id-prefixed strings, not the member names.
			/// </summary>
			public class ExternalMemberType_Values
			{
				public const string Default = "idExoExternalMemberDefault";
				public const string Instance = "idExoExternalMemberInstance";
				public const string Static = "idExoExternalMemberStatic";
			}

			public class CollectionSerialization_Values
			{
				public const string Sequence = "idXmlCollectionSequence";
				public const string Wrapped = "idXmlCollectionWrapped";
			}

			public class Use_Values
			{
				public const string Encoded = "idEncoded";
				public const string Literal = "idLiteral";
			}

			public class Protocol_Values
			{
				public const string Soap11 = "idSoap11";
				public const string Soap12 = "idSoap12";
			}

			public class Style_Values
			{
				public const string Document = "idDocument";
				public const string Rpc = "idRPC";
			}

			/// <summary>
			/// These values are upper case, unlike the Yes and No values of the object-level class,
			/// so a case-sensitive comparison with "Yes" will not match "YES".
			/// </summary>
			public class JavaMethodThrowsExceptions_Values
			{
				public const string No = "NO";
				public const string Yes = "YES";
			}

			public enum CollectionSerialization_Enum
			{
				[EnumerationValue("idXmlCollectionSequence")]Sequence
				,[EnumerationValue("idXmlCollectionWrapped")]Wrapped
			}

			public enum ExternalMemberType_Enum
			{
				[EnumerationValue("idExoExternalMemberDefault")]Default
				,[EnumerationValue("idExoExternalMemberInstance")]Instance
				,[EnumerationValue("idExoExternalMemberStatic")]Static
			}

			public enum JavaMethodThrowsExceptions_Enum
			{
				[EnumerationValue("NO")]No
				,[EnumerationValue("YES")]Yes
			}

			public enum Protocol_Enum
			{
				[EnumerationValue("idSoap11")]Soap11
				,[EnumerationValue("idSoap12")]Soap12
			}

			public enum Style_Enum
			{
				[EnumerationValue("idDocument")]Document
				,[EnumerationValue("idRPC")]Rpc
			}

			public enum Use_Enum
			{
				[EnumerationValue("idEncoded")]Encoded
				,[EnumerationValue("idLiteral")]Literal
			}

		}
	}
}
