/*
 * Stores a flat record of strings, two shorts, a long, three flags and an optional nested
 * SdtUserSDT, and converts it to and from XML and JSON. There are two XML routes: ToXml and
 * FromXml go through the .NET XmlSerializer, driven by the XmlElement attributes on the gxTpr_
 * properties, while readxml and writexml walk a GeneXus reader or writer one element at a time in
 * a fixed order. ToJSON feeds each field to the base type's AddObjectProperty. Every route reads
 * and writes the same gxTv_ fields, and the nested user object is created lazily the first time it
 * is needed.
 */
using System;
using System.Collections;
using System.Security;
using System.Security.Permissions;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using GeneXus.Http;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// Wrapper class for user-defined structures
	/// </summary>
	[XmlRoot(ElementName="APISessionParSDT")]
	[XmlType(TypeName="APISessionParSDT" , Namespace="jalnora.security" )]
	 [XmlInclude(typeof(SdtUserSDT))]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtAPISessionParSDT : GxUserType
	{
		/// <summary>
		/// Used by XmlSerializer, which needs a parameterless constructor; it empties the string
		/// fields but leaves context unassigned, so instances built this way carry no context.
		/// </summary>
		public SdtAPISessionParSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtAPISessionParSDT_Mode = "";

			gxTv_SdtAPISessionParSDT_Oauthtoken = "";

			gxTv_SdtAPISessionParSDT_Externaltoken = "";

			gxTv_SdtAPISessionParSDT_Accesstoken = "";

			gxTv_SdtAPISessionParSDT_Refreshtoken = "";

			gxTv_SdtAPISessionParSDT_Oldaccesstoken = "";

			gxTv_SdtAPISessionParSDT_Shareddata = "";

			gxTv_SdtAPISessionParSDT_Authenticationtypename = "";

			gxTv_SdtAPISessionParSDT_Scope = "";

			gxTv_SdtAPISessionParSDT_Parenttoken = "";

		}

		/// <summary>
		/// Stores the context first because readxml and the User getter pass it on to nested
		/// SdtUserSDT objects and write parse errors into it.
		/// </summary>
		public SdtAPISessionParSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Static, so one table is shared by every instance; it is created on the first JsonMap
		/// call.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Looks the name up in the shared table; a Hashtable indexer returns null for a key it
		/// does not hold, so unmapped names come back as null.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Serializes the whole object with XmlSerializer into a memory stream and reads the stream
		/// back as a string; only includeHeader and sNameSpace affect the output.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXMLReturn;
			XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace) ;
			System.IO.MemoryStream stream =new System.IO.MemoryStream() ;
			XmlWriter xmlWriter;
			XmlWriterSettings writerSettings = new XmlWriterSettings();
			// With includeHeader false the leading XML declaration is left out, which lets the
			// result be embedded inside another document.
			writerSettings.OmitXmlDeclaration=!includeHeader;
			xmlWriter = XmlWriter.Create(stream, writerSettings);

			// Binding the empty prefix to the namespace makes the serializer write it as a default
			// xmlns instead of inventing a prefix such as q1.
			XmlSerializerNamespaces nameSpaces = new XmlSerializerNamespaces();
			nameSpaces.Add(string.Empty, sNameSpace);

			xmlSerializer.Serialize(xmlWriter, this, nameSpaces);
			// The writer has advanced the stream to its end, so it is rewound before the reader
			// can see any of the bytes.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stream);
			sXMLReturn = sr.ReadToEnd();

			stream.Close();

			return(sXMLReturn);
		}

		/// <summary>
		/// Rebuilds the values from XML made by ToXml; name is not consulted and the namespace is
		/// fixed, so XML in any other namespace will not deserialize.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			// Whitespace-only input leaves every field as it was; a null string fails on Trim
			// before this check can return.
			if(s.Trim().Length == 0)
				return;

			XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), "jalnora.security") ;
			System.IO.StringReader streamReader = new System.IO.StringReader(s);
			// Deserializes into a separate instance and then copies property by property, so this
			// object keeps its own context.
			SdtAPISessionParSDT deserialized =  (SdtAPISessionParSDT) xmlSerializer.Deserialize(streamReader);
			streamReader.Close();
			// Reading deserialized.gxTpr_User below goes through its getter, which creates an
			// empty SdtUserSDT when the XML held no User, so User is never null after this call.
			gxTpr_Mode = deserialized.gxTpr_Mode;
			gxTpr_Type = deserialized.gxTpr_Type;
			gxTpr_Oauthtoken = deserialized.gxTpr_Oauthtoken;
			gxTpr_Applicationid = deserialized.gxTpr_Applicationid;
			gxTpr_User = deserialized.gxTpr_User;
			gxTpr_Rememberuser = deserialized.gxTpr_Rememberuser;
			gxTpr_Externaltoken = deserialized.gxTpr_Externaltoken;
			gxTpr_Accesstoken = deserialized.gxTpr_Accesstoken;
			gxTpr_Refreshtoken = deserialized.gxTpr_Refreshtoken;
			gxTpr_Oldaccesstoken = deserialized.gxTpr_Oldaccesstoken;
			gxTpr_Shareddata = deserialized.gxTpr_Shareddata;
			gxTpr_Authenticationtypename = deserialized.gxTpr_Authenticationtypename;
			gxTpr_Loginoauthonestep = deserialized.gxTpr_Loginoauthonestep;
			gxTpr_Loginoauth20 = deserialized.gxTpr_Loginoauth20;
			gxTpr_Scope = deserialized.gxTpr_Scope;
			gxTpr_Parenttoken = deserialized.gxTpr_Parenttoken;
			gxTpr_Notforsereloadsession = deserialized.gxTpr_Notforsereloadsession;
		}

		/// <summary>
		/// Parses the current element's children in place using the GeneXus reader and returns 1
		/// (or another positive reader result) on success, or a negative count on failure.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
		{
			short GXSoapError = 1;
			// Remembered so the loop can recognise the matching end tag of this same element.
			sTagName = oReader.Name;
			// An element without children (IsSimple not 0) is not read into at all: the fields
			// stay unchanged and 1 is returned.
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Keeps going until the reader is on a non-element node carrying the starting tag
				// name (the closing tag), or until a read fails; a nested element with the same
				// name still has NodeType 1 and does not stop it.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					// Reset for each pass; any matched name below sets it, and a pass that matches
					// nothing counts as an error.
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
					{
						gxTv_SdtAPISessionParSDT_Mode = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// The checks run in the same order writexml emits elements, and each match
					// advances the reader, so one pass of the loop can consume several consecutive
					// elements.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Type") )
					{
						// Numbers are parsed with "." as the decimal separator and then cast, so a
						// fractional value like "3.7" is cut down to 3.
						gxTv_SdtAPISessionParSDT_Type = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "OauthToken") )
					{
						gxTv_SdtAPISessionParSDT_Oauthtoken = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationId") )
					{
						gxTv_SdtAPISessionParSDT_Applicationid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// The nested object is allocated before parsing so that its own readxml has a
					// target to fill.
					if ( StringUtil.StrCmp2(oReader.LocalName, "User") )
					{
						if ( gxTv_SdtAPISessionParSDT_User == null )
						{
							gxTv_SdtAPISessionParSDT_User = new SdtUserSDT(context);
						}
						// The nested parser is called only for an element with children, or an
						// empty one carrying attributes; a bare empty User element leaves the
						// freshly created default object.
						if ((( oReader.IsSimple == 1 ) && ( oReader.AttributeCount > 0 )) || ( oReader.IsSimple == 0 ))
						{
							GXSoapError = gxTv_SdtAPISessionParSDT_User.readxml(oReader, "User");
						}
						// For User, success depends on the nested parser's result rather than on
						// the previous read.
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RememberUser") )
					{
						gxTv_SdtAPISessionParSDT_Rememberuser = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ExternalToken") )
					{
						gxTv_SdtAPISessionParSDT_Externaltoken = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AccessToken") )
					{
						gxTv_SdtAPISessionParSDT_Accesstoken = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RefreshToken") )
					{
						gxTv_SdtAPISessionParSDT_Refreshtoken = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "OldAccessToken") )
					{
						gxTv_SdtAPISessionParSDT_Oldaccesstoken = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SharedData") )
					{
						gxTv_SdtAPISessionParSDT_Shareddata = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AuthenticationTypeName") )
					{
						gxTv_SdtAPISessionParSDT_Authenticationtypename = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "LoginOauthOneStep") )
					{
						// Only the exact texts "true" and "1" give true; "True", "yes" or an empty
						// value all give false.
						gxTv_SdtAPISessionParSDT_Loginoauthonestep = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "LoginOauth20") )
					{
						gxTv_SdtAPISessionParSDT_Loginoauth20 = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Scope") )
					{
						gxTv_SdtAPISessionParSDT_Scope = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ParentToken") )
					{
						gxTv_SdtAPISessionParSDT_Parenttoken = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "NotForseReloadSession") )
					{
						gxTv_SdtAPISessionParSDT_Notforsereloadsession = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// Counts loop passes so a failure can report which pass went wrong.
					nOutParmCount = (short)(nOutParmCount+1);
					// No name matched in this pass: the tag name and the raw XML at that spot are
					// appended to the context's SOAP error text.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// Making the result negative ends the loop; a failure on the third pass
						// returns -3.
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			// Positive means success, negative means a parse error at that pass, and a value that
			// is zero or below from a plain Read is passed back unchanged.
			return GXSoapError ;
		}

		/// <summary>
		/// Shortcut that always writes with state included.
		/// </summary>
		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Writes every field as a child element in a fixed order that readxml relies on; the
		/// sIncludeState flag is not consulted.
		/// </summary>
		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace, bool sIncludeState )
		{
			string sXMLNamespace;
			// Empty or blank names and namespaces fall back to the type's own element name and
			// namespace.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "APISessionParSDT";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// The prefix is exactly 10 characters, so it is compared and stripped by that length;
			// "[*:nosend]jalnora.security" becomes "jalnora.security".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// String values are right-trimmed, so trailing spaces are lost on a round trip: "abc
			// " is written as "abc".
			oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAPISessionParSDT_Mode));
			// Each child gets its own xmlns attribute only when the outer element sits in another
			// namespace, so children always end up in "jalnora.security".
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Formatted with no decimals in a width of 2, and Trim removes the padding, so a Type
			// of 5 is written as "5"; ApplicationId uses a width of 12 the same way.
			oWriter.WriteElement("Type", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAPISessionParSDT_Type), 2, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("OauthToken", StringUtil.RTrim( gxTv_SdtAPISessionParSDT_Oauthtoken));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ApplicationId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAPISessionParSDT_Applicationid), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// A null User writes no element at all, and readxml then leaves its own User
			// unchanged.
			if ( gxTv_SdtAPISessionParSDT_User != null )
			{
				// When this element is already in "jalnora.security", User is told via the prefix
				// not to declare the namespace again.
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sXMLNamespace = "[*:nosend]jalnora.security";
				}
				else
				{
					sXMLNamespace = "jalnora.security";
				}
				gxTv_SdtAPISessionParSDT_User.writexml(oWriter, "User", sXMLNamespace);
			}
			oWriter.WriteElement("RememberUser", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAPISessionParSDT_Rememberuser), 2, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ExternalToken", StringUtil.RTrim( gxTv_SdtAPISessionParSDT_Externaltoken));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AccessToken", StringUtil.RTrim( gxTv_SdtAPISessionParSDT_Accesstoken));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RefreshToken", StringUtil.RTrim( gxTv_SdtAPISessionParSDT_Refreshtoken));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("OldAccessToken", StringUtil.RTrim( gxTv_SdtAPISessionParSDT_Oldaccesstoken));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("SharedData", StringUtil.RTrim( gxTv_SdtAPISessionParSDT_Shareddata));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AuthenticationTypeName", StringUtil.RTrim( gxTv_SdtAPISessionParSDT_Authenticationtypename));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Flags are written by BoolToStr; readxml accepts "true" or "1" when reading them
			// back.
			oWriter.WriteElement("LoginOauthOneStep", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtAPISessionParSDT_Loginoauthonestep)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("LoginOauth20", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtAPISessionParSDT_Loginoauth20)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Scope", StringUtil.RTrim( gxTv_SdtAPISessionParSDT_Scope));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ParentToken", StringUtil.RTrim( gxTv_SdtAPISessionParSDT_Parenttoken));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("NotForseReloadSession", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtAPISessionParSDT_Notforsereloadsession)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Closes the element opened with sName, which is the end tag readxml's loop waits for.
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Shortcut that always includes state.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// Adds every field under its XML element name; includeState is not consulted, and each
		/// value is added with false as the third argument.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Mode", gxTv_SdtAPISessionParSDT_Mode, false);


			AddObjectProperty("Type", gxTv_SdtAPISessionParSDT_Type, false);


			AddObjectProperty("OauthToken", gxTv_SdtAPISessionParSDT_Oauthtoken, false);


			AddObjectProperty("ApplicationId", gxTv_SdtAPISessionParSDT_Applicationid, false);


			// As in writexml, a null User is left out, whereas every other field is always
			// present, including empty strings and zeros.
			if (gxTv_SdtAPISessionParSDT_User != null)
			{
				AddObjectProperty("User", gxTv_SdtAPISessionParSDT_User, false);
			}


			AddObjectProperty("RememberUser", gxTv_SdtAPISessionParSDT_Rememberuser, false);


			AddObjectProperty("ExternalToken", gxTv_SdtAPISessionParSDT_Externaltoken, false);


			AddObjectProperty("AccessToken", gxTv_SdtAPISessionParSDT_Accesstoken, false);


			AddObjectProperty("RefreshToken", gxTv_SdtAPISessionParSDT_Refreshtoken, false);


			AddObjectProperty("OldAccessToken", gxTv_SdtAPISessionParSDT_Oldaccesstoken, false);


			AddObjectProperty("SharedData", gxTv_SdtAPISessionParSDT_Shareddata, false);


			AddObjectProperty("AuthenticationTypeName", gxTv_SdtAPISessionParSDT_Authenticationtypename, false);


			AddObjectProperty("LoginOauthOneStep", gxTv_SdtAPISessionParSDT_Loginoauthonestep, false);


			AddObjectProperty("LoginOauth20", gxTv_SdtAPISessionParSDT_Loginoauth20, false);


			AddObjectProperty("Scope", gxTv_SdtAPISessionParSDT_Scope, false);


			AddObjectProperty("ParentToken", gxTv_SdtAPISessionParSDT_Parenttoken, false);


			AddObjectProperty("NotForseReloadSession", gxTv_SdtAPISessionParSDT_Notforsereloadsession, false);

		}
		[  SoapElement( ElementName = "Mode" )]
		[  XmlElement( ElementName = "Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtAPISessionParSDT_Mode ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Mode = (string)(value);
			}

		}

		[  XmlElement( ElementName = "Type"   )]
		[  SoapElement( ElementName = "Type" )]
		public short gxTpr_Type
		{
			get {
				return gxTv_SdtAPISessionParSDT_Type ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Type = (short)(value);
			}

		}

		[  SoapElement( ElementName = "OauthToken" )]
		[  XmlElement( ElementName = "OauthToken"   )]
		public string gxTpr_Oauthtoken
		{
			get {
				return gxTv_SdtAPISessionParSDT_Oauthtoken ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Oauthtoken = (string)(value);
			}

		}

		[  SoapElement( ElementName = "ApplicationId" )]
		[  XmlElement( ElementName = "ApplicationId"   )]
		public long gxTpr_Applicationid
		{
			get {
				return gxTv_SdtAPISessionParSDT_Applicationid ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Applicationid = (long)(value);
			}

		}

		/// <summary>
		/// Shown to XmlSerializer under the name User, so serialization reads this getter and
		/// therefore always produces a User element.
		/// </summary>
		[  XmlElement( ElementName = "User"   )]
		[  SoapElement( ElementName = "User" )]
		public SdtUserSDT gxTpr_User
		{
			// Creating the object here means callers can set nested values without a null check,
			// but it also brings back a User that SetNull cleared.
			get { 
				if ( gxTv_SdtAPISessionParSDT_User == null )
				{
					gxTv_SdtAPISessionParSDT_User = new SdtUserSDT(context);
				}
				return gxTv_SdtAPISessionParSDT_User ; 
			}
			set { 
				gxTv_SdtAPISessionParSDT_User = value;
			}
		}

		/// <summary>
		/// After this, writexml and ToJSON skip User until something reads the property or assigns
		/// it again.
		/// </summary>
		public void gxTv_SdtAPISessionParSDT_User_SetNull()
		{
			gxTv_SdtAPISessionParSDT_User = null;
		}

		/// <summary>
		/// Checks the field directly, so unlike the getter it does not create an object.
		/// </summary>
		public bool gxTv_SdtAPISessionParSDT_User_IsNull()
		{
			if (gxTv_SdtAPISessionParSDT_User == null)
			{
				return true ;
			}
			return false ;
		}

		[  XmlElement( ElementName = "RememberUser"   )]
		[  SoapElement( ElementName = "RememberUser" )]
		public short gxTpr_Rememberuser
		{
			get {
				return gxTv_SdtAPISessionParSDT_Rememberuser ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Rememberuser = (short)(value);
			}

		}

		[  XmlElement( ElementName = "ExternalToken"   )]
		[  SoapElement( ElementName = "ExternalToken" )]
		public string gxTpr_Externaltoken
		{
			get {
				return gxTv_SdtAPISessionParSDT_Externaltoken ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Externaltoken = (string)(value);
			}

		}

		[  XmlElement( ElementName = "AccessToken"   )]
		[  SoapElement( ElementName = "AccessToken" )]
		public string gxTpr_Accesstoken
		{
			get {
				return gxTv_SdtAPISessionParSDT_Accesstoken ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Accesstoken = (string)(value);
			}

		}

		[  SoapElement( ElementName = "RefreshToken" )]
		[  XmlElement( ElementName = "RefreshToken"   )]
		public string gxTpr_Refreshtoken
		{
			get {
				return gxTv_SdtAPISessionParSDT_Refreshtoken ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Refreshtoken = (string)(value);
			}

		}

		[  XmlElement( ElementName = "OldAccessToken"   )]
		[  SoapElement( ElementName = "OldAccessToken" )]
		public string gxTpr_Oldaccesstoken
		{
			get {
				return gxTv_SdtAPISessionParSDT_Oldaccesstoken ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Oldaccesstoken = (string)(value);
			}

		}

		[  XmlElement( ElementName = "SharedData"   )]
		[  SoapElement( ElementName = "SharedData" )]
		public string gxTpr_Shareddata
		{
			get {
				return gxTv_SdtAPISessionParSDT_Shareddata ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Shareddata = (string)(value);
			}

		}

		[  SoapElement( ElementName = "AuthenticationTypeName" )]
		[  XmlElement( ElementName = "AuthenticationTypeName"   )]
		public string gxTpr_Authenticationtypename
		{
			get {
				return gxTv_SdtAPISessionParSDT_Authenticationtypename ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Authenticationtypename = (string)(value);
			}

		}

		[  XmlElement( ElementName = "LoginOauthOneStep"   )]
		[  SoapElement( ElementName = "LoginOauthOneStep" )]
		public bool gxTpr_Loginoauthonestep
		{
			get {
				return gxTv_SdtAPISessionParSDT_Loginoauthonestep ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Loginoauthonestep = (bool)(value);
			}

		}

		[  SoapElement( ElementName = "LoginOauth20" )]
		[  XmlElement( ElementName = "LoginOauth20"   )]
		public bool gxTpr_Loginoauth20
		{
			get {
				return gxTv_SdtAPISessionParSDT_Loginoauth20 ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Loginoauth20 = (bool)(value);
			}

		}

		[  XmlElement( ElementName = "Scope"   )]
		[  SoapElement( ElementName = "Scope" )]
		public string gxTpr_Scope
		{
			get {
				return gxTv_SdtAPISessionParSDT_Scope ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Scope = (string)(value);
			}

		}

		[  SoapElement( ElementName = "ParentToken" )]
		[  XmlElement( ElementName = "ParentToken"   )]
		public string gxTpr_Parenttoken
		{
			get {
				return gxTv_SdtAPISessionParSDT_Parenttoken ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Parenttoken = (string)(value);
			}

		}

		[  SoapElement( ElementName = "NotForseReloadSession" )]
		[  XmlElement( ElementName = "NotForseReloadSession"   )]
		public bool gxTpr_Notforsereloadsession
		{
			get {
				return gxTv_SdtAPISessionParSDT_Notforsereloadsession ;
			}

			set {
				gxTv_SdtAPISessionParSDT_Notforsereloadsession = (bool)(value);
			}

		}

		/// <summary>
		/// Called by the context constructor; besides emptying the strings it clears sTagName,
		/// while the numbers stay 0 and the flags stay false by default.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtAPISessionParSDT_Mode = "";

			gxTv_SdtAPISessionParSDT_Oauthtoken = "";

			gxTv_SdtAPISessionParSDT_Externaltoken = "";

			gxTv_SdtAPISessionParSDT_Accesstoken = "";

			gxTv_SdtAPISessionParSDT_Refreshtoken = "";

			gxTv_SdtAPISessionParSDT_Oldaccesstoken = "";

			gxTv_SdtAPISessionParSDT_Shareddata = "";

			gxTv_SdtAPISessionParSDT_Authenticationtypename = "";

			gxTv_SdtAPISessionParSDT_Scope = "";

			gxTv_SdtAPISessionParSDT_Parenttoken = "";

			sTagName = "";

		}

		/// <summary>
		/// Numeric and boolean fields are never set by the constructors, so they start at 0 and
		/// false.
		/// </summary>
		protected short gxTv_SdtAPISessionParSDT_Type;
		protected short gxTv_SdtAPISessionParSDT_Rememberuser;
		/// <summary>
		/// readOk, nOutParmCount and sTagName are working state for readxml only; each call resets
		/// them before use.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected long gxTv_SdtAPISessionParSDT_Applicationid;
		protected bool gxTv_SdtAPISessionParSDT_Loginoauthonestep;
		protected bool gxTv_SdtAPISessionParSDT_Loginoauth20;
		protected bool gxTv_SdtAPISessionParSDT_Notforsereloadsession;
		protected string gxTv_SdtAPISessionParSDT_Mode;
		protected string gxTv_SdtAPISessionParSDT_Oauthtoken;
		protected string gxTv_SdtAPISessionParSDT_Externaltoken;
		protected string gxTv_SdtAPISessionParSDT_Accesstoken;
		protected string gxTv_SdtAPISessionParSDT_Refreshtoken;
		protected string gxTv_SdtAPISessionParSDT_Oldaccesstoken;
		protected string gxTv_SdtAPISessionParSDT_Shareddata;
		protected string gxTv_SdtAPISessionParSDT_Authenticationtypename;
		protected string gxTv_SdtAPISessionParSDT_Scope;
		protected string gxTv_SdtAPISessionParSDT_Parenttoken;
		protected string sTagName;
		/// <summary>
		/// Null until first read through the getter, a readxml that meets a User element, or an
		/// explicit assignment.
		/// </summary>
		protected SdtUserSDT gxTv_SdtAPISessionParSDT_User=null ;
	}

}
