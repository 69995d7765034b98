/*
 * Two serializable data classes carry the user properties and user attributes of a login response
 * as Id/Value pairs in the "GAM" XML namespace. Each class converts itself to and from XML in two
 * ways. ToXml and FromXml use the .NET XmlSerializer, driven by the attributes on the properties.
 * readxml and writexml walk a GeneXus reader or writer one element at a time. ToJSON adds the same
 * fields as object properties, and the attribute class also holds a boolean flag and a collection
 * of Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT items, whose XML it hands to the collection's own
 * read and write methods.
 */
using GeneXus.Utils;
using System.Xml.Serialization;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// One Id/Value property pair. The XmlType and XmlRoot attributes give the serialized element
	/// the name GAMWSLoginOutUserPropSDT in the GAM namespace, and XmlSerializerFormat makes WCF
	/// use XmlSerializer for it.
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlType(TypeName="GAMWSLoginOutUserPropSDT", Namespace="GAM")]
	[System.Xml.Serialization.XmlRoot(ElementName="GAMWSLoginOutUserPropSDT")]
	[System.ServiceModel.XmlSerializerFormat]
	public  class Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT : GeneXus.Utils.GxUserType
	{
	   /// <summary>
	   /// The static map is shared by every instance, and JsonMap only ever creates it empty, so a
	   /// Hashtable lookup of an absent key returns null.
	   /// </summary>
	   static System.Collections.Hashtable mapper;

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor. The strings start empty so that
		/// writexml and ToJSON never see null, but context is not assigned here, and readxml writes
		/// its errors through context.
		/// </summary>
		public Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Id = "";

			gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Value = "";
		}

		/// <summary>
		/// This constructor stores the context before initialize runs, so later readxml error
		/// messages have somewhere to go.
		/// </summary>
		public Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT( GeneXus.Application.IGxContext context )
		{
			this.context = context;
			initialize();
		}
	   public override string JsonMap( string value )
	   {
	      if (mapper == null)
	      {
	         mapper = new System.Collections.Hashtable();
	      }
	      return (string)mapper[value]; ;
	   }

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sSchemaSystemName = sNameSpace;
			string sXml;
			// The serializer's default namespace is the caller's sNameSpace, not a fixed "GAM", so
			// the output namespace follows the argument.
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sSchemaSystemName);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			// The XML declaration is written only when includeHeader is true.
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(memoryStream, new System.Xml.XmlWriterSettings{OmitXmlDeclaration = !includeHeader});
			System.Xml.Serialization.XmlSerializerNamespaces xmlSerializerNamespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
			// Mapping the empty prefix to the namespace writes the elements without a prefix.
			xmlSerializerNamespaces.Add(string.Empty, sSchemaSystemName);
			serializer.Serialize(writer, this, xmlSerializerNamespaces);
			// Serialize leaves the stream positioned at its end, so it is rewound before the text
			// is read back.
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader reader = new System.IO.StreamReader(memoryStream);
			sXml = reader.ReadToEnd();
			memoryStream.Close();
			return sXml;
		}

		/// <summary>
		/// XmlSerializer always builds a new object, so this method deserializes into a temporary
		/// and then copies each property into this instance. Input that is empty or only whitespace
		/// returns early and leaves the fields unchanged, and a null s throws at Trim.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT obj = this;
		
			if (s.Trim().Length == 0)
			   return;
			// Unlike ToXml, deserialization always expects the "GAM" namespace.
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GAM");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			obj = (Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT)serializer.Deserialize(sr);
			sr.Close();
			Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT obj1;
			obj1 = this;
			obj1.gxTpr_Id = obj.gxTpr_Id;

			obj1.gxTpr_Value = obj.gxTpr_Value;

		}

		/// <summary>
		/// On success this returns 1 or the last positive read status. When a child element is not
		/// recognized, it returns the negative count of loop passes made so far. For example, if
		/// the third pass meets an unknown element, the result is -3.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			// sTagName remembers the opening element's name, so the loop can stop when the reader
			// comes back to a node of that name.
			sTagName = oReader.Name;
			// When IsSimple is nonzero, no children are read, 1 is returned, and the fields keep
			// their earlier values.
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// The loop ends when the reader is on a node named sTagName whose NodeType is not
				// 1, or when a read returns zero or less.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					// Elements match only on local name plus the exact "GAM" namespace, so an Id
					// in any other namespace ends up on the error path below.
					if ( ( StringUtil.StrCmp2(oReader.LocalName, "Id") && ( oReader.NodeType != 2 ) ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Id = oReader.Value;
						// readOk reflects the status before this element was consumed. The Read
						// call that follows moves the reader on to the next node.
						if ( GXSoapError > 0 )
						{
						readOk = 1;
					}
						GXSoapError = oReader.Read();
					}
					// These if blocks do not exclude each other. When Value directly follows Id,
					// both are consumed in the same pass, so nOutParmCount counts passes, not
					// elements.
					if ( ( StringUtil.StrCmp2(oReader.LocalName, "Value") && ( oReader.NodeType != 2 ) ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Value = oReader.Value;
						if ( GXSoapError > 0 )
						{
						readOk = 1;
					}
						GXSoapError = oReader.Read();
					}
					// A pass that matched nothing sets readOk to 0. It appends the raw XML to
					// context.sSOAPErrMsg and makes GXSoapError negative, which also ends the
					// loop.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + GeneXus.Utils.StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
			}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			this.writexml(oWriter, sName, sNameSpace, true);
			return  ;
		}

		/// <summary>
		/// A blank name or namespace falls back to the type's defaults, GAMWSLoginOutUserPropSDT
		/// and "GAM".
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMWSLoginOutUserPropSDT";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker "[*:nosend]" means the xmlns
			// attribute must not be written. The marker is then stripped, so "[*:nosend]GAM"
			// becomes "GAM" for the checks that follow.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Values are right-trimmed, so trailing spaces are not sent.
			oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Id));
			// When the effective namespace is not "GAM", an xmlns="GAM" attribute is written after
			// each child.
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Value));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteEndElement();
			return  ;
		}

		public override void ToJSON( ) 
		{
			ToJSON(true) ;
		}

		public  override void ToJSON(bool includeState)
		{
			AddObjectProperty("Id", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Id, false);
			AddObjectProperty("Value", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Value, false);
			return  ;
		}

	#region Properties

		/// <summary>
		/// These attributes are what XmlSerializer reads in ToXml and FromXml. The readxml and
		/// writexml path uses the element names written out in code instead.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="Id", Namespace="GAM")]
		[System.Xml.Serialization.SoapElement(ElementName="Id" )]
		public  string gxTpr_Id
		{
			get { 
				return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Id; 
			}
			set { 
				 gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Id = value;
			}
		}

		[System.Xml.Serialization.XmlElement(ElementName="Value", Namespace="GAM")]
		[System.Xml.Serialization.SoapElement(ElementName="Value" )]
		public  string gxTpr_Value
		{
			get { 
				return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Value; 
			}
			set { 
				 gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Value = value;
			}
		}

		#endregion

		/// <summary>
		/// initialize resets the values and sTagName but not readOk or nOutParmCount, which readxml
		/// sets on every call anyway.
		/// </summary>
		public  void initialize( )
		{
			gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Id = "";
			gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Value = "";
			sTagName = "";
			return  ;
		}

		#region Declaration

		/// <summary>
		/// readOk, nOutParmCount and sTagName are working state for readxml. Because they are
		/// instance fields, every readxml call on the same object shares them.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
	   protected string gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Id;

	   protected string gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_Value;

		protected string sTagName;

		#endregion

		#pragma warning restore 219, 162
	}

	/// <summary>
	/// An attribute entry with a multi-value flag and an item collection. XmlInclude lets
	/// XmlSerializer recognise the Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT item type when it
	/// meets it.
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlType(TypeName="GAMWSLoginOutUserAttSDT", Namespace="GAM")]
	[System.Xml.Serialization.XmlRoot(ElementName="GAMWSLoginOutUserAttSDT")]
	[System.Xml.Serialization.XmlInclude(typeof(Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT))]
	[System.ServiceModel.XmlSerializerFormat]
	public  class Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT : GeneXus.Utils.GxUserType
	{
	   static System.Collections.Hashtable mapper;

		/// <summary>
		/// Ismultivalue keeps its default of false here, and Multivalues stays null until something
		/// creates it.
		/// </summary>
		public Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Id = "";

			gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Value = "";
		}

		public Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT( GeneXus.Application.IGxContext context )
		{
			this.context = context;
			initialize();
		}
	   public override string JsonMap( string value )
	   {
	      if (mapper == null)
	      {
	         mapper = new System.Collections.Hashtable();
	      }
	      return (string)mapper[value]; ;
	   }

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sSchemaSystemName = sNameSpace;
			string sXml;
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sSchemaSystemName);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(memoryStream, new System.Xml.XmlWriterSettings{OmitXmlDeclaration = !includeHeader});
			System.Xml.Serialization.XmlSerializerNamespaces xmlSerializerNamespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
			xmlSerializerNamespaces.Add(string.Empty, sSchemaSystemName);
			serializer.Serialize(writer, this, xmlSerializerNamespaces);
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader reader = new System.IO.StreamReader(memoryStream);
			sXml = reader.ReadToEnd();
			memoryStream.Close();
			return sXml;
		}

		public override void FromXml(string s, string name)
		{
			Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT obj = this;
		
			if (s.Trim().Length == 0)
			   return;
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GAM");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			obj = (Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT)serializer.Deserialize(sr);
			sr.Close();
			Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT obj1;
			obj1 = this;
			obj1.gxTpr_Id = obj.gxTpr_Id;

			obj1.gxTpr_Ismultivalue = obj.gxTpr_Ismultivalue;

			obj1.gxTpr_Value = obj.gxTpr_Value;

			// This copies the collection reference from the deserialized temporary and replaces
			// any collection this instance held before.
			obj1.gxTpr_Multivalues = obj.gxTpr_Multivalues;

		}

		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					if ( ( StringUtil.StrCmp2(oReader.LocalName, "Id") && ( oReader.NodeType != 2 ) ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Id = oReader.Value;
						if ( GXSoapError > 0 )
						{
						readOk = 1;
					}
						GXSoapError = oReader.Read();
					}
					if ( ( StringUtil.StrCmp2(oReader.LocalName, "IsMultiValue") && ( oReader.NodeType != 2 ) ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						// The flag becomes true only when the text is "true" or "1". Values such
						// as "false", "0" or empty text give false.
						gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Ismultivalue = System.Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0) || (StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( GXSoapError > 0 )
						{
						readOk = 1;
					}
						GXSoapError = oReader.Read();
					}
					if ( ( StringUtil.StrCmp2(oReader.LocalName, "Value") && ( oReader.NodeType != 2 ) ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Value = oReader.Value;
						if ( GXSoapError > 0 )
						{
						readOk = 1;
					}
						GXSoapError = oReader.Read();
					}
					if ( ( StringUtil.StrCmp2(oReader.LocalName, "MultiValues") && ( oReader.NodeType != 2 ) ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						// The collection is created the first time a MultiValues element appears,
						// using the current context.
						if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues == null )
						{
							gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues = new GxObjectCollection( context, "GAMWSLoginOutUserAttMVSDT", "GAM", "Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT", "Jalnora.Security.API.MySQL");
						}
						// A MultiValues element whose IsSimple is nonzero leaves the collection
						// empty, and the earlier status is kept.
						if ( oReader.IsSimple == 0 )
						{
							// The collection reads its own GAMWSLoginOutUserAttMVSDT items inside
							// MultiValues, and its status becomes the status of this pass.
							GXSoapError = gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues.readxmlcollection(oReader, "MultiValues", "GAMWSLoginOutUserAttMVSDT");
						}
						if ( GXSoapError > 0 )
						{
						readOk = 1;
					}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + GeneXus.Utils.StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
			}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			this.writexml(oWriter, sName, sNameSpace, true);
			return  ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMWSLoginOutUserAttSDT";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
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
			oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Id));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// The boolean is written as text through BoolToStr, the form the "true" or "1" test in
			// readxml reads back.
			oWriter.WriteElement("IsMultiValue", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Ismultivalue)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Value));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// MultiValues is left out only when the collection is null. A collection that exists
			// but is empty is still written.
			if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues != null )
			{
				string sNameSpace1;
				// When this element is already in "GAM", the marker stops the collection from
				// declaring xmlns again. Otherwise plain "GAM" makes the collection declare it.
				if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
				{
					sNameSpace1 = "[*:nosend]GAM";
				}
				else
				{
					sNameSpace1 = "GAM";
				}
				gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues.writexmlcollection(oWriter, "MultiValues", sNameSpace1, "GAMWSLoginOutUserAttMVSDT", sNameSpace1);
			}
			oWriter.WriteEndElement();
			return  ;
		}

		public override void ToJSON( ) 
		{
			ToJSON(true) ;
		}

		public  override void ToJSON(bool includeState)
		{
			AddObjectProperty("Id", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Id, false);
			AddObjectProperty("IsMultiValue", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Ismultivalue, false);
			AddObjectProperty("Value", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Value, false);
			// As in writexml, MultiValues is added to the JSON only when the collection exists.
			if (gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues != null)
			{
				AddObjectProperty("MultiValues", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues, false);
			}
			return  ;
		}

	#region Properties

		[System.Xml.Serialization.XmlElement(ElementName="Id", Namespace="GAM")]
		[System.Xml.Serialization.SoapElement(ElementName="Id" )]
		public  string gxTpr_Id
		{
			get { 
				return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Id; 
			}
			set { 
				 gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Id = value;
			}
		}

		[System.Xml.Serialization.XmlElement(ElementName="IsMultiValue", Namespace="GAM")]
		[System.Xml.Serialization.SoapElement(ElementName="IsMultiValue" )]
		public  bool gxTpr_Ismultivalue
		{
			get { 
				return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Ismultivalue; 
			}
			set { 
				 gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Ismultivalue = value;
			}
		}

		[System.Xml.Serialization.XmlElement(ElementName="Value", Namespace="GAM")]
		[System.Xml.Serialization.SoapElement(ElementName="Value" )]
		public  string gxTpr_Value
		{
			get { 
				return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Value; 
			}
			set { 
				 gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Value = value;
			}
		}

		/// <summary>
		/// This is the view of the collection that XmlSerializer sees. Its getter creates an empty
		/// collection on demand, so ToXml always gives Multivalues a value. The cast to
		/// GxObjectCollection requires that any collection assigned through gxTpr_Multivalues be of
		/// that class.
		/// </summary>
		[System.Xml.Serialization.XmlArray(ElementName="MultiValues", Namespace="GAM")]
		[System.Xml.Serialization.XmlArrayItem(Type=typeof(Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT ), ElementName="GAMWSLoginOutUserAttMVSDT"  , Namespace="GAM", IsNullable=false)]
		[System.Xml.Serialization.SoapElement(ElementName="MultiValues" )]
		public GxObjectCollection gxTpr_Multivalues_GxObjectCollection
		{
			get { 
				if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues == null )
				{
					gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues = new GxObjectCollection( context, "GAMWSLoginOutUserAttMVSDT", "GAM", "Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues ;
			}
			set {
				if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues == null )
				{
					gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues = new GxObjectCollection( context, "GAMWSLoginOutUserAttMVSDT", "GAM", "Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues = value;
			}
		}

		/// <summary>
		/// XmlIgnore keeps the interface-typed view from being serialized a second time. Reading
		/// this getter also creates the collection, after which writexml and ToJSON include an
		/// empty MultiValues.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.Xml.Serialization.SoapIgnore]
		public GeneXus.Utils.IGxCollection gxTpr_Multivalues
		{
			get { 
				if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues == null )
				{
					gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues = new GxObjectCollection( context, "GAMWSLoginOutUserAttMVSDT", "GAM", "Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues ;
			}
			set {
				gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues = value;
			}
		}

		/// <summary>
		/// Setting the collection back to null makes writexml and ToJSON leave MultiValues out
		/// again.
		/// </summary>
		public void gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues_SetNull()
		{
			gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues = null;
		}

		/// <summary>
		/// This checks for null without creating the collection, unlike both getters.
		/// </summary>
		public bool gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues_IsNull()
		{
			if (gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues == null)
			{
				return true;
			}
			return false;
		}
		#endregion

		/// <summary>
		/// initialize resets only the strings and sTagName. Ismultivalue and the collection keep
		/// their values.
		/// </summary>
		public  void initialize( )
		{
			gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Id = "";
			gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Value = "";
			sTagName = "";
			return  ;
		}

		public class gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_80compatibility : Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT {}
		#region Declaration

		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Id;

		protected bool gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Ismultivalue;
		protected string gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Value;

		protected string sTagName;

		/// <summary>
		/// The ObjectCollection attribute records the item type. The collection stays null until
		/// readxml, a getter or a setter assigns it.
		/// </summary>
		[ObjectCollection( ItemType=typeof( Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT ))]
		protected GeneXus.Utils.IGxCollection gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_Multivalues=null ;
		#endregion

		#pragma warning restore 219, 162
	}

}
