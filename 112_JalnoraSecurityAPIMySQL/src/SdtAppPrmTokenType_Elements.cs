/*
 * Holds one element entry of an AppPrmTokenType: a name, a description, an order number, a WS host
 * and a WS name. Beside those it carries editing state: Mode, Modified, Initialized and a "_Z"
 * companion for each data field. The entry converts to and from XML and JSON in two ways. ToXml
 * and FromXml go through the .NET XmlSerializer over the gxTpr_ properties, while readxml and
 * writexml stream element by element through the GeneXus reader and writer. Every path sends the
 * editing state only when the caller asks for it, and most property setters raise Modified.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using Jalnora.Security;
namespace Jalnora.Security.API.MySQL
{
    /// <summary>
    /// The XmlRoot and XmlType names and the "jalnora.security" namespace must agree with the
    /// default element name in writexml and the namespace that FromXml deserializes with, or the
    /// two XML paths stop reading each other's output.
    /// </summary>
    [Serializable]
    [XmlSerializerFormat]
    [XmlRoot(ElementName = "AppPrmTokenType.Elements")]
    [XmlType(TypeName = "AppPrmTokenType.Elements" , Namespace = "jalnora.security" )]
    public class SdtAppPrmTokenType_Elements : GxSilentTrnSdt, IGxSilentTrnGridItem
    {
        /// <summary>
        /// Created empty on the first JsonMap call and shared by all instances; nothing in this
        /// class ever adds an entry to it.
        /// </summary>
        private static Hashtable mapper;
        /// <summary>
        /// XmlSerializer uses this constructor, including for the temporary object that FromXml
        /// builds. It does not call initialize, so the order field keeps its default of 0 here
        /// instead of the 1 that initialize sets.
        /// </summary>
        public SdtAppPrmTokenType_Elements( )
        {
            /* Constructor for serialization */
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename = "";
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc = "";
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost = "";
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname = "";
            gxTv_SdtAppPrmTokenType_Elements_Mode = "";
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename_Z = "";
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc_Z = "";
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost_Z = "";
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname_Z = "";
        }

        /// <summary>
        /// Stores the context, which readxml later uses for error text, records the calling
        /// assembly, and then sets the field defaults through initialize.
        /// </summary>
        public SdtAppPrmTokenType_Elements(IGxContext context)
        {
            this.context = context;
            constructorCallingAssembly = Assembly.GetCallingAssembly();
            initialize();
        }

        /// <summary>
        /// Looks the value up in the shared map. Since the map is never filled, the result is null
        /// for every key, whichever instance calls it.
        /// </summary>
        public override string JsonMap( string value )
        {
            if ( mapper == null )
            {
                mapper = new Hashtable();
            }
            return (string)mapper[value] ;
        }

        /// <summary>
        /// Builds a new property set on every call, so callers can change the returned object
        /// without affecting later calls.
        /// </summary>
        public override GXProperties  GetMetadata( )
        {
            GXProperties metadata = new GXProperties();
            metadata.Set("Name", "Elements");
            metadata.Set("BT", "AppPrmTokenTypeEle");
            // The key list and the foreign key list are JSON text inside plain strings, so the
            // inner quotes must stay escaped.
            metadata.Set("PK", "[ \"AppPrmTokenEleName\" ]");
            metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppId\",\"AppPrmTokenTypeGUID\" ],\"FKMap\":[  ] } ]");
            metadata.Set("AllowInsert", "True");
            metadata.Set("AllowUpdate", "True");
            metadata.Set("AllowDelete", "True");
            return metadata ;
        }

        /// <summary>
        /// Shared by all threads, and only the stateless path of ToXml uses it. The .NET framework
        /// reuses its generated assemblies only for serializers built from a type, or from a type
        /// and a default namespace. A serializer built with overrides is therefore stored here and
        /// reused instead of being built again on each call.
        /// </summary>
        private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// Returns this object as an XML string, using the stateful or the stateless serializer
        /// depending on includeState; includeHeader decides whether the XML declaration is written.
        /// </summary>
        public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
        {
            string sXMLS ;
            XmlSerializer serializer;
            XmlAttributeOverrides overrides;
            XmlAttributes attributes;
            // Leaving out state marks Mode, Modified, Initialized and every "_Z" property as
            // ignored, so only the five data properties are written.
            if ( includeState == false )
            {
                overrides = new XmlAttributeOverrides();
                attributes = new XmlAttributes();
                attributes.XmlIgnore = true;
                overrides.Add(this.GetType(), "gxTpr_Mode", attributes);
                overrides.Add(this.GetType(), "gxTpr_Modified", attributes);
                overrides.Add(this.GetType(), "gxTpr_Initialized", attributes);
                overrides.Add(this.GetType(), "gxTpr_Appprmtokenelename_Z", attributes);
                overrides.Add(this.GetType(), "gxTpr_Appprmtokeneledsc_Z", attributes);
                overrides.Add(this.GetType(), "gxTpr_Appprmtokeneleorder_Z", attributes);
                overrides.Add(this.GetType(), "gxTpr_Appprmtokenelewshost_Z", attributes);
                overrides.Add(this.GetType(), "gxTpr_Appprmtokenelwsname_Z", attributes);
                // The serializer with overrides is kept per type and namespace. The attribute
                // names listed must match the property names exactly, or the member is silently
                // serialized anyway.
                serializer = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
                // If two threads miss the cache together, each builds a serializer and the later
                // store wins. Both serializers are configured the same way, so the output is the
                // same either way.
                if ( serializer == null )
                    statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = serializer = new XmlSerializer(this.GetType(), overrides, new Type[]{}, null, sNameSpace);
            }
            else
            {
                // The framework caches serializers built from a type and a namespace, so building
                // one on each call here costs no new assembly.
                serializer = new XmlSerializer(this.GetType(), sNameSpace);
            }
            MemoryStream stream = new MemoryStream() ;
            XmlWriterSettings settings = new XmlWriterSettings();
            // includeHeader set to false omits the XML declaration, so the result can be embedded
            // inside another document.
            settings.OmitXmlDeclaration = !(includeHeader);
            XmlWriter writer = XmlWriter.Create(stream, settings);
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Maps the caller's namespace to the empty prefix, so elements come out in that
            // default namespace without prefixes.
            ns.Add(string.Empty, sNameSpace);
            serializer.Serialize(writer, this, ns);
            // The stream is rewound before reading, because after serializing its position sits at
            // the end and ReadToEnd would return nothing.
            stream.Seek( 0 ,SeekOrigin.Begin);
            StreamReader streamReader = new StreamReader(stream) ;
            sXMLS = streamReader.ReadToEnd() ;
            stream.Close();
            return sXMLS ;
        }

        /// <summary>
        /// Replaces this object's fields with those read from the XML string. The name parameter
        /// plays no part in the result.
        /// </summary>
        public override void FromXml(string s, string name)
        {
            // Blank or whitespace-only input leaves the object unchanged. A null string is not
            // accepted, since Trim is called on it.
            if ( s.Trim().Length == 0 )
            {
                return  ;
            }
            SdtAppPrmTokenType_Elements obj;
            // Always deserializes in "jalnora.security", whatever namespace ToXml was given, so
            // XML written under another namespace will not match here.
            XmlSerializer serializer = new XmlSerializer(this.GetType(), "jalnora.security");
            StringReader reader = new StringReader(s);
            obj =  (SdtAppPrmTokenType_Elements)(serializer.Deserialize(reader)) ;
            reader.Close();
            SdtAppPrmTokenType_Elements obj2;
            // The values are copied into this existing instance rather than replacing it, so
            // references that callers already hold see the loaded data.
            obj2 = this;
            obj2.gxTpr_Appprmtokenelename = obj.gxTpr_Appprmtokenelename ;
            obj2.gxTpr_Appprmtokeneledsc = obj.gxTpr_Appprmtokeneledsc ;
            obj2.gxTpr_Appprmtokeneleorder = obj.gxTpr_Appprmtokeneleorder ;
            obj2.gxTpr_Appprmtokenelewshost = obj.gxTpr_Appprmtokenelewshost ;
            obj2.gxTpr_Appprmtokenelwsname = obj.gxTpr_Appprmtokenelwsname ;
            obj2.gxTpr_Mode = obj.gxTpr_Mode ;
            // Modified is copied here, but the Initialized and "_Z" setters that run afterwards
            // set it to 1 again. As a result, every non-blank load leaves Modified at 1.
            obj2.gxTpr_Modified = obj.gxTpr_Modified ;
            obj2.gxTpr_Initialized = obj.gxTpr_Initialized ;
            obj2.gxTpr_Appprmtokenelename_Z = obj.gxTpr_Appprmtokenelename_Z ;
            obj2.gxTpr_Appprmtokeneledsc_Z = obj.gxTpr_Appprmtokeneledsc_Z ;
            obj2.gxTpr_Appprmtokeneleorder_Z = obj.gxTpr_Appprmtokeneleorder_Z ;
            obj2.gxTpr_Appprmtokenelewshost_Z = obj.gxTpr_Appprmtokenelewshost_Z ;
            obj2.gxTpr_Appprmtokenelwsname_Z = obj.gxTpr_Appprmtokenelwsname_Z ;
        }

        /// <summary>
        /// Reads the child elements of the current element into the fields. The result is positive
        /// while reading goes well, and it is the negative count of loop passes when an element is
        /// not recognized. An element with no children is left as it is and returns 1.
        /// </summary>
        public override short readxml(GXXMLReader oReader, string sName)
        {
            short RETURN = 1;
            sTagName = oReader.Name;
            // The loop runs until the reader comes back to a node with the opening tag's name that
            // is not of type 1 (the closing tag), or until a Read reports end or failure.
            if ( oReader.IsSimple == 0 )
            {
                RETURN = oReader.Read();
                nOutParmCount = 0;
                while ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || oReader.NodeType == 1 ) && RETURN > 0 )
                {
                    // Each field test below moves the reader forward when it matches. Elements
                    // that appear in the listed order can therefore all be consumed in one loop
                    // pass, while an element out of order waits for the next pass.
                    readOk = 0;
                    if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmTokenEleName") )
                    {
                        gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename = oReader.Value;
                        // readOk depends on the RETURN from the read before this one, so a value
                        // found after a failed read is still stored but does not count as read.
                        if ( RETURN > 0 )
                        {
                            readOk = 1;
                        }
                        RETURN = oReader.Read();
                    }
                    if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmTokenEleDsc") )
                    {
                        gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc = oReader.Value;
                        if ( RETURN > 0 )
                        {
                            readOk = 1;
                        }
                        RETURN = oReader.Read();
                    }
                    if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmTokenEleOrder") )
                    {
                        // The text is parsed with "." as the decimal separator and then cast to
                        // int, so any fraction is dropped, and text that is not a number gives
                        // whatever NumberUtil.Val returns for it.
                        gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder = (int)(NumberUtil.Val( oReader.Value, "."));
                        if ( RETURN > 0 )
                        {
                            readOk = 1;
                        }
                        RETURN = oReader.Read();
                    }
                    if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmTokenEleWSHost") )
                    {
                        gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost = oReader.Value;
                        if ( RETURN > 0 )
                        {
                            readOk = 1;
                        }
                        RETURN = oReader.Read();
                    }
                    if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmTokenELWSName") )
                    {
                        gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname = oReader.Value;
                        if ( RETURN > 0 )
                        {
                            readOk = 1;
                        }
                        RETURN = oReader.Read();
                    }
                    if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
                    {
                        gxTv_SdtAppPrmTokenType_Elements_Mode = oReader.Value;
                        if ( RETURN > 0 )
                        {
                            readOk = 1;
                        }
                        RETURN = oReader.Read();
                    }
                    if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
                    {
                        // Fields are assigned directly here, not through the setters, so reading
                        // the data fields does not touch Modified; only a "Modified" element
                        // changes it.
                        gxTv_SdtAppPrmTokenType_Elements_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
                        if ( RETURN > 0 )
                        {
                            readOk = 1;
                        }
                        RETURN = oReader.Read();
                    }
                    if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
                    {
                        gxTv_SdtAppPrmTokenType_Elements_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                        if ( RETURN > 0 )
                        {
                            readOk = 1;
                        }
                        RETURN = oReader.Read();
                    }
                    if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmTokenEleName_Z") )
                    {
                        gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename_Z = oReader.Value;
                        if ( RETURN > 0 )
                        {
                            readOk = 1;
                        }
                        RETURN = oReader.Read();
                    }
                    if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmTokenEleDsc_Z") )
                    {
                        gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc_Z = oReader.Value;
                        if ( RETURN > 0 )
                        {
                            readOk = 1;
                        }
                        RETURN = oReader.Read();
                    }
                    if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmTokenEleOrder_Z") )
                    {
                        gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                        if ( RETURN > 0 )
                        {
                            readOk = 1;
                        }
                        RETURN = oReader.Read();
                    }
                    if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmTokenEleWSHost_Z") )
                    {
                        gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost_Z = oReader.Value;
                        if ( RETURN > 0 )
                        {
                            readOk = 1;
                        }
                        RETURN = oReader.Read();
                    }
                    if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmTokenELWSName_Z") )
                    {
                        gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname_Z = oReader.Value;
                        if ( RETURN > 0 )
                        {
                            readOk = 1;
                        }
                        RETURN = oReader.Read();
                    }
                    // Counts loop passes, not fields. For example, three fields followed by an
                    // unknown element in the order listed above finish in one pass, and the
                    // unknown element fails on the second pass, giving -2.
                    nOutParmCount = (short)(nOutParmCount+1);
                    // A pass that matched nothing records the tag name and the raw XML in the
                    // context's SOAP error message. The negative RETURN then ends the loop.
                    if ( readOk == 0 )
                    {
                        context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( ) ;
                        context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                        RETURN = (short)(nOutParmCount*-1);
                    }
                }
            }
            return RETURN ;
        }

        /// <summary>
        /// The three-argument form always includes the editing state.
        /// </summary>
        public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace)
        {
            writexml(oWriter, sName, sNameSpace, true);
        }

        public override void writexml( GXXMLWriter oWriter ,
                                      string sName ,
                                      string sNameSpace ,
                                      bool sIncludeState )
        {
            // A blank or all-space name falls back to "AppPrmTokenType.Elements", the same name
            // used by XmlRoot.
            if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
            {
                sName = "AppPrmTokenType.Elements";
            }
            oWriter.WriteStartElement(sName);
            if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
            {
                oWriter.WriteAttribute("xmlns", sNameSpace);
            }
            else
            {
                // The "[*:nosend]" prefix is 10 characters long. When it is present, no xmlns
                // attribute is written on the outer element, and the prefix is stripped so that
                // the child namespace checks below compare against the real namespace. For
                // example, "[*:nosend]jalnora.security" becomes "jalnora.security", and then no
                // child gets an xmlns attribute either.
                sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
            }
            oWriter.WriteElement("AppPrmTokenEleName", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename));
            // Each child element gets its own xmlns attribute only when the caller's namespace is
            // different from "jalnora.security". That way the children always resolve to that
            // namespace, whatever namespace the outer element uses.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
                oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmTokenEleDsc", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
                oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Integers are formatted to a width of 9 with no decimals and then trimmed, so an
            // order of 42 is written as "42". String fields are only right-trimmed, which keeps
            // their leading spaces.
            oWriter.WriteElement("AppPrmTokenEleOrder", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
                oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmTokenEleWSHost", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
                oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmTokenELWSName", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
                oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Without state, only the five data elements are written, which matches what ToXml
            // puts out when includeState is false.
            if ( sIncludeState )
            {
                oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Elements_Mode));
                if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
                {
                    oWriter.WriteAttribute("xmlns", "jalnora.security");
                }
                // Modified and Initialized use a width of 4 before trimming; 1 is written as "1".
                oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPrmTokenType_Elements_Modified), 4, 0)));
                if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
                {
                    oWriter.WriteAttribute("xmlns", "jalnora.security");
                }
                oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPrmTokenType_Elements_Initialized), 4, 0)));
                if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
                {
                    oWriter.WriteAttribute("xmlns", "jalnora.security");
                }
                oWriter.WriteElement("AppPrmTokenEleName_Z", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename_Z));
                if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
                {
                    oWriter.WriteAttribute("xmlns", "jalnora.security");
                }
                oWriter.WriteElement("AppPrmTokenEleDsc_Z", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc_Z));
                if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
                {
                    oWriter.WriteAttribute("xmlns", "jalnora.security");
                }
                oWriter.WriteElement("AppPrmTokenEleOrder_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder_Z), 9, 0)));
                if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
                {
                    oWriter.WriteAttribute("xmlns", "jalnora.security");
                }
                oWriter.WriteElement("AppPrmTokenEleWSHost_Z", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost_Z));
                if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
                {
                    oWriter.WriteAttribute("xmlns", "jalnora.security");
                }
                oWriter.WriteElement("AppPrmTokenELWSName_Z", StringUtil.RTrim( gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname_Z));
                if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
                {
                    oWriter.WriteAttribute("xmlns", "jalnora.security");
                }
            }
            oWriter.WriteEndElement();
        }

        /// <summary>
        /// The parameterless form always includes the editing state.
        /// </summary>
        public override void ToJSON( )
        {
            ToJSON( true) ;
        }

        /// <summary>
        /// Adds the fields as properties of this object's JSON form. String values are passed as
        /// they are, without the right-trim that writexml applies.
        /// </summary>
        public override void ToJSON(bool includeState)
        {
            AddObjectProperty("AppPrmTokenEleName", gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename, false);
            AddObjectProperty("AppPrmTokenEleDsc", gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc, false);
            AddObjectProperty("AppPrmTokenEleOrder", gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder, false);
            AddObjectProperty("AppPrmTokenEleWSHost", gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost, false);
            AddObjectProperty("AppPrmTokenELWSName", gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname, false);

            // The state properties follow the same split as in writexml, so JSON and XML without
            // state carry the same five fields.
            if ( includeState )
            {
                AddObjectProperty("Mode", gxTv_SdtAppPrmTokenType_Elements_Mode, false);
                AddObjectProperty("Modified", gxTv_SdtAppPrmTokenType_Elements_Modified, false);
                AddObjectProperty("Initialized", gxTv_SdtAppPrmTokenType_Elements_Initialized, false);
                AddObjectProperty("AppPrmTokenEleName_Z", gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename_Z, false);
                AddObjectProperty("AppPrmTokenEleDsc_Z", gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc_Z, false);
                AddObjectProperty("AppPrmTokenEleOrder_Z", gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder_Z, false);
                AddObjectProperty("AppPrmTokenEleWSHost_Z", gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost_Z, false);
                AddObjectProperty("AppPrmTokenELWSName_Z", gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname_Z, false);
            }
        }

        /// <summary>
        /// Each data setter, and each "_Z" and Initialized setter, sets Modified to 1 before
        /// storing its value; the getters have no side effects.
        /// </summary>
        [  SoapElement( ElementName = "AppPrmTokenEleName" )]
        [  XmlElement( ElementName = "AppPrmTokenEleName"   )]
        public string gxTpr_Appprmtokenelename
        {
            get {
                return gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename ;
            }

            set {
                gxTv_SdtAppPrmTokenType_Elements_Modified = 1;
                gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename = value;
            }

        }

        [  SoapElement( ElementName = "AppPrmTokenEleDsc" )]
        [  XmlElement( ElementName = "AppPrmTokenEleDsc"   )]
        public string gxTpr_Appprmtokeneledsc
        {
            get {
                return gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc ;
            }

            set {
                gxTv_SdtAppPrmTokenType_Elements_Modified = 1;
                gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc = value;
            }

        }

        [  SoapElement( ElementName = "AppPrmTokenEleOrder" )]
        [  XmlElement( ElementName = "AppPrmTokenEleOrder"   )]
        public int gxTpr_Appprmtokeneleorder
        {
            get {
                return gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder ;
            }

            set {
                gxTv_SdtAppPrmTokenType_Elements_Modified = 1;
                gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder = value;
            }

        }

        [  SoapElement( ElementName = "AppPrmTokenEleWSHost" )]
        [  XmlElement( ElementName = "AppPrmTokenEleWSHost"   )]
        public string gxTpr_Appprmtokenelewshost
        {
            get {
                return gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost ;
            }

            set {
                gxTv_SdtAppPrmTokenType_Elements_Modified = 1;
                gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost = value;
            }

        }

        [  SoapElement( ElementName = "AppPrmTokenELWSName" )]
        [  XmlElement( ElementName = "AppPrmTokenELWSName"   )]
        public string gxTpr_Appprmtokenelwsname
        {
            get {
                return gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname ;
            }

            set {
                gxTv_SdtAppPrmTokenType_Elements_Modified = 1;
                gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname = value;
            }

        }

        /// <summary>
        /// Unlike the other setters, the Mode and Modified setters leave Modified alone, so setting
        /// Mode does not mark the object changed.
        /// </summary>
        [  SoapElement( ElementName = "Mode" )]
        [  XmlElement( ElementName = "Mode"   )]
        public string gxTpr_Mode
        {
            get {
                return gxTv_SdtAppPrmTokenType_Elements_Mode ;
            }

            set {
                gxTv_SdtAppPrmTokenType_Elements_Mode = value;
            }

        }

        /// <summary>
        /// Each _SetNull method resets its field to the empty string or 0, and the matching _IsNull
        /// always returns false, so these fields never report as null.
        /// </summary>
        public void gxTv_SdtAppPrmTokenType_Elements_Mode_SetNull( )
        {
            gxTv_SdtAppPrmTokenType_Elements_Mode = "";
            return  ;
        }

        public bool gxTv_SdtAppPrmTokenType_Elements_Mode_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// Setting Modified directly is the only way to clear it; any later data setter sets it to
        /// 1 again.
        /// </summary>
        [  SoapElement( ElementName = "Modified" )]
        [  XmlElement( ElementName = "Modified"   )]
        public short gxTpr_Modified
        {
            get {
                return gxTv_SdtAppPrmTokenType_Elements_Modified ;
            }

            set {
                gxTv_SdtAppPrmTokenType_Elements_Modified = value;
            }

        }

        public void gxTv_SdtAppPrmTokenType_Elements_Modified_SetNull( )
        {
            gxTv_SdtAppPrmTokenType_Elements_Modified = 0;
            return  ;
        }

        public bool gxTv_SdtAppPrmTokenType_Elements_Modified_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// The Initialized setter also marks the object as modified.
        /// </summary>
        [  SoapElement( ElementName = "Initialized" )]
        [  XmlElement( ElementName = "Initialized"   )]
        public short gxTpr_Initialized
        {
            get {
                return gxTv_SdtAppPrmTokenType_Elements_Initialized ;
            }

            set {
                gxTv_SdtAppPrmTokenType_Elements_Modified = 1;
                gxTv_SdtAppPrmTokenType_Elements_Initialized = value;
            }

        }

        public void gxTv_SdtAppPrmTokenType_Elements_Initialized_SetNull( )
        {
            gxTv_SdtAppPrmTokenType_Elements_Initialized = 0;
            return  ;
        }

        public bool gxTv_SdtAppPrmTokenType_Elements_Initialized_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// The "_Z" properties are sent only with state: they are ignored by stateless ToXml and
        /// skipped by writexml and ToJSON when state is left out.
        /// </summary>
        [  SoapElement( ElementName = "AppPrmTokenEleName_Z" )]
        [  XmlElement( ElementName = "AppPrmTokenEleName_Z"   )]
        public  string gxTpr_Appprmtokenelename_Z
        {
            get {
                return gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename_Z ;
            }

            set {
                gxTv_SdtAppPrmTokenType_Elements_Modified = 1;
                gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename_Z = value;
            }

        }

        public void gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename_Z_SetNull( )
        {
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename_Z = "";
            return  ;
        }

        public bool gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename_Z_IsNull( )
        {
            return false ;
        }

        [  SoapElement( ElementName = "AppPrmTokenEleDsc_Z" )]
        [  XmlElement( ElementName = "AppPrmTokenEleDsc_Z"   )]
        public  string gxTpr_Appprmtokeneledsc_Z
        {
            get {
                return gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc_Z ;
            }

            set {
                gxTv_SdtAppPrmTokenType_Elements_Modified = 1;
                gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc_Z = value;
            }

        }

        public void gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc_Z_SetNull( )
        {
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc_Z = "";
            return  ;
        }

        public bool gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc_Z_IsNull( )
        {
            return false ;
        }

        [  SoapElement( ElementName = "AppPrmTokenEleOrder_Z" )]
        [  XmlElement( ElementName = "AppPrmTokenEleOrder_Z"   )]
        public  int gxTpr_Appprmtokeneleorder_Z
        {
            get {
                return gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder_Z ;
            }

            set {
                gxTv_SdtAppPrmTokenType_Elements_Modified = 1;
                gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder_Z = value;
            }

        }

        public void gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder_Z_SetNull( )
        {
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder_Z = 0;
            return  ;
        }

        public bool gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder_Z_IsNull( )
        {
            return false ;
        }

        [  SoapElement( ElementName = "AppPrmTokenEleWSHost_Z" )]
        [  XmlElement( ElementName = "AppPrmTokenEleWSHost_Z"   )]
        public  string gxTpr_Appprmtokenelewshost_Z
        {
            get {
                return gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost_Z ;
            }

            set {
                gxTv_SdtAppPrmTokenType_Elements_Modified = 1;
                gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost_Z = value;
            }

        }

        public void gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost_Z_SetNull( )
        {
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost_Z = "";
            return  ;
        }

        public bool gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost_Z_IsNull( )
        {
            return false ;
        }

        [  SoapElement( ElementName = "AppPrmTokenELWSName_Z" )]
        [  XmlElement( ElementName = "AppPrmTokenELWSName_Z"   )]
        public  string gxTpr_Appprmtokenelwsname_Z
        {
            get {
                return gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname_Z ;
            }

            set {
                gxTv_SdtAppPrmTokenType_Elements_Modified = 1;
                gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname_Z = value;
            }

        }

        public void gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname_Z_SetNull( )
        {
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname_Z = "";
            return  ;
        }

        public bool gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname_Z_IsNull( )
        {
            return false ;
        }

        /// <summary>
        /// Called only by the context constructor; resets every string field to empty and the tag
        /// name used by readxml.
        /// </summary>
        public void initialize( )
        {
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename = "";
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc = "";
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost = "";
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname = "";
            gxTv_SdtAppPrmTokenType_Elements_Mode = "";
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename_Z = "";
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc_Z = "";
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost_Z = "";
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname_Z = "";
            // Gives the order field a default of 1, while its "_Z" companion, Modified and
            // Initialized keep their default of 0.
            gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder = 1;
            sTagName = "";
        }

        private short gxTv_SdtAppPrmTokenType_Elements_Modified;
        private short gxTv_SdtAppPrmTokenType_Elements_Initialized;
        /// <summary>
        /// readOk and nOutParmCount are working values for readxml that are kept on the instance
        /// between calls, so two readxml calls on the same object at once would overwrite each
        /// other.
        /// </summary>
        private short readOk;
        private short nOutParmCount;
        private int gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder;
        private int gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneleorder_Z;
        private string gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename;
        private string gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc;
        private string gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost;
        private string gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname;
        private string gxTv_SdtAppPrmTokenType_Elements_Mode;
        private string gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelename_Z;
        private string gxTv_SdtAppPrmTokenType_Elements_Appprmtokeneledsc_Z;
        private string gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelewshost_Z;
        private string gxTv_SdtAppPrmTokenType_Elements_Appprmtokenelwsname_Z;
        /// <summary>
        /// Holds the name of the element readxml started on; it tells the loop which closing tag
        /// ends the read, and it is used in the error message.
        /// </summary>
        private string sTagName;
        private System.Reflection.Assembly constructorCallingAssembly;

    }
}
