/*
 * Lists the property key strings for a parameter of an external object, with allowed stored values
 * for the access direction and collection serialization keys. Most keys repeat the item-level
 * strings of the method list, and XmlNamespace, AccessType and ExternalName are added for
 * parameters. In each _Values class and _Enum pair, the enum's EnumerationValue attribute repeats
 * the constant's string, so the two must change together.
 */
using System;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public class EXOPARAM
		{
			public const string DataTypeString = "DataTypeString";
			public const string BasedOn = "ExoItemBasedOn";
			public const string CollectionItemName = "ExoItemCollectionItemName";
			public const string Decimals = "ExoItemDecimals";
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
			public const string Type = "ExoItemType";
			public const string CollectionSerialization = "ExoItemWRAPPEDCOLLECTION";
			public const string XmlName = "ExoName";
			public const string ExternalNameAndroid = "ExoNameANDROID";
			public const string ExternalNameBlackBerry = "ExoNameBLACKBERRY";
			public const string ExternalNameCSHARP = "ExoNameCSHARP";
			public const string ExternalNameIOS = "ExoNameIOS";
			public const string ExternalNameJAVA = "ExoNameJAVA";
			public const string ExternalNameRuby = "ExoNameRuby";
			public const string XmlNamespace = "ExoNamespace";
			public const string AccessType = "ExoParamAccessType";
			/// <summary>
			/// This key is ExoParamExternalName, distinct from the method-level
			/// ExoMethodExternalName key.
			/// </summary>
			public const string ExternalName = "ExoParamExternalName";
			public const string ExternalObjectType = "ExoTypeRef";
			public const string InternalName = "IntName";

			public class CollectionSerialization_Values
			{
				public const string Sequence = "idXmlCollectionSequence";
				public const string Wrapped = "idXmlCollectionWrapped";
			}

			/// <summary>
			/// The access values are stored in lower case: in, inout and out.
			/// </summary>
			public class AccessType_Values
			{
				public const string In = "in";
				public const string InOut = "inout";
				public const string Out = "out";
			}

			public enum AccessType_Enum
			{
				[EnumerationValue("in")]In
				,[EnumerationValue("inout")]InOut
				,[EnumerationValue("out")]Out
			}

			/// <summary>
			/// These are the same strings as the method-level CollectionSerialization_Enum, but a
			/// separate type, so a value of one cannot be assigned to the other without conversion.
			/// </summary>
			public enum CollectionSerialization_Enum
			{
				[EnumerationValue("idXmlCollectionSequence")]Sequence
				,[EnumerationValue("idXmlCollectionWrapped")]Wrapped
			}

		}
	}
}
