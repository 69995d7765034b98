/*
 * Holds one recordset as a serializable data object: an error description, two string lists of
 * field names, a collection of row objects, a collection of index objects, a current line set, a
 * last-accessed timestamp and special-fields info. It converts to and from XML in two ways. ToXml
 * and FromXml go through .NET XmlSerializer and the attributed public properties, while readxml
 * and writexml walk the XML element by element through the GeneXus reader and writer. ToJSON adds
 * each member to the base object. Collections and nested objects stay null until a getter creates
 * an empty instance on demand, and every writer skips members that are still null. The timestamp
 * uses DateTime.MinValue as its empty value, and each format maps that value to its own null form.
 */
using System;
using System.Xml.Serialization;
using System.Security;
using System.Xml;
using System.Collections;
using GeneXus.Reorg;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Cryptography;
using GeneXus.Web.Security;
using GeneXus.WebControls;
namespace GXplorer.Services
{
	/// <summary>
	/// XmlInclude names the nested member types so XmlSerializer can build serializers for them
	/// when it reflects over this class.
	/// </summary>
	[XmlRoot(ElementName="gxpl_Recordset")]
	[XmlType(TypeName="gxpl_Recordset" , Namespace="GXplorerServices" )]
	[Serializable]
	[XmlInclude(typeof(Sdtgxpl_Row))]	
	[XmlInclude(typeof(Sdtgxpl_Index))]	
	[XmlInclude(typeof(Sdtgxpl_Lineset))]	
	[XmlInclude(typeof(Sdtgxpl_SpecialFieldsInfo))]	
	[System.ServiceModel.XmlSerializerFormat]
	public class Sdtgxpl_Recordset : GeneXus.Utils.GxUserType
	{
		/// <summary>
		/// A static table shared by every instance. It is created on first use and filled nowhere
		/// in this class, so a lookup on a missing key returns null from Hashtable.
		/// </summary>
		private static Hashtable mapper ;

		/// <summary>
		/// XmlSerializer needs this parameterless constructor. It sets only the error text and the
		/// timestamp and does not assign context, so objects that the lazy getters create on an
		/// instance built this way receive whatever context already holds.
		/// </summary>
		public Sdtgxpl_Recordset( )
		{
			gxTv_Sdtgxpl_Recordset_Errdsc = "";
			gxTv_Sdtgxpl_Recordset_Lastaccessed = DateTime.MinValue;
		}

		/// <summary>
		/// Keeps the caller's context for the nested objects that the lazy getters create, then
		/// resets the scalar and scratch fields through initialize.
		/// </summary>
		public Sdtgxpl_Recordset( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Creates the table lazily on first call and returns the entry stored under the given
		/// name, cast to string.
		/// </summary>
		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Serializes the whole object with XmlSerializer, using the given namespace as the default
		/// one. Because XmlSerializer reads each member through its getter, any null collection,
		/// line set or special-fields object is created empty as a side effect, so the output
		/// always contains those elements.
		/// </summary>
		public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string 			sXMLValue;
			XmlSerializer	oXmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream    	oMemoryStream = new System.IO.MemoryStream();
			XmlWriterSettings 		oOutWriterSettings = new XmlWriterSettings();

			// With includeHeader false the XML declaration is left out, which suits embedding the
			// result inside another document.
			oOutWriterSettings.OmitXmlDeclaration = !includeHeader;
			XmlWriter oXmlWriter = XmlWriter.Create(oMemoryStream, oOutWriterSettings);
			XmlSerializerNamespaces sOutNameSpaceSerializer = new XmlSerializerNamespaces();
			// Maps the empty prefix to the target namespace so elements are written unprefixed
			// under that default namespace.
			sOutNameSpaceSerializer.Add(string.Empty, sNameSpace);
			
			oXmlSerializer.Serialize(oXmlWriter, this, sOutNameSpaceSerializer);
			// Rewinds the stream that was just written. Without this, ReadToEnd would start at the
			// end and return an empty string.
			oMemoryStream.Seek(0L, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader oStreamReader = new System.IO.StreamReader(oMemoryStream);
			
			sXMLValue = oStreamReader.ReadToEnd();
			oMemoryStream.Close();

			return sXMLValue;
		}

		/// <summary>
		/// Blank or whitespace-only input returns early and leaves the object unchanged. Otherwise
		/// the text is deserialized into a temporary instance, always under the fixed
		/// GXplorerServices namespace whatever name is passed, and each member is copied across
		/// through its property.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length==0) return;

			Sdtgxpl_Recordset 	sdt;
			XmlSerializer 		oXmlSerializer = new XmlSerializer(this.GetType(), "GXplorerServices");

			System.IO.StringReader oStringReader = new System.IO.StringReader(s);

			sdt = (Sdtgxpl_Recordset)oXmlSerializer.Deserialize(oStringReader);
			oStringReader.Close();
			// The temporary instance's collection and object getters create empty instances when
			// the XML lacked those elements, so after this copy every collection field here is
			// non-null, never left null.
			this.gxTpr_Errdsc = sdt.gxTpr_Errdsc;
			this.gxTpr_Allfieldnames = sdt.gxTpr_Allfieldnames;
			this.gxTpr_Realfieldnames = sdt.gxTpr_Realfieldnames;
			this.gxTpr_Rows = sdt.gxTpr_Rows;
			this.gxTpr_Indexes = sdt.gxTpr_Indexes;
			this.gxTpr_Currentlineset = sdt.gxTpr_Currentlineset;
			this.gxTpr_Lastaccessed = sdt.gxTpr_Lastaccessed;
			this.gxTpr_Specialfieldsinfo = sdt.gxTpr_Specialfieldsinfo;
		}

