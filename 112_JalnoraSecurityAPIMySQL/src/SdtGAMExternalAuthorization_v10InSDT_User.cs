/*
 * Holds a user record of ten string fields and one date, and moves it between memory and four wire
 * forms: XmlSerializer text (ToXml and FromXml), the GeneXus streaming reader and writer (readxml
 * and writexml), JSON properties (ToJSON) and a DataContract wrapper used for REST. Every path
 * reads and writes the same protected fields, so a value set through one property appears in all
 * forms. DateTime.MinValue stands for an empty birthday. writexml writes it as xsi:nil and the
 * nullable XML property maps it to null; readxml and that property turn nil or empty input back
 * into MinValue. The REST class wraps an instance and forwards each property to it, trimming some
 * strings and converting the date to text.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// These attributes fix the element name GAMExternalAuthorization_v10InSDT.User, which
	/// XmlSerializer writes in ToXml and expects in FromXml.
	/// </summary>
	[XmlRoot(ElementName="GAMExternalAuthorization_v10InSDT.User")]
	[XmlType(TypeName="GAMExternalAuthorization_v10InSDT.User" , Namespace="jalnora.security" )]
	[Serializable]
	[System.ServiceModel.XmlSerializerFormat]
	public class SdtGAMExternalAuthorization_v10InSDT_User : GxUserType
	{
		/// <summary>
		/// XmlSerializer and the REST wrapper build instances through this constructor. It empties
		/// every field but leaves context unset. The date branch of readxml reads
		/// context.localUtil, so it relies on an instance built with the context constructor.
		/// </summary>
		public SdtGAMExternalAuthorization_v10InSDT_User( )
		{
			/* Constructor for serialization */
			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Guid = "";

			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Namespace = "";

			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Authenticationtypename = "";

			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Name = "";

			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Login = "";

			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Email = "";

			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Externalid = "";

			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Firstname = "";

			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Lastname = "";

			// MinValue is the empty-date marker that every serializer in this class tests for.
			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday = DateTime.MinValue;
			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Gender = "";

		}

		/// <summary>
		/// Keeps the context for the date conversion and error reporting in readxml, then clears
		/// all fields through initialize.
		/// </summary>
		public SdtGAMExternalAuthorization_v10InSDT_User(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		/// <summary>
		/// All instances share this table, and nothing here adds entries to it, so JsonMap returns
		/// null for every name.
		/// </summary>
		private static Hashtable mapper;
		public override string JsonMap( string value )
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			// The Hashtable indexer returns null for a missing key rather than throwing, so the
			// cast yields null.
			return (string)mapper[value]; ;
		}

		#endregion

		/// <summary>
		/// Serializes through the public gxTpr_ properties. gxTpr_Birthday is XmlIgnore, so the
		/// date goes out through gxTpr_Birthday_Nullable. That property yields null for MinValue
		/// and, being IsNullable, becomes an xsi:nil element. sNameSpace becomes the default
		/// namespace. The declaration line is left out when includeHeader is false.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState,
							string name, string sNameSpace)
		{
			string sXML;
			System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();
			xmlWriterSettings.OmitXmlDeclaration = !includeHeader;
			System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, xmlWriterSettings);
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			ns.Add("", sNameSpace);

			xmlserializer.Serialize(xmlWriter, this, ns);
			// Rewinds so the reader starts at the beginning of what the serializer wrote.
			memoryStream.Seek(0,System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
			sXML = streamReader.ReadToEnd();
			memoryStream.Close();
			return sXML;
		}

		/// <summary>
		/// Blank or whitespace input returns early and leaves the fields unchanged. Otherwise the
		/// text is deserialized into a fresh instance and all eleven properties are copied over.
		/// Elements absent from the input therefore overwrite current values with the fresh
		/// instance's empty text or MinValue instead of keeping them.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if( s.Trim().Length == 0)
				return;
			SdtGAMExternalAuthorization_v10InSDT_User intRef;
			// The namespace is fixed to jalnora.security whatever name is passed. Input in
			// another namespace does not deserialize into this type.
			System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader passedIn = new System.IO.StringReader(s);
			intRef = (SdtGAMExternalAuthorization_v10InSDT_User) xmlserializer.Deserialize(passedIn);
			passedIn.Close();
			this.gxTpr_Guid = intRef.gxTpr_Guid;
			this.gxTpr_Namespace = intRef.gxTpr_Namespace;
			this.gxTpr_Authenticationtypename = intRef.gxTpr_Authenticationtypename;
			this.gxTpr_Name = intRef.gxTpr_Name;
			this.gxTpr_Login = intRef.gxTpr_Login;
			this.gxTpr_Email = intRef.gxTpr_Email;
			this.gxTpr_Externalid = intRef.gxTpr_Externalid;
			this.gxTpr_Firstname = intRef.gxTpr_Firstname;
			this.gxTpr_Lastname = intRef.gxTpr_Lastname;
			// Copies the DateTime property directly, so the date does not pass through text a
			// second time.
			this.gxTpr_Birthday = intRef.gxTpr_Birthday;
			this.gxTpr_Gender = intRef.gxTpr_Gender;
			return  ;
		}

		/// <summary>
		/// Reads the child elements of the current element until the reader returns to the closing
		/// node of the same name. It returns 1 or the last positive Read result on success, and the
		/// non-positive Read result if reading fails. It returns minus the pass count when it meets
		/// an unknown child. An element reported as simple is not descended into, and 1 is
		/// returned.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName )
		{
			short Gx_err = (short)(1);
			// Stored so the loop can recognise the closing node of this element.
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				Gx_err = (short)(oReader.Read());
				nOutParmCount = (short)(0);
				// Keeps going while the node is not named sTagName, or is named so but has
				// NodeType 1, and while Gx_err stays positive. So only a sTagName node of another
				// type, or a read error, ends the loop.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( Gx_err > 0 ) )
				{
					// Reset on each pass and set only when a known name matched, so a pass that
					// matches nothing is reported as an error below.
					readOk = (short)(0);
					// The checks are separate ifs, not else-if, so after one Read the later checks
					// see the new node. Several children can be consumed in one pass, and a child
					// whose check comes earlier in the list waits for the next pass.
					if ( StringUtil.StrCmp(oReader.LocalName, "GUID") == 0 )
					{
						gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Guid = oReader.Value;
						if (Gx_err > 0)
							readOk = (short)(1);
						Gx_err = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "NameSpace") == 0 )
					{
						gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Namespace = oReader.Value;
						if (Gx_err > 0)
							readOk = (short)(1);
						Gx_err = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "AuthenticationTypeName") == 0 )
					{
						gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Authenticationtypename = oReader.Value;
						if (Gx_err > 0)
							readOk = (short)(1);
						Gx_err = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Name") == 0 )
					{
						gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Name = oReader.Value;
						if (Gx_err > 0)
							readOk = (short)(1);
						Gx_err = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Login") == 0 )
					{
						gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Login = oReader.Value;
						if (Gx_err > 0)
							readOk = (short)(1);
						Gx_err = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "EMail") == 0 )
					{
						gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Email = oReader.Value;
						if (Gx_err > 0)
							readOk = (short)(1);
						Gx_err = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "ExternalId") == 0 )
					{
						gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Externalid = oReader.Value;
						if (Gx_err > 0)
							readOk = (short)(1);
						Gx_err = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "FirstName") == 0 )
					{
						gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Firstname = oReader.Value;
						if (Gx_err > 0)
							readOk = (short)(1);
						Gx_err = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "LastName") == 0 )
					{
						gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Lastname = oReader.Value;
						if (Gx_err > 0)
							readOk = (short)(1);
						Gx_err = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Birthday") == 0 )
					{
						// Both "0000-00-00" and an xsi:nil attribute mean empty and map to
						// MinValue. This matches the nil element that writexml emits for MinValue.
						if ( StringUtil.StrCmp(oReader.Value, "0000-00-00") != 0 && oReader.ExistsAttribute("xsi:nil") != 1 )
						{
							// Substring is 1-based here. For "1985-07-23", positions 1-4 give
							// 1985, 6-7 give 07 and 9-10 give 23, so YMDToD receives (1985, 7,
							// 23). Only the YYYY-MM-DD layout parses correctly, and text after
							// position 10 is ignored.
							gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday = context.localUtil.YMDToD( (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")));
						}
						else
						{
							gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday = DateTime.MinValue;
						}
						if (Gx_err > 0)
							readOk = (short)(1);
						Gx_err = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Gender") == 0 )
					{
						gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Gender = oReader.Value;
						if (Gx_err > 0)
							readOk = (short)(1);
						Gx_err = (short)(oReader.Read());
					}
					// Counts loop passes, not fields read; the count serves only to build the
					// negative error code.
					nOutParmCount = (short)(nOutParmCount + 1);
					// An unknown child appends a message and the raw XML to context.sSOAPErrMsg.
					// It then sets Gx_err to minus the pass count, for example -3 on the third
					// pass, which ends the loop and is returned.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error " + "reading " + sTagName + "" + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "" + "Message: " + oReader.ReadRawXML();
						Gx_err = (short)((-1*nOutParmCount));
					}
				}
			}
			return Gx_err ;
		}

		/// <summary>
		/// Delegates with sIncludeState set to true.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			 writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Writes the start tag, one child per field in a fixed order, then the end tag. Strings
		/// are right-trimmed, so trailing spaces do not survive a round trip through readxml.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// A blank name falls back to the type's own element name.
			if (String.IsNullOrEmpty(StringUtil.RTrim(sName)))
			{
				sName = "GAMExternalAuthorization_v10InSDT.User";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the ten-character "[*:nosend]" prefix suppresses the
			// xmlns on the outer element. The prefix is then cut off, and the rest is still used
			// in the per-child comparison below. For example, "[*:nosend]jalnora.security" writes
			// no outer xmlns and then no child xmlns either.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, (short)(10)), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Guid));
			// Each child carries an explicit xmlns only when the caller's namespace differs from
			// jalnora.security. Otherwise the children inherit it.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("NameSpace", StringUtil.RTrim( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Namespace));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AuthenticationTypeName", StringUtil.RTrim( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Authenticationtypename));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Name));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Login", StringUtil.RTrim( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Login));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("EMail", StringUtil.RTrim( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Email));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ExternalId", StringUtil.RTrim( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Externalid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("FirstName", StringUtil.RTrim( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Firstname));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("LastName", StringUtil.RTrim( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Lastname));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// MinValue is written as an empty element with xsi:nil="true" and its own xsi
			// namespace declaration, which readxml recognises as empty. This nil element never
			// gets the jalnora.security xmlns attribute.
			if ( DateTime.MinValue == gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday )
			{
				oWriter.WriteStartElement("Birthday");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				sDateCnv = "";
				// Each part is padded with zeros on the left. For 987-03-05, the year "987" gets
				// Substring("0000", 1, 1) in front and becomes "0987". The month and day become
				// "03" and "05", giving "0987-03-05".
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				// Substring("-", 1, 1) is just the separator "-".
				sDateCnv = sDateCnv + StringUtil.Substring( "-", 1, 1);
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + StringUtil.Substring( "-", 1, 1);
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				oWriter.WriteElement("Birthday", sDateCnv);
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteElement("Gender", StringUtil.RTrim( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Gender));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Delegates with includeState set to true.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// Adds each field as a JSON property under the same names as the XML elements. Unlike
		/// writexml, strings are not trimmed and Birthday has no empty branch. It is always
		/// formatted as YYYY-MM-DD, including when it holds MinValue.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("GUID", gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Guid, false);
			AddObjectProperty("NameSpace", gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Namespace, false);
			AddObjectProperty("AuthenticationTypeName", gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Authenticationtypename, false);
			AddObjectProperty("Name", gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Name, false);
			AddObjectProperty("Login", gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Login, false);
			AddObjectProperty("EMail", gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Email, false);
			AddObjectProperty("ExternalId", gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Externalid, false);
			AddObjectProperty("FirstName", gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Firstname, false);
			AddObjectProperty("LastName", gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Lastname, false);
			// Same zero-padding steps as in writexml, producing YYYY-MM-DD text in sDateCnv.
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + StringUtil.Substring( "-", 1, 1);
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + StringUtil.Substring( "-", 1, 1);
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			AddObjectProperty("Birthday", sDateCnv, false);

			AddObjectProperty("Gender", gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Gender, false);
		}

		/// <summary>
		/// The gxTpr_ properties are what XmlSerializer reads and writes in ToXml and FromXml.
		/// Their XmlElement names match the element names that readxml and writexml use.
		/// </summary>
		[SoapElement(ElementName="GUID" )]
		[XmlElement(ElementName="GUID"   )]
		public string gxTpr_Guid
		{
			get {
				return gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Guid; 
			}
			set {
				gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Guid = value;
			}
		}

		[SoapElement(ElementName="NameSpace" )]
		[XmlElement(ElementName="NameSpace"   )]
		public string gxTpr_Namespace
		{
			get {
				return gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Namespace; 
			}
			set {
				gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Namespace = value;
			}
		}

		[SoapElement(ElementName="AuthenticationTypeName" )]
		[XmlElement(ElementName="AuthenticationTypeName"   )]
		public string gxTpr_Authenticationtypename
		{
			get {
				return gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Authenticationtypename; 
			}
			set {
				gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Authenticationtypename = value;
			}
		}

		[SoapElement(ElementName="Name" )]
		[XmlElement(ElementName="Name"   )]
		public string gxTpr_Name
		{
			get {
				return gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Name; 
			}
			set {
				gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Name = value;
			}
		}

		[SoapElement(ElementName="Login" )]
		[XmlElement(ElementName="Login"   )]
		public string gxTpr_Login
		{
			get {
				return gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Login; 
			}
			set {
				gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Login = value;
			}
		}

		[SoapElement(ElementName="EMail" )]
		[XmlElement(ElementName="EMail"   )]
		public string gxTpr_Email
		{
			get {
				return gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Email; 
			}
			set {
				gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Email = value;
			}
		}

		[SoapElement(ElementName="ExternalId" )]
		[XmlElement(ElementName="ExternalId"   )]
		public string gxTpr_Externalid
		{
			get {
				return gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Externalid; 
			}
			set {
				gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Externalid = value;
			}
		}

		[SoapElement(ElementName="FirstName" )]
		[XmlElement(ElementName="FirstName"   )]
		public string gxTpr_Firstname
		{
			get {
				return gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Firstname; 
			}
			set {
				gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Firstname = value;
			}
		}

		[SoapElement(ElementName="LastName" )]
		[XmlElement(ElementName="LastName"   )]
		public string gxTpr_Lastname
		{
			get {
				return gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Lastname; 
			}
			set {
				gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Lastname = value;
			}
		}

		/// <summary>
		/// Text face of Birthday for XmlSerializer. Null stands for MinValue in both directions,
		/// and GxDateString.NullValue also maps to MinValue. Other text goes through
		/// DateTime.Parse, which follows the current culture and throws FormatException on text it
		/// cannot parse.
		/// </summary>
		[SoapElement(ElementName="Birthday" )]
		[XmlElement(ElementName="Birthday"  , IsNullable=true )]
		public string gxTpr_Birthday_Nullable
		{
			get {
				if ( gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday == DateTime.MinValue)
					return null;
				return new GxDateString(gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday).value ;
			}
			set {
				if (value == null || (value==GxDateString.NullValue) )
					gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday = DateTime.MinValue;
				else
					gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday = DateTime.Parse(value);
			}
		}

		/// <summary>
		/// Hidden from XML serialization so the date is written only once, through the nullable
		/// string property. FromXml and other callers use this DateTime form.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Birthday
		{
			get {
				return gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday; 
			}
			set {
				gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday = value;
			}
		}

		[SoapElement(ElementName="Gender" )]
		[XmlElement(ElementName="Gender"   )]
		public string gxTpr_Gender
		{
			get {
				return gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Gender; 
			}
			set {
				gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Gender = value;
			}
		}

		/// <summary>
		/// Resets the fields to the same empty values as the parameterless constructor. It also
		/// clears the scratch strings used by readxml and by the date formatting.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Guid = "";
			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Namespace = "";
			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Authenticationtypename = "";
			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Name = "";
			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Login = "";
			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Email = "";
			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Externalid = "";
			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Firstname = "";
			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Lastname = "";
			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday = DateTime.MinValue;
			gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Gender = "";
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
		}

		/// <summary>
		/// Scratch state for readxml: whether the current pass matched a child, and how many passes
		/// have run. These live on the instance, so two reads must not run on one instance at the
		/// same time.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Guid ;
		protected string gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Namespace ;
		protected string gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Authenticationtypename ;
		protected string gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Firstname ;
		protected string gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Lastname ;
		protected string gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Gender ;
		/// <summary>
		/// Name of the element readxml is inside, set at the start of each call.
		/// </summary>
		protected string sTagName;
		/// <summary>
		/// Scratch buffers for building YYYY-MM-DD text in writexml and ToJSON; each use starts by
		/// resetting sDateCnv.
		/// </summary>
		protected string sDateCnv;
		protected string sNumToPad;
		protected DateTime gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Birthday ;
		protected string gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Name ;
		protected string gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Login ;
		protected string gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Email ;
		protected string gxTv_SdtGAMExternalAuthorization_v10InSDT_User_Externalid ;
	}
	/// <summary>
	/// REST face of the record: a DataContract whose members forward to a wrapped instance. Order
	/// fixes the member sequence from GUID through Gender.
	/// </summary>
	[DataContractAttribute(Name=@"GAMExternalAuthorization_v10InSDT.User", Namespace="jalnora.security")]
	public class SdtGAMExternalAuthorization_v10InSDT_User_RESTInterface : GxGenericCollectionItem<SdtGAMExternalAuthorization_v10InSDT_User>, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Leaves the wrapped record to the base class. checkSdt creates one if it is still null
		/// when deserialization starts.
		/// </summary>
		public SdtGAMExternalAuthorization_v10InSDT_User_RESTInterface( ) : base()
		{	
		}

		public SdtGAMExternalAuthorization_v10InSDT_User_RESTInterface( SdtGAMExternalAuthorization_v10InSDT_User psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		/// <summary>
		/// GUID, NameSpace, AuthenticationTypeName, FirstName, LastName and Gender are
		/// right-trimmed on read. Name, Login, EMail and ExternalId are returned as stored. Every
		/// setter stores its value unchanged.
		/// </summary>
		[DataMember( Name="GUID", Order=0 )]
		public string gxTpr_Guid
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Guid) ; 
			}
			set { 
				sdt.gxTpr_Guid = value;
			}
		}

		[DataMember( Name="NameSpace", Order=1 )]
		public string gxTpr_Namespace
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Namespace) ; 
			}
			set { 
				sdt.gxTpr_Namespace = value;
			}
		}

		[DataMember( Name="AuthenticationTypeName", Order=2 )]
		public string gxTpr_Authenticationtypename
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Authenticationtypename) ; 
			}
			set { 
				sdt.gxTpr_Authenticationtypename = value;
			}
		}

		/// <summary>
		/// Returned without trimming, unlike the three members above it.
		/// </summary>
		[DataMember( Name="Name", Order=3 )]
		public string gxTpr_Name
		{
			get {
				return sdt.gxTpr_Name ; 
			}
			set { 
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember( Name="Login", Order=4 )]
		public string gxTpr_Login
		{
			get {
				return sdt.gxTpr_Login ; 
			}
			set { 
				sdt.gxTpr_Login = value;
			}
		}

		[DataMember( Name="EMail", Order=5 )]
		public string gxTpr_Email
		{
			get {
				return sdt.gxTpr_Email ; 
			}
			set { 
				sdt.gxTpr_Email = value;
			}
		}

		[DataMember( Name="ExternalId", Order=6 )]
		public string gxTpr_Externalid
		{
			get {
				return sdt.gxTpr_Externalid ; 
			}
			set { 
				sdt.gxTpr_Externalid = value;
			}
		}

		[DataMember( Name="FirstName", Order=7 )]
		public string gxTpr_Firstname
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Firstname) ; 
			}
			set { 
				sdt.gxTpr_Firstname = value;
			}
		}

		[DataMember( Name="LastName", Order=8 )]
		public string gxTpr_Lastname
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Lastname) ; 
			}
			set { 
				sdt.gxTpr_Lastname = value;
			}
		}

		/// <summary>
		/// The date travels as text: DToC2 formats the stored DateTime, and CToD2 parses incoming
		/// text back into it.
		/// </summary>
		[DataMember( Name="Birthday", Order=9 )]
		public string gxTpr_Birthday
		{
			get {
				return DateTimeUtil.DToC2( sdt.gxTpr_Birthday);
			}
			set { 
				sdt.gxTpr_Birthday = DateTimeUtil.CToD2( value);
			}
		}

		[DataMember( Name="Gender", Order=10 )]
		public string gxTpr_Gender
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Gender) ; 
			}
			set { 
				sdt.gxTpr_Gender = value;
			}
		}

		#endregion

		/// <summary>
		/// Typed view of the base class's Sdt. The cast requires the base to hold this record type.
		/// </summary>
		public SdtGAMExternalAuthorization_v10InSDT_User sdt
		{
			get { 
				return (SdtGAMExternalAuthorization_v10InSDT_User)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before DataContract deserialization fills the members. That serializer does not run
		/// constructors, so the wrapped record can be null here, and every setter dereferences sdt.
		/// The record created here has no context.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMExternalAuthorization_v10InSDT_User() ;
			}
		}
	}
}
