/*
 * Holds an input payload made of a collection of property items, each carrying Id, Token and Value
 * strings, and converts it between XML, JSON and a REST data-contract form.
 * SdtGAMOauthAuthentication_in owns the collection field and creates it lazily on first access
 * through either property. SdtPropertySDT holds the three strings of one item. XML goes either
 * through the .NET XmlSerializer (ToXml/FromXml) or through the readxml/writexml pair, which walks
 * a GXXMLReader or GXXMLWriter node by node and appends read failures to context.sSOAPErrMsg.
 * SdtGAMOauthAuthentication_in_RESTInterface wraps an instance for data-contract serialization and
 * exposes the items as SdtPropertySDT_RESTInterface wrappers.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Services;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="GAMOauthAuthentication_in")]
	[XmlType(TypeName="GAMOauthAuthentication_in" , Namespace="jalnora.security" )]
   [XmlInclude(typeof(SdtPropertySDT))]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtGAMOauthAuthentication_in : GxUserType
	{
		/// <summary>
		/// Does not call initialize, so sTagName stays null until readxml assigns it, and context
		/// is not assigned here.
		/// </summary>
		public SdtGAMOauthAuthentication_in( )
		{
                    /* Constructor for serialization */
		}

      public SdtGAMOauthAuthentication_in( IGxContext context )
      {
         this.context = context;
         // Only this constructor assigns context, which is later handed to the collection when it
         // is created lazily.
         initialize();
      }

      /// <summary>
      /// Static, so one table is shared by every instance of this class; nothing in this class adds
      /// entries to it.
      /// </summary>
      private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			// With an empty table every lookup returns null, and a null key makes the Hashtable
			// indexer throw ArgumentNullException.
			return (string)mapper[value]; ;
		}

      /// <summary>
      /// Serializes through XmlSerializer with sNameSpace bound to the empty prefix, so it becomes
      /// the default namespace; includeHeader false omits the XML declaration.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.MemoryStream ms=stream;
			System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(ms, settings);
                        System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces(); 
			ns.Add("", sNameSpace);

			serializer.Serialize(writer, this, ns);
			// Rewinds the memory stream so the reader starts at the first serialized byte instead
			// of the end.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stream);
			string xml;
			xml = sr.ReadToEnd();
			stream.Close();
			return xml;
		}

		/// <summary>
		/// Blank or whitespace-only input returns and leaves the object unchanged; a null string
		/// throws on Trim.
		/// </summary>
		public override  void FromXml(string s, string name)
		{
			if (s.Trim().Length ==0) return;
			SdtGAMOauthAuthentication_in obj;
			// Deserializes into a separate instance using the fixed jalnora.security namespace,
			// whatever name is passed.
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			obj=(SdtGAMOauthAuthentication_in)serializer.Deserialize(sr);
			sr.Close();
			 // Assigns the collection reference, so afterwards this object holds the same
			 // collection that the deserialized object held.
			 gxTpr_Properties = obj.gxTpr_Properties;
		}

      /// <summary>
      /// Returns a positive value on success, or minus the number of children visited so far when a
      /// child is not recognized.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, String sName)
      {
         short GXSoapError = 1;
         sTagName = oReader.Name ;
         // When IsSimple is nonzero the loop is skipped and 1 is returned with nothing read.
         if ( ( oReader.IsSimple == 0 ) )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // Ends when a read fails, or when the reader reaches a node named like the starting
            // tag whose NodeType is not 1; a same-named node of NodeType 1 keeps the loop going.
            while ( ( GXSoapError > 0 ) && ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == 1 ) ) )
            {
               // Reset for each child; only a "properties" element whose read did not fail sets it
               // back to 1.
               readOk = 0;
               if ( StringUtil.StrCmp2( oReader.LocalName, "properties") )
               {
                  if ( gxTv_SdtGAMOauthAuthentication_in_Properties == null )
                  {
                     gxTv_SdtGAMOauthAuthentication_in_Properties = new GxObjectCollection( context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
                  }
                  // A simple "properties" element leaves the new collection empty and still counts
                  // as read, because GXSoapError is still positive from the previous read.
                  if ( oReader.IsSimple == 0 )
                  {
                     GXSoapError = gxTv_SdtGAMOauthAuthentication_in_Properties.readxmlcollection(oReader, "properties", "Item");
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // Worked example: an unrecognized first child makes nOutParmCount 1 and GXSoapError
               // -1, and that negative value ends the loop at once.
               nOutParmCount = (short)(nOutParmCount + 1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  // ReadRawXML appends the raw XML at the current position to the error message
                  // for diagnosis.
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
      {
         // The shorter overload always passes true for sIncludeState.
         this.writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
      {
         String sNameSpace1 ;
         // An empty or blank name falls back to "GAMOauthAuthentication_in", and an empty or blank
         // namespace falls back to jalnora.security.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "GAMOauthAuthentication_in";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character "[*:nosend]" marker suppresses the xmlns
         // attribute. The marker is then stripped, so "[*:nosend]jalnora.security" becomes
         // "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // A null collection produces an empty element with no "properties" child.
         if ( gxTv_SdtGAMOauthAuthentication_in_Properties != null )
         {
            // When the parent already declares jalnora.security, items get the nosend marker so
            // each item does not repeat the same xmlns.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            // Writes a "properties" wrapper with one "Item" element per entry, passing the same
            // namespace for both.
            gxTv_SdtGAMOauthAuthentication_in_Properties.writexmlcollection(oWriter, "properties", sNameSpace1, "Item", sNameSpace1);
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
      }

      public override void ToJSON( bool includeState)
      {
         // A null collection leaves the "properties" key out of the JSON entirely.
         if ( gxTv_SdtGAMOauthAuthentication_in_Properties != null )
         {
            AddObjectProperty("properties", gxTv_SdtGAMOauthAuthentication_in_Properties, false);
         }
      }

      /// <summary>
      /// For XmlSerializer, items named "PropertySDT" read as the compatibility subclass and items
      /// named "Item" read as SdtPropertySDT; an item of exact type SdtPropertySDT is written as
      /// "Item".
      /// </summary>
      [ SoapElement( ElementName = "properties" )]
		[XmlArray( ElementName = "properties"  )]
      [XmlArrayItemAttribute(ElementName="PropertySDT", Type=typeof( gxTv_SdtGAMOauthAuthentication_in_Properties_SdtPropertySDT_80compatibility ), Namespace="jalnora.security", IsNullable=false)]
      [XmlArrayItem(ElementName="Item", Type=typeof( SdtPropertySDT ), Namespace="jalnora.security", IsNullable=false)]
		public GxObjectCollection gxTpr_Properties_GxObjectCollection
		{
			get {
 				if ( gxTv_SdtGAMOauthAuthentication_in_Properties == null )
				{
					gxTv_SdtGAMOauthAuthentication_in_Properties = new GxObjectCollection( context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_SdtGAMOauthAuthentication_in_Properties;
			}

			// The collection created when the field is null is replaced at once by value, so after
			// a set the field holds value even if value is null.
			set {
			 	 if ( gxTv_SdtGAMOauthAuthentication_in_Properties == null )
				{
					gxTv_SdtGAMOauthAuthentication_in_Properties = new GxObjectCollection( context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtGAMOauthAuthentication_in_Properties = value;
			}

		}
		/// <summary>
		/// Hidden from XML and SOAP serialization; the getter creates an empty collection when the
		/// field is null, so reading it never yields null.
		/// </summary>
		[ SoapIgnore]
		[XmlIgnore]
      public IGxCollection gxTpr_Properties
		{
         get
         { 
            if ( gxTv_SdtGAMOauthAuthentication_in_Properties == null )
            {
               gxTv_SdtGAMOauthAuthentication_in_Properties = new GxObjectCollection( context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
            }
             return gxTv_SdtGAMOauthAuthentication_in_Properties ;
         }

         set {
             gxTv_SdtGAMOauthAuthentication_in_Properties = value;
         }
      }


      /// <summary>
      /// Adds no members; it gives XmlArrayItem a distinct type so the element name "PropertySDT"
      /// can map to it.
      /// </summary>
      public class gxTv_SdtGAMOauthAuthentication_in_Properties_SdtPropertySDT_80compatibility : SdtPropertySDT
      {
         public gxTv_SdtGAMOauthAuthentication_in_Properties_SdtPropertySDT_80compatibility( )
         {
         }
      }
      #region Properties

      /// <summary>
      /// After this, IsNull reports true only until either property getter is read, since the
      /// getter creates a new empty collection.
      /// </summary>
      public  void gxTv_SdtGAMOauthAuthentication_in_Properties_SetNull()
      {
         gxTv_SdtGAMOauthAuthentication_in_Properties = null;
         return  ;
      }

      public Boolean gxTv_SdtGAMOauthAuthentication_in_Properties_IsNull()
      {
         if ( gxTv_SdtGAMOauthAuthentication_in_Properties == null )
         {
            return true ;
         }
         return false ;
      }



		#endregion

		/// <summary>
		/// Leaves the collection null; it is created on first access, not here.
		/// </summary>
		public void initialize( )
		{
			sTagName = "";
			return  ;
		}




      #region Declaration
      /// <summary>
      /// Scratch state of readxml held as fields, so all readxml calls on the same instance share
      /// it.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string sTagName;
      [ObjectCollection(ItemType=typeof( SdtPropertySDT ))]
      protected IGxCollection gxTv_SdtGAMOauthAuthentication_in_Properties=null ;
      #endregion
   }
	#region Rest interface
	/// <summary>
	/// One property item, with Id, Token and Value that both constructors start as empty strings.
	/// </summary>
	[XmlType(TypeName="PropertySDT", Namespace="jalnora.security" )]
	[XmlRoot(ElementName="PropertySDT")]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtPropertySDT : GxUserType
	{
		/// <summary>
		/// Sets the three strings but not sTagName, which stays null until readxml runs.
		/// </summary>
		public SdtPropertySDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtPropertySDT_Id = "";

			gxTv_SdtPropertySDT_Token = "";

			gxTv_SdtPropertySDT_Value = "";

		}

		/// <summary>
		/// initialize sets the three strings to empty and also clears sTagName.
		/// </summary>
		public SdtPropertySDT(IGxContext context)
		{
         this.context = context;	
			initialize();
		}
		#region Json
		/// <summary>
		/// Static and separate from the table in SdtGAMOauthAuthentication_in; nothing in this
		/// class adds entries to it.
		/// </summary>
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		#endregion 

      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.MemoryStream ms=stream;
			System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(ms, settings);
                        System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces(); 
			ns.Add("", sNameSpace);

			serializer.Serialize(writer, this, ns);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stream);
			string xml;
			xml = sr.ReadToEnd();
			stream.Close();
			return xml;
		}

		/// <summary>
		/// Same pattern as the outer FromXml: blank input is ignored, and the three strings are
		/// copied from a freshly deserialized instance.
		/// </summary>
		public override  void FromXml(string s, string name)
		{
			if (s.Trim().Length ==0) return;
			SdtPropertySDT obj;
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			obj=(SdtPropertySDT)serializer.Deserialize(sr);
			sr.Close();
			 gxTpr_Id = obj.gxTpr_Id;

			 gxTpr_Token = obj.gxTpr_Token;

			 gxTpr_Value = obj.gxTpr_Value;

		}

      /// <summary>
      /// Follows the same loop and error contract as the outer readxml, with Id, Token and Value in
      /// place of the collection.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, String sName)
      {
         short GXSoapError = 1;
         sTagName = oReader.Name ;
         if ( ( oReader.IsSimple == 0 ) )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            while ( ( GXSoapError > 0 ) && ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == 1 ) ) )
            {
               readOk = 0;
               // These are sequential ifs, not else-if, so after a match advances the reader the
               // next check sees the new node, and several fields can be consumed in one pass.
               if ( StringUtil.StrCmp2( oReader.LocalName, "Id") )
               {
                  // Stores oReader.Value as read, with no trimming or conversion.
                  gxTv_SdtPropertySDT_Id = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Token") )
               {
                  gxTv_SdtPropertySDT_Token = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Value") )
               {
                  gxTv_SdtPropertySDT_Value = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount + 1);
               // A child matching none of Id, Token or Value in this pass makes readOk stay 0,
               // which records the error and ends the loop with a negative code.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
      {
         this.writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
      {
         // An empty or blank name falls back to "PropertySDT", and an empty or blank namespace
         // falls back to jalnora.security.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "PropertySDT";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Values are written right-trimmed, so a stored "abc  " goes out as "abc".
         oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtPropertySDT_Id));
         // The xmlns attribute is written only when the element namespace is not
         // jalnora.security.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Token", StringUtil.RTrim( gxTv_SdtPropertySDT_Token));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_SdtPropertySDT_Value));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
      }

      /// <summary>
      /// Always emits all three keys, empty strings included, so JSON output has a fixed shape.
      /// </summary>
      public override void ToJSON( bool includeState)
      {
         AddObjectProperty("Id", gxTv_SdtPropertySDT_Id, false);

         AddObjectProperty("Token", gxTv_SdtPropertySDT_Token, false);

         AddObjectProperty("Value", gxTv_SdtPropertySDT_Value, false);
      }
		#region Properties

		[SoapElement(ElementName="Id")]
		[XmlElement(ElementName="Id")]
		public string gxTpr_Id
		{
			get { 
				return gxTv_SdtPropertySDT_Id; 
			}
			set { 
				gxTv_SdtPropertySDT_Id = value;
			}
		}

		[XmlElement(ElementName="Token")]
		[SoapElement(ElementName="Token")]
		public string gxTpr_Token
		{
			get { 
				return gxTv_SdtPropertySDT_Token; 
			}
			set { 
				gxTv_SdtPropertySDT_Token = value;
			}
		}

		[SoapElement(ElementName="Value")]
		[XmlElement(ElementName="Value")]
		public string gxTpr_Value
		{
			get { 
				return gxTv_SdtPropertySDT_Value; 
			}
			set { 
				gxTv_SdtPropertySDT_Value = value;
			}
		}



		#endregion

		/// <summary>
		/// Restores the same empty defaults as the parameterless constructor, plus sTagName.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtPropertySDT_Id = "";
			gxTv_SdtPropertySDT_Token = "";
			gxTv_SdtPropertySDT_Value = "";
			sTagName = "";
		}




      #region Declaration
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtPropertySDT_Id ;
      protected string gxTv_SdtPropertySDT_Token ;
      protected string sTagName;
      protected string gxTv_SdtPropertySDT_Value ;
      #endregion
   }
   /// <summary>
   /// Data-contract wrapper around SdtGAMOauthAuthentication_in; IRequiresSessionState marks it as
   /// needing read-write session state in an ASP.NET request.
   /// </summary>
   [DataContract(Name=@"GAMOauthAuthentication_in", Namespace="jalnora.security")]
	public class SdtGAMOauthAuthentication_in_RESTInterface : GxGenericCollectionItem<SdtGAMOauthAuthentication_in>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMOauthAuthentication_in_RESTInterface() : base()
		{	
		}

		/// <summary>
		/// Wraps psdt directly instead of copying it, so changes made through the wrapper reach
		/// psdt.
		/// </summary>
		public SdtGAMOauthAuthentication_in_RESTInterface( SdtGAMOauthAuthentication_in psdt ) : base(psdt)
		{	
		}

      #region Rest Properties
      /// <summary>
      /// The getter builds a new wrapper collection on every call over the underlying items, which
      /// creates them lazily if they are null.
      /// </summary>
      [DataMember(Name="properties", Order=0)]
		public GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Properties
		{
			get { 
				return new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties);
			}
			set { 
				// Hands the underlying collection to value.LoadCollection, so the items of the
				// incoming wrapper end up in the wrapped object.
				value.LoadCollection(sdt.gxTpr_Properties);
			}
		}
		#endregion
		/// <summary>
		/// Typed view of the base Sdt; the cast throws if Sdt holds some other type.
		/// </summary>
		public SdtGAMOauthAuthentication_in sdt
		{
			get { 
				return (SdtGAMOauthAuthentication_in)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so this creates an instance before
		/// member setters run, preventing a null sdt in the gxTpr_Properties setter; that instance
		/// has no context.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMOauthAuthentication_in() ;
			}
		}
	}
	#endregion
}