		/// <summary>
		/// Reads the element the reader is positioned on and fills the matching fields. It returns
		/// a positive status on success, or the negative number of loop passes made when it meets
		/// an element it does not know. An empty element leaves every field untouched and returns
		/// 1.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
		{
			short GXSoapError = 1;
			// Remembers the opening tag so the loop can recognise its matching closing node.
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Stops on a node with the opening tag's name and a type other than 1, or as soon
				// as the status drops to zero or below. Each branch below advances the reader
				// after a match, so a single pass can consume several consecutive known elements
				// in the order they are tested.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					// Reset on each pass. Any branch that matches with a positive status sets it,
					// and a pass that matches nothing is treated as an error.
					readOk = 0;
					if ( StringUtil.StrCmp(oReader.LocalName, "ErrDsc") == 0 )
					{
						gxTv_Sdtgxpl_Recordset_Errdsc = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "AllFieldNames") == 0 )
					{
						// The list is created before the empty-element check, so an empty
						// AllFieldNames element still leaves a non-null, empty list.
						if ( gxTv_Sdtgxpl_Recordset_Allfieldnames == null )
						{
							gxTv_Sdtgxpl_Recordset_Allfieldnames = new GxSimpleCollection();
						}
						if ( oReader.IsSimple == 0 )
						{
							// Items are read as FieldName elements, which must match the name that
							// writexml and the XmlArrayItem attribute use for this list.
							GXSoapError = gxTv_Sdtgxpl_Recordset_Allfieldnames.readxmlcollection(oReader, "AllFieldNames", "FieldName");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RealFieldNames") == 0 )
					{
						if ( gxTv_Sdtgxpl_Recordset_Realfieldnames == null )
						{
							gxTv_Sdtgxpl_Recordset_Realfieldnames = new GxSimpleCollection();
						}
						if ( oReader.IsSimple == 0 )
						{
							// This list uses Item as its element name, unlike AllFieldNames.
							GXSoapError = gxTv_Sdtgxpl_Recordset_Realfieldnames.readxmlcollection(oReader, "RealFieldNames", "Item");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Rows") == 0 )
					{
						if ( gxTv_Sdtgxpl_Recordset_Rows == null )
						{
							// The arguments name the item type so the collection can build a row
							// object for each Row element it reads.
							gxTv_Sdtgxpl_Recordset_Rows = new GxObjectCollection( context, "gxpl_Row", "GXplorerServices", "Sdtgxpl_Row", "GXplorer.Services");
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_Recordset_Rows.readxmlcollection(oReader, "Rows", "Row");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Indexes") == 0 )
					{
						if ( gxTv_Sdtgxpl_Recordset_Indexes == null )
						{
							gxTv_Sdtgxpl_Recordset_Indexes = new GxObjectCollection( context, "gxpl_Index", "GXplorerServices", "Sdtgxpl_Index", "GXplorer.Services");
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_Recordset_Indexes.readxmlcollection(oReader, "Indexes", "Index");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "CurrentLineSet") == 0 )
					{
						if ( gxTv_Sdtgxpl_Recordset_Currentlineset == null )
						{
							gxTv_Sdtgxpl_Recordset_Currentlineset = new Sdtgxpl_Lineset(context);
						}
						// The nested reader also runs for an empty element that carries
						// attributes, so it gets to see markers such as xsi:nil.
						if ( oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_Recordset_Currentlineset.readxml(oReader, "CurrentLineSet");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "LastAccessed") == 0 )
					{
						// An all-zero text or an xsi:nil attribute yields DateTime.MinValue, the
						// empty value. Any other text is cut at fixed positions: 4 characters from
						// position 1, then 2 characters each from positions 6, 9, 12, 15 and 18.
						// With one-based positions this skips the separators in a
						// YYYY-MM-DDTHH:MM:SS value, so the input must follow exactly that layout.
						if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ( oReader.ExistsAttribute("xsi:nil") != 1 ) )
						{
							gxTv_Sdtgxpl_Recordset_Lastaccessed = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						else
						{
							gxTv_Sdtgxpl_Recordset_Lastaccessed = DateTime.MinValue;
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "SpecialFieldsInfo") == 0 )
					{
						if ( gxTv_Sdtgxpl_Recordset_Specialfieldsinfo == null )
						{
							gxTv_Sdtgxpl_Recordset_Specialfieldsinfo = new Sdtgxpl_SpecialFieldsInfo(context);
						}
						if ( oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_Recordset_Specialfieldsinfo.readxml(oReader, "SpecialFieldsInfo");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// Counts loop passes so the error status can show how far reading got. For
					// example, an unknown element met on the second pass returns -2.
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						// Appends the opening tag and the raw XML of the unreadable node to the
						// shared SOAP error text on the context, then makes the status negative so
						// the loop ends.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)((nOutParmCount*-1));
					}
				}
			}
			return GXSoapError ;
		}

		/// <summary>
		/// Writes the element with state included.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Writes the element by hand, defaulting to the gxpl_Recordset name and the
		/// GXplorerServices namespace when either argument is blank. The child elements come out in
		/// the same order readxml expects to find them.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sNameSpace1;
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "gxpl_Recordset";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GXplorerServices";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the 10-character marker [*:nosend] suppresses the xmlns
			// attribute, and the marker is stripped. For example, [*:nosend]GXplorerServices
			// writes no xmlns here and continues with GXplorerServices.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("ErrDsc", StringUtil.RTrim( gxTv_Sdtgxpl_Recordset_Errdsc));
			// When the caller's namespace is not GXplorerServices, an explicit xmlns attribute is
			// written right after the ErrDsc element.
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// A null collection omits its element entirely, and readxml later leaves the field
			// null. An existing collection, even an empty one, is handed to its own writer.
			if ( gxTv_Sdtgxpl_Recordset_Allfieldnames != null )
			{
				// When the parent already uses GXplorerServices, the child gets the nosend marker
				// so it does not repeat the xmlns declaration. Otherwise the child declares the
				// namespace itself.
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_Recordset_Allfieldnames.writexmlcollection(oWriter, "AllFieldNames", sNameSpace1, "FieldName", sNameSpace1);
			}
			if ( gxTv_Sdtgxpl_Recordset_Realfieldnames != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_Recordset_Realfieldnames.writexmlcollection(oWriter, "RealFieldNames", sNameSpace1, "Item", sNameSpace1);
			}
			if ( gxTv_Sdtgxpl_Recordset_Rows != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_Recordset_Rows.writexmlcollection(oWriter, "Rows", sNameSpace1, "Row", sNameSpace1);
			}
			if ( gxTv_Sdtgxpl_Recordset_Indexes != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_Recordset_Indexes.writexmlcollection(oWriter, "Indexes", sNameSpace1, "Index", sNameSpace1);
			}
			if ( gxTv_Sdtgxpl_Recordset_Currentlineset != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_Recordset_Currentlineset.writexml(oWriter, "CurrentLineSet", sNameSpace1);
			}
			// The empty timestamp is written as an element marked xsi:nil with the xsi prefix
			// declared inline, which readxml maps back to DateTime.MinValue.
			if ( DateTime.MinValue == gxTv_Sdtgxpl_Recordset_Lastaccessed )
			{
				oWriter.WriteStartElement("LastAccessed");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				sDateCnv = "";
				// Each component is formatted as a number, trimmed, and left-padded with zeros
				// taken from "0000" or "00". A year of 987 becomes 0987 and a month of 3 becomes
				// 03, so the result has the fixed layout that readxml slices by position.
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_Sdtgxpl_Recordset_Lastaccessed)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_Sdtgxpl_Recordset_Lastaccessed)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_Sdtgxpl_Recordset_Lastaccessed)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_Sdtgxpl_Recordset_Lastaccessed)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_Sdtgxpl_Recordset_Lastaccessed)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_Sdtgxpl_Recordset_Lastaccessed)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				oWriter.WriteElement("LastAccessed", sDateCnv);
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "GXplorerServices");
				}
			}
			if ( gxTv_Sdtgxpl_Recordset_Specialfieldsinfo != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_Recordset_Specialfieldsinfo.writexml(oWriter, "SpecialFieldsInfo", sNameSpace1);
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Writes the JSON form with state included.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// Adds each member to the base object under its element name. ErrDsc and LastAccessed are
		/// always added, while collections and nested objects are added only when non-null.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("ErrDsc", gxTv_Sdtgxpl_Recordset_Errdsc, false);

			if ( gxTv_Sdtgxpl_Recordset_Allfieldnames != null)
			{
				AddObjectProperty("AllFieldNames", gxTv_Sdtgxpl_Recordset_Allfieldnames, false);
			}
			if ( gxTv_Sdtgxpl_Recordset_Realfieldnames != null)
			{
				AddObjectProperty("RealFieldNames", gxTv_Sdtgxpl_Recordset_Realfieldnames, false);
			}
			if ( gxTv_Sdtgxpl_Recordset_Rows != null)
			{
				AddObjectProperty("Rows", gxTv_Sdtgxpl_Recordset_Rows, false);
			}
			if ( gxTv_Sdtgxpl_Recordset_Indexes != null)
			{
				AddObjectProperty("Indexes", gxTv_Sdtgxpl_Recordset_Indexes, false);
			}
			if ( gxTv_Sdtgxpl_Recordset_Currentlineset != null)
			{
				AddObjectProperty("CurrentLineSet", gxTv_Sdtgxpl_Recordset_Currentlineset, false);
			}
			// The timestamp goes through the same zero-padded layout as in writexml, but
			// DateTime.MinValue is not special-cased here, so an empty value is still formatted as
			// a date string and never becomes null.
			datetime_STZ = gxTv_Sdtgxpl_Recordset_Lastaccessed;
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "T";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			AddObjectProperty("LastAccessed", sDateCnv, false);
			if ( gxTv_Sdtgxpl_Recordset_Specialfieldsinfo != null)
			{
				AddObjectProperty("SpecialFieldsInfo", gxTv_Sdtgxpl_Recordset_Specialfieldsinfo, false);
			}
		}
		[ SoapElement( ElementName = "ErrDsc" )]
		[XmlElement( ElementName = "ErrDsc"   )]
		public string gxTpr_Errdsc
		{
			get {
				return gxTv_Sdtgxpl_Recordset_Errdsc; 
			}
			set {
				gxTv_Sdtgxpl_Recordset_Errdsc = (string)(value);
			}

		}

		/// <summary>
		/// This is the XmlSerializer view of the list, exposed as the concrete GxSimpleCollection
		/// type. The getter creates an empty list on first access, and its cast throws
		/// InvalidCastException if the field holds another IGxCollection implementation.
		/// </summary>
		[ XmlArray( ElementName = "AllFieldNames"  )]
		[ XmlArrayItemAttribute( ElementName= "FieldName" , Type= typeof( string ), IsNullable=false )]
		[ SoapElement( ElementName = "AllFieldNames" )]
		public GxSimpleCollection gxTpr_Allfieldnames_GxSimpleCollection
		{
			get {
				if ( gxTv_Sdtgxpl_Recordset_Allfieldnames == null )
				{
					gxTv_Sdtgxpl_Recordset_Allfieldnames = new GxSimpleCollection();
				}
				return (GxSimpleCollection)gxTv_Sdtgxpl_Recordset_Allfieldnames; 
			}
			set {
				if ( gxTv_Sdtgxpl_Recordset_Allfieldnames == null )
				{
					gxTv_Sdtgxpl_Recordset_Allfieldnames = new GxSimpleCollection();
				}
				gxTv_Sdtgxpl_Recordset_Allfieldnames = value;
			}

		}

		/// <summary>
		/// This is the code-facing view, hidden from the serializers. Its getter never returns null
		/// because it creates an empty list on demand, so only SetNull or assigning null makes the
		/// field null again.
		/// </summary>
		[ SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Allfieldnames
		{
			get {
				if ( gxTv_Sdtgxpl_Recordset_Allfieldnames == null )
				{
					gxTv_Sdtgxpl_Recordset_Allfieldnames = new GxSimpleCollection();
				}
				return gxTv_Sdtgxpl_Recordset_Allfieldnames; 
			}
			set {
				gxTv_Sdtgxpl_Recordset_Allfieldnames = value;
			}

		}	

		/// <summary>
		/// Clearing the field makes writexml and ToJSON omit AllFieldNames until a getter recreates
		/// it.
		/// </summary>
		public void gxTv_Sdtgxpl_Recordset_Allfieldnames_SetNull()
		{
			gxTv_Sdtgxpl_Recordset_Allfieldnames = null;
		}

		/// <summary>
		/// Checks for null without going through the getter, which would otherwise create an empty
		/// list and make the answer false.
		/// </summary>
		public bool gxTv_Sdtgxpl_Recordset_Allfieldnames_IsNull()
		{
			if (gxTv_Sdtgxpl_Recordset_Allfieldnames == null)
			{
				return true;
			}
			return false ;
		}
		/// <summary>
		/// This is the XmlSerializer view of RealFieldNames, following the same lazy creation and
		/// cast rule as AllFieldNames.
		/// </summary>
		[ XmlArray( ElementName = "RealFieldNames"  )]
		[ XmlArrayItemAttribute( ElementName= "Item" , Type= typeof( string ), IsNullable=false )]
		[ SoapElement( ElementName = "RealFieldNames" )]
		public GxSimpleCollection gxTpr_Realfieldnames_GxSimpleCollection
		{
			get {
				if ( gxTv_Sdtgxpl_Recordset_Realfieldnames == null )
				{
					gxTv_Sdtgxpl_Recordset_Realfieldnames = new GxSimpleCollection();
				}
				return (GxSimpleCollection)gxTv_Sdtgxpl_Recordset_Realfieldnames; 
			}
			set {
				if ( gxTv_Sdtgxpl_Recordset_Realfieldnames == null )
				{
					gxTv_Sdtgxpl_Recordset_Realfieldnames = new GxSimpleCollection();
				}
				gxTv_Sdtgxpl_Recordset_Realfieldnames = value;
			}

		}

		[ SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Realfieldnames
		{
			get {
				if ( gxTv_Sdtgxpl_Recordset_Realfieldnames == null )
				{
					gxTv_Sdtgxpl_Recordset_Realfieldnames = new GxSimpleCollection();
				}
				return gxTv_Sdtgxpl_Recordset_Realfieldnames; 
			}
			set {
				gxTv_Sdtgxpl_Recordset_Realfieldnames = value;
			}

		}	

		public void gxTv_Sdtgxpl_Recordset_Realfieldnames_SetNull()
		{
			gxTv_Sdtgxpl_Recordset_Realfieldnames = null;
		}

		public bool gxTv_Sdtgxpl_Recordset_Realfieldnames_IsNull()
		{
			if (gxTv_Sdtgxpl_Recordset_Realfieldnames == null)
			{
				return true;
			}
			return false ;
		}
		/// <summary>
		/// XmlSerializer accepts two item element names for rows. Row maps to Sdtgxpl_Row and
		/// gxpl_Row maps to the nested subclass. When writing, it picks the name from each item's
		/// runtime type.
		/// </summary>
		[ XmlArray( ElementName = "Rows"  )]
		[ XmlArrayItemAttribute( ElementName= "Row" , Type= typeof( Sdtgxpl_Row ),  Namespace  = "GXplorerServices", IsNullable=false)]
		[ XmlArrayItemAttribute( ElementName= "gxpl_Row" , Type= typeof( gxTv_Sdtgxpl_Recordset_Rows_Sdtgxpl_Row_80compatibility ),  Namespace  = "GXplorerServices", IsNullable=false)]
		[ SoapElement( ElementName = "Rows" )]
		public GxObjectCollection gxTpr_Rows_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_Recordset_Rows == null )
				{
					gxTv_Sdtgxpl_Recordset_Rows = new GxObjectCollection( context, "gxpl_Row", "GXplorerServices", "Sdtgxpl_Row", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_Recordset_Rows; 
			}
			set {
				if ( gxTv_Sdtgxpl_Recordset_Rows == null )
				{
					gxTv_Sdtgxpl_Recordset_Rows = new GxObjectCollection( context, "gxpl_Row", "GXplorerServices", "Sdtgxpl_Row", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_Recordset_Rows = value;
			}

		}

		[ SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Rows
		{
			get {
				if ( gxTv_Sdtgxpl_Recordset_Rows == null )
				{
					gxTv_Sdtgxpl_Recordset_Rows = new GxObjectCollection( context, "gxpl_Row", "GXplorerServices", "Sdtgxpl_Row", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_Recordset_Rows; 
			}
			set {
				gxTv_Sdtgxpl_Recordset_Rows = value;
			}

		}	

		public void gxTv_Sdtgxpl_Recordset_Rows_SetNull()
		{
			gxTv_Sdtgxpl_Recordset_Rows = null;
		}

		/// <summary>
		/// Tests the field directly so that checking does not create an empty collection.
		/// </summary>
		public bool gxTv_Sdtgxpl_Recordset_Rows_IsNull()
		{
			if (gxTv_Sdtgxpl_Recordset_Rows == null)
			{
				return true;
			}
			return false ;
		}
		/// <summary>
		/// Indexes follow the same two-name scheme as rows, with Index for the base type and
		/// gxpl_Index for the nested subclass.
		/// </summary>
		[ XmlArray( ElementName = "Indexes"  )]
		[ XmlArrayItemAttribute( ElementName= "Index" , Type= typeof( Sdtgxpl_Index ),  Namespace  = "GXplorerServices", IsNullable=false)]
		[ XmlArrayItemAttribute( ElementName= "gxpl_Index" , Type= typeof( gxTv_Sdtgxpl_Recordset_Indexes_Sdtgxpl_Index_80compatibility ),  Namespace  = "GXplorerServices", IsNullable=false)]
		[ SoapElement( ElementName = "Indexes" )]
		public GxObjectCollection gxTpr_Indexes_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_Recordset_Indexes == null )
				{
					gxTv_Sdtgxpl_Recordset_Indexes = new GxObjectCollection( context, "gxpl_Index", "GXplorerServices", "Sdtgxpl_Index", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_Recordset_Indexes; 
			}
			set {
				if ( gxTv_Sdtgxpl_Recordset_Indexes == null )
				{
					gxTv_Sdtgxpl_Recordset_Indexes = new GxObjectCollection( context, "gxpl_Index", "GXplorerServices", "Sdtgxpl_Index", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_Recordset_Indexes = value;
			}

		}

		[ SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Indexes
		{
			get {
				if ( gxTv_Sdtgxpl_Recordset_Indexes == null )
				{
					gxTv_Sdtgxpl_Recordset_Indexes = new GxObjectCollection( context, "gxpl_Index", "GXplorerServices", "Sdtgxpl_Index", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_Recordset_Indexes; 
			}
			set {
				gxTv_Sdtgxpl_Recordset_Indexes = value;
			}

		}	

		public void gxTv_Sdtgxpl_Recordset_Indexes_SetNull()
		{
			gxTv_Sdtgxpl_Recordset_Indexes = null;
		}

		/// <summary>
		/// Tests the field directly so that checking does not create an empty collection.
		/// </summary>
		public bool gxTv_Sdtgxpl_Recordset_Indexes_IsNull()
		{
			if (gxTv_Sdtgxpl_Recordset_Indexes == null)
			{
				return true;
			}
			return false ;
		}
		/// <summary>
		/// A single property serves both XmlSerializer and code. Its getter creates an empty line
		/// set using this object's context, so reading it, including during ToXml, makes the field
		/// non-null.
		/// </summary>
		[ SoapElement( ElementName = "CurrentLineSet" )]
		[XmlElement( ElementName = "CurrentLineSet"   )]
		public Sdtgxpl_Lineset gxTpr_Currentlineset
		{
			get {
				if ( gxTv_Sdtgxpl_Recordset_Currentlineset == null )
				{
					gxTv_Sdtgxpl_Recordset_Currentlineset = new Sdtgxpl_Lineset(context);
				}
				return gxTv_Sdtgxpl_Recordset_Currentlineset; 
			}
			set {
				gxTv_Sdtgxpl_Recordset_Currentlineset = value;
			}

		}

		public void gxTv_Sdtgxpl_Recordset_Currentlineset_SetNull()
		{
			gxTv_Sdtgxpl_Recordset_Currentlineset = null;
		}

		/// <summary>
		/// Reports whether the line set is absent without triggering its lazy creation.
		/// </summary>
		public bool gxTv_Sdtgxpl_Recordset_Currentlineset_IsNull()
		{
			if (gxTv_Sdtgxpl_Recordset_Currentlineset == null)
			{
				return true;
			}
			return false ;
		}
		/// <summary>
		/// This is the string form of the timestamp for XmlSerializer. DateTime.MinValue becomes
		/// null, which IsNullable turns into an xsi:nil element. On input, null or
		/// GxDatetimeString.NullValue restores MinValue, and any other text goes through
		/// DateTime.Parse, which throws FormatException on text it cannot read.
		/// </summary>
		[ SoapElement( ElementName = "LastAccessed" )]
		[XmlElement( ElementName = "LastAccessed" , IsNullable=true )]
		public string gxTpr_Lastaccessed_Nullable
		{
			get {
				if ( gxTv_Sdtgxpl_Recordset_Lastaccessed == DateTime.MinValue)
				return null;
				return new GxDatetimeString( gxTv_Sdtgxpl_Recordset_Lastaccessed).value ;
			}
			set {
				if (value == null || value == GxDatetimeString.NullValue) {
					gxTv_Sdtgxpl_Recordset_Lastaccessed = DateTime.MinValue;
				}
				else {
					gxTv_Sdtgxpl_Recordset_Lastaccessed = DateTime.Parse((string)value);
				}
			}

		}

		/// <summary>
		/// This is the raw timestamp for code, where DateTime.MinValue stands for "not set".
		/// </summary>
		[ SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Lastaccessed
		{
			get {
				return gxTv_Sdtgxpl_Recordset_Lastaccessed;
			}
			set {
				gxTv_Sdtgxpl_Recordset_Lastaccessed = value;
			}
		}
		/// <summary>
		/// Created on first access with this object's context, the same way as the line set.
		/// </summary>
		[ SoapElement( ElementName = "SpecialFieldsInfo" )]
		[XmlElement( ElementName = "SpecialFieldsInfo"   )]
		public Sdtgxpl_SpecialFieldsInfo gxTpr_Specialfieldsinfo
		{
			get {
				if ( gxTv_Sdtgxpl_Recordset_Specialfieldsinfo == null )
				{
					gxTv_Sdtgxpl_Recordset_Specialfieldsinfo = new Sdtgxpl_SpecialFieldsInfo(context);
				}
				return gxTv_Sdtgxpl_Recordset_Specialfieldsinfo; 
			}
			set {
				gxTv_Sdtgxpl_Recordset_Specialfieldsinfo = value;
			}

		}

		public void gxTv_Sdtgxpl_Recordset_Specialfieldsinfo_SetNull()
		{
			gxTv_Sdtgxpl_Recordset_Specialfieldsinfo = null;
		}

		/// <summary>
		/// Reports whether the special-fields info is absent without triggering its lazy creation.
		/// </summary>
		public bool gxTv_Sdtgxpl_Recordset_Specialfieldsinfo_IsNull()
		{
			if (gxTv_Sdtgxpl_Recordset_Specialfieldsinfo == null)
			{
				return true;
			}
			return false ;
		}

		/// <summary>
		/// Resets the error text, the timestamp and the scratch strings. Collections and nested
		/// objects are left as they are.
		/// </summary>
		public void initialize()
		{
			gxTv_Sdtgxpl_Recordset_Errdsc = "";
			gxTv_Sdtgxpl_Recordset_Lastaccessed = DateTime.MinValue;
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
			datetime_STZ = (DateTime)(DateTime.MinValue);

		}

		/// <summary>
		/// Adds nothing to Sdtgxpl_Row. It exists so XmlSerializer has a distinct type to pair with
		/// the alternate gxpl_Row item name.
		/// </summary>
		public class gxTv_Sdtgxpl_Recordset_Rows_Sdtgxpl_Row_80compatibility : Sdtgxpl_Row
		{
			public gxTv_Sdtgxpl_Recordset_Rows_Sdtgxpl_Row_80compatibility( ) : base()
			{ 
			}
		}
		/// <summary>
		/// Adds nothing to Sdtgxpl_Index. It exists so XmlSerializer has a distinct type to pair
		/// with the alternate gxpl_Index item name.
		/// </summary>
		public class gxTv_Sdtgxpl_Recordset_Indexes_Sdtgxpl_Index_80compatibility : Sdtgxpl_Index
		{
			public gxTv_Sdtgxpl_Recordset_Indexes_Sdtgxpl_Index_80compatibility( ) : base()
			{ 
			}
		}
		/// <summary>
		/// These are per-pass status and counter fields used only inside readxml.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_Sdtgxpl_Recordset_Errdsc;
		/// <summary>
		/// The attribute records the item type that the collection holds.
		/// </summary>
		[ObjectCollection(ItemType=typeof(string))]
		protected IGxCollection gxTv_Sdtgxpl_Recordset_Allfieldnames=null ;
		[ObjectCollection(ItemType=typeof(string))]
		protected IGxCollection gxTv_Sdtgxpl_Recordset_Realfieldnames=null ;
		[ObjectCollection(ItemType=typeof(Sdtgxpl_Row))]
		protected IGxCollection gxTv_Sdtgxpl_Recordset_Rows=null ;
		[ObjectCollection(ItemType=typeof(Sdtgxpl_Index))]
		protected IGxCollection gxTv_Sdtgxpl_Recordset_Indexes=null ;
		protected Sdtgxpl_Lineset gxTv_Sdtgxpl_Recordset_Currentlineset=null;
		protected DateTime gxTv_Sdtgxpl_Recordset_Lastaccessed;
		protected Sdtgxpl_SpecialFieldsInfo gxTv_Sdtgxpl_Recordset_Specialfieldsinfo=null;
		/// <summary>
		/// These are scratch fields shared by readxml, writexml and ToJSON. They are instance
		/// fields, so two serializations of the same instance must not run at the same time.
		/// </summary>
		protected string sTagName;
		protected string sDateCnv;
		protected string sNumToPad;
		protected DateTime datetime_STZ;
	}
}
