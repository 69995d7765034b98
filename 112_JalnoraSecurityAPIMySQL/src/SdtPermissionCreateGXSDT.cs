/*
 * Defines a permission-creation payload of seven strings and one boolean, plus a REST wrapper that
 * forwards each member to it. The payload can be converted in several separate ways. ToXml and
 * FromXml go through the .NET XmlSerializer and the XmlElement names. readxml and writexml walk
 * the GeneXus XML reader and writer element by element, and report read errors into the context's
 * sSOAPErrMsg. ToJSON adds each field through AddObjectProperty. Element and property names match
 * across all of these, so a payload written one way uses the same field names as the others.
 * String fields start as empty strings rather than null in both constructors.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using System.Xml;
using GeneXus.Metadata;
using GeneXus.Encryption;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web.SessionState;

namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="Permission")]
	[XmlType(TypeName="Permission" , Namespace="")]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtPermissionCreateGXSDT : GxUserType
	{
       /// <summary>
       /// Shared by every instance and created on first use by getMapper.
       /// </summary>
       private static Hashtable mapper;
		/// <summary>
		/// XmlSerializer needs this parameterless constructor when FromXml deserializes into a
		/// temporary object. It leaves context unset and Isgxautomatic at false.
		/// </summary>
		public SdtPermissionCreateGXSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtPermissionCreateGXSDT_Guid = "";

			gxTv_SdtPermissionCreateGXSDT_Name = "";

			gxTv_SdtPermissionCreateGXSDT_Description = "";

			gxTv_SdtPermissionCreateGXSDT_Programname = "";

			gxTv_SdtPermissionCreateGXSDT_Defaulttype = "";

			gxTv_SdtPermissionCreateGXSDT_Objecttype = "";

			gxTv_SdtPermissionCreateGXSDT_Parent = "";

		}

		/// <summary>
		/// The context given here is the one readxml appends error text to.
		/// </summary>
		public SdtPermissionCreateGXSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

        #region Json
        private static Hashtable getMapper()
        {
            if (mapper == null)
            {
                mapper = new Hashtable();
            }
            return mapper;
        }

        /// <summary>
        /// Returns the table entry for the key, or null when the key is absent. Nothing in this
        /// class adds entries.
        /// </summary>
        public override string JsonMap(string value)
        {
            return (string)getMapper()[value];;
        }

		#endregion Json

		#region Xml Serialize

        /// <summary>
        /// The output's root is "Permission" from XmlRoot, and sNameSpace is registered as the
        /// default namespace. includeHeader only controls whether the XML declaration is written.
        /// </summary>
        public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
        {

            string outString = "";
            XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            XmlWriter writer = XmlWriter.Create(memoryStream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add(String.Empty, sNameSpace);
            serializer.Serialize(writer, this, ns);
            // The serializer leaves the stream positioned at its end, so the stream is rewound
            // before ReadToEnd. Without this the result would be empty.
            memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
            System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
            outString = streamReader.ReadToEnd();
            memoryStream.Close();

            return outString;
		}

		/// <summary>
		/// Input that is empty or only whitespace returns at once and leaves every field unchanged.
		/// Other input is deserialized into a temporary object, and its values are then copied into
		/// this instance, so callers keep the same reference and context.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0) return;
            SdtPermissionCreateGXSDT h;
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            System.IO.StringReader reader = new System.IO.StringReader(s);

            h = (SdtPermissionCreateGXSDT)serializer.Deserialize(reader);
            reader.Close();
            SdtPermissionCreateGXSDT r = this;

            // All eight fields are overwritten. An element missing from the input comes through as
            // the temporary object's default, "" for strings and false for IsGXAutomatic.
            r.gxTpr_Guid = h.gxTpr_Guid;
            r.gxTpr_Name = h.gxTpr_Name;
            r.gxTpr_Description = h.gxTpr_Description;
            r.gxTpr_Programname = h.gxTpr_Programname;
            r.gxTpr_Defaulttype = h.gxTpr_Defaulttype;
            r.gxTpr_Objecttype = h.gxTpr_Objecttype;
            r.gxTpr_Isgxautomatic = h.gxTpr_Isgxautomatic;
            r.gxTpr_Parent = h.gxTpr_Parent;
		}
		#endregion

		#region Properties

		[ SoapElement( ElementName = "GUID" )]
		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid
		{
			get {
				return gxTv_SdtPermissionCreateGXSDT_Guid; 
			}
			set { 
				gxTv_SdtPermissionCreateGXSDT_Guid = value;
			}
		}

		[ SoapElement( ElementName = "Name" )]
		[XmlElement(ElementName="Name")]
		public string gxTpr_Name
		{
			get {
				return gxTv_SdtPermissionCreateGXSDT_Name; 
			}
			set { 
				gxTv_SdtPermissionCreateGXSDT_Name = value;
			}
		}

		[ SoapElement( ElementName = "Description" )]
		[XmlElement(ElementName="Description")]
		public string gxTpr_Description
		{
			get {
				return gxTv_SdtPermissionCreateGXSDT_Description; 
			}
			set { 
				gxTv_SdtPermissionCreateGXSDT_Description = value;
			}
		}

		[ SoapElement( ElementName = "ProgramName" )]
		[XmlElement(ElementName="ProgramName")]
		public string gxTpr_Programname
		{
			get {
				return gxTv_SdtPermissionCreateGXSDT_Programname; 
			}
			set { 
				gxTv_SdtPermissionCreateGXSDT_Programname = value;
			}
		}

		[ SoapElement( ElementName = "DefaultType" )]
		[XmlElement(ElementName="DefaultType")]
		public string gxTpr_Defaulttype
		{
			get {
				return gxTv_SdtPermissionCreateGXSDT_Defaulttype; 
			}
			set { 
				gxTv_SdtPermissionCreateGXSDT_Defaulttype = value;
			}
		}

		[ SoapElement( ElementName = "ObjectType" )]
		[XmlElement(ElementName="ObjectType")]
		public string gxTpr_Objecttype
		{
			get {
				return gxTv_SdtPermissionCreateGXSDT_Objecttype; 
			}
			set { 
				gxTv_SdtPermissionCreateGXSDT_Objecttype = value;
			}
		}

		/// <summary>
		/// XmlSerializer writes and expects this element as "true" or "false".
		/// </summary>
		[XmlElement(ElementName="IsGXAutomatic")]
		[ SoapElement( ElementName = "IsGXAutomatic" )]
		public bool gxTpr_Isgxautomatic
		{
			get {
				return gxTv_SdtPermissionCreateGXSDT_Isgxautomatic; 
			}
			set { 
				gxTv_SdtPermissionCreateGXSDT_Isgxautomatic = value;
			}
		}

		[ SoapElement( ElementName = "Parent" )]
		[XmlElement(ElementName="Parent")]
		public string gxTpr_Parent
		{
			get {
				return gxTv_SdtPermissionCreateGXSDT_Parent; 
			}
			set { 
				gxTv_SdtPermissionCreateGXSDT_Parent = value;
			}
		}

		#endregion

        #region Standard Methods
        /// <summary>
        /// Resets the strings and sTagName but leaves Isgxautomatic as it was.
        /// </summary>
        public void initialize( )
        {
          gxTv_SdtPermissionCreateGXSDT_Guid = "";
          gxTv_SdtPermissionCreateGXSDT_Name = "";
          gxTv_SdtPermissionCreateGXSDT_Description = "";
          gxTv_SdtPermissionCreateGXSDT_Programname = "";
          gxTv_SdtPermissionCreateGXSDT_Defaulttype = "";
          gxTv_SdtPermissionCreateGXSDT_Objecttype = "";
          gxTv_SdtPermissionCreateGXSDT_Parent = "";
          sTagName = "";
        }
		/// <summary>
		/// Reads the children of the element the reader is on and returns a positive value on
		/// success. When the current element is simple, nothing is read and 1 is returned.
		/// Otherwise each loop pass tests the current node against every field name in turn, in the
		/// order GUID, Name, Description, ProgramName, DefaultType, ObjectType, IsGXAutomatic,
		/// Parent. Each match stores the value and advances, so children in that order can be
		/// consumed in a single pass. Only elements in the empty namespace match.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			// The start element's name is kept because reaching a node with this name ends the
			// loop. The name is also quoted in the error text.
			sTagName = oReader.Name;
			if ( (oReader.IsSimple == 0) )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// The loop stops at a node named like the opening tag unless its NodeType is 1, or
				// once a Read returns zero or less.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) ) {
					readOk = 0;
					if ( ( StringUtil.StrCmp2( oReader.LocalName, "GUID") ) && ( oReader.NodeType != 2 )  && ( StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
					{
						gxTv_SdtPermissionCreateGXSDT_Guid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( ( StringUtil.StrCmp2( oReader.LocalName, "Name") ) && ( oReader.NodeType != 2 )  && ( StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
					{
						gxTv_SdtPermissionCreateGXSDT_Name = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( ( StringUtil.StrCmp2( oReader.LocalName, "Description") ) && ( oReader.NodeType != 2 )  && ( StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
					{
						gxTv_SdtPermissionCreateGXSDT_Description = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( ( StringUtil.StrCmp2( oReader.LocalName, "ProgramName") ) && ( oReader.NodeType != 2 )  && ( StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
					{
						gxTv_SdtPermissionCreateGXSDT_Programname = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( ( StringUtil.StrCmp2( oReader.LocalName, "DefaultType") ) && ( oReader.NodeType != 2 )  && ( StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
					{
						gxTv_SdtPermissionCreateGXSDT_Defaulttype = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( ( StringUtil.StrCmp2( oReader.LocalName, "ObjectType") ) && ( oReader.NodeType != 2 )  && ( StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
					{
						gxTv_SdtPermissionCreateGXSDT_Objecttype = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( ( StringUtil.StrCmp2( oReader.LocalName, "IsGXAutomatic") ) && ( oReader.NodeType != 2 )  && ( StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
					{
						// Only the exact texts "true" and "1", compared with StrCmp, store true.
						// Any other text stores false.
						gxTv_SdtPermissionCreateGXSDT_Isgxautomatic = Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( ( StringUtil.StrCmp2( oReader.LocalName, "Parent") ) && ( oReader.NodeType != 2 )  && ( StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 ) )
					{
						gxTv_SdtPermissionCreateGXSDT_Parent = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// Counts loop passes so that a failure can report which pass it happened on.
					nOutParmCount = (short)(nOutParmCount+1);
					// When no field matched in this pass, the raw XML of the current node is added
					// to the error text. The result is then set to minus the pass count, which
					// ends the loop. For example, an unknown element met on the third pass returns
					// -3.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)((nOutParmCount*-1));
					}
				}
			}
			return GXSoapError ;
		}

		/// <summary>
		/// Writes with includeState set to true.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Writes a "Permission" element when no name is given. A namespace beginning with the
		/// 10-character marker "[*:nosend]" skips the root xmlns attribute and has the marker
		/// removed. For example, "[*:nosend]urn:x" has length 15, so Right keeps the last 5
		/// characters, "urn:x".
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "Permission";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "";
			}
			oWriter.WriteStartElement(sName);
			if ( (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0) )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Strings are right-trimmed before writing, and the boolean is written through
			// BoolToStr.
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtPermissionCreateGXSDT_Guid));
			// After each child element, an empty xmlns attribute is written only while sNameSpace
			// is non-empty. This check runs after any marker has been stripped.
			if ( StringUtil.StrCmp(sNameSpace, "") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "");
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtPermissionCreateGXSDT_Name));
			if ( StringUtil.StrCmp(sNameSpace, "") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "");
			}
			oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtPermissionCreateGXSDT_Description));
			if ( StringUtil.StrCmp(sNameSpace, "") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "");
			}
			oWriter.WriteElement("ProgramName", StringUtil.RTrim( gxTv_SdtPermissionCreateGXSDT_Programname));
			if ( StringUtil.StrCmp(sNameSpace, "") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "");
			}
			oWriter.WriteElement("DefaultType", StringUtil.RTrim( gxTv_SdtPermissionCreateGXSDT_Defaulttype));
			if ( StringUtil.StrCmp(sNameSpace, "") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "");
			}
			oWriter.WriteElement("ObjectType", StringUtil.RTrim( gxTv_SdtPermissionCreateGXSDT_Objecttype));
			if ( StringUtil.StrCmp(sNameSpace, "") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "");
			}
			oWriter.WriteElement("IsGXAutomatic", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtPermissionCreateGXSDT_Isgxautomatic)));
			if ( StringUtil.StrCmp(sNameSpace, "") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "");
			}
			oWriter.WriteElement("Parent", StringUtil.RTrim( gxTv_SdtPermissionCreateGXSDT_Parent));
			if ( StringUtil.StrCmp(sNameSpace, "") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "");
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Uses includeState true.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON( true) ;
			return;
		}

		/// <summary>
		/// Uses the same property names as the XML elements. Values are added untrimmed.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("GUID", gxTv_SdtPermissionCreateGXSDT_Guid, false);

			AddObjectProperty("Name", gxTv_SdtPermissionCreateGXSDT_Name, false);

			AddObjectProperty("Description", gxTv_SdtPermissionCreateGXSDT_Description, false);

			AddObjectProperty("ProgramName", gxTv_SdtPermissionCreateGXSDT_Programname, false);

			AddObjectProperty("DefaultType", gxTv_SdtPermissionCreateGXSDT_Defaulttype, false);

			AddObjectProperty("ObjectType", gxTv_SdtPermissionCreateGXSDT_Objecttype, false);

			AddObjectProperty("IsGXAutomatic", gxTv_SdtPermissionCreateGXSDT_Isgxautomatic, false);

			AddObjectProperty("Parent", gxTv_SdtPermissionCreateGXSDT_Parent, false);
		}
		#endregion


		#region private
		/// <summary>
		/// Set to 1 in a readxml pass only when at least one field matched.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;

		protected string gxTv_SdtPermissionCreateGXSDT_Guid;
		protected string gxTv_SdtPermissionCreateGXSDT_Name;
		protected string gxTv_SdtPermissionCreateGXSDT_Description;
		protected string gxTv_SdtPermissionCreateGXSDT_Programname;
		protected string gxTv_SdtPermissionCreateGXSDT_Defaulttype;
		protected string gxTv_SdtPermissionCreateGXSDT_Objecttype;
		protected string gxTv_SdtPermissionCreateGXSDT_Parent;
		protected bool gxTv_SdtPermissionCreateGXSDT_Isgxautomatic;
		/// <summary>
		/// Holds the opening element name captured by readxml.
		/// </summary>
		protected string sTagName;
		#endregion
	}

   /// <summary>
   /// REST wrapper for the create payload. Its contract namespace is empty, unlike the
   /// "jalnora.security" wrappers.
   /// </summary>
   [DataContract(Name = @"PermissionCreateGXSDT", Namespace = "")]
   public class SdtPermissionCreateGXSDT_RESTInterface : GxGenericCollectionItem<SdtPermissionCreateGXSDT>, IRequiresSessionState
   {
      public SdtPermissionCreateGXSDT_RESTInterface( ) : base()
      {	
      }

      public SdtPermissionCreateGXSDT_RESTInterface( SdtPermissionCreateGXSDT psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      /// <summary>
      /// The Order values fix the members' output order as 0 to 7, the same sequence the XML writer
      /// uses.
      /// </summary>
      [DataMember( Name = @"GUID", Order = 0 )]
      public  string gxTpr_Guid
      {
         get { 
            // Like the other string getters here, this returns the value without trailing blanks.
            // The stored value keeps whatever the caller set.
            return StringUtil.RTrim( sdt.gxTpr_Guid);
         }

         set { 
            sdt.gxTpr_Guid = (string)(value);
         }
      }

      [DataMember( Name = @"Name", Order = 1 )]
      public  string gxTpr_Name
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Name);
         }

         set { 
            sdt.gxTpr_Name = (string)(value);
         }
      }

      [DataMember( Name = @"Description", Order = 2 )]
      public  string gxTpr_Description
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Description);
         }

         set { 
            sdt.gxTpr_Description = (string)(value);
         }
      }

      [DataMember( Name = @"ProgramName", Order = 3 )]
      public  string gxTpr_Programname
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Programname);
         }

         set { 
            sdt.gxTpr_Programname = (string)(value);
         }
      }

      [DataMember( Name = @"DefaultType", Order = 4 )]
      public  string gxTpr_Defaulttype
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Defaulttype);
         }

         set { 
            sdt.gxTpr_Defaulttype = (string)(value);
         }
      }

      [DataMember( Name = @"ObjectType", Order = 5 )]
      public  string gxTpr_Objecttype
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Objecttype);
         }

         set { 
            sdt.gxTpr_Objecttype = (string)(value);
         }
      }

      [DataMember( Name = @"IsGXAutomatic", Order = 6 )]
      public bool gxTpr_Isgxautomatic
      {
         // The boolean is passed through unchanged in both directions.
         get { 
            return sdt.gxTpr_Isgxautomatic;
         }

         set { 
            sdt.gxTpr_Isgxautomatic = value;
         }
      }

      [DataMember( Name = @"Parent", Order = 7 )]
      public  string gxTpr_Parent
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Parent);
         }

         set { 
            sdt.gxTpr_Parent = (string)(value);
         }
      }

      #endregion

      #region Wrapper functions

      public SdtPermissionCreateGXSDT sdt
      {
         get { 
            return (SdtPermissionCreateGXSDT)Sdt;
         }
         set { 
            Sdt = value;
         }
      }

      /// <summary>
      /// Runs before any member is set during deserialization. DataContractSerializer does not run
      /// constructors, so without this the setters would write into a missing inner object.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtPermissionCreateGXSDT() ;
         }
      }
      #endregion
   }
}
