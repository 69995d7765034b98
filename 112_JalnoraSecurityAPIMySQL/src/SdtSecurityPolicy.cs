/*
 * Holds one SecurityPolicy record, keyed by RepId and SecPolId, with its Lng and Prop child
 * collections, and moves it between memory, XML, JSON and a business-component transaction. The
 * context constructor runs initialize, which sets defaults and binds a securitypolicy_bc instance
 * found through ClassLoader in insert mode; Load and GetMessages then go through getTransaction.
 * Beside the current values sit _Z fields, which the key setters clear, and _N null flags that the
 * property setters and SetNull methods keep. ToXml, writexml and ToJSON take a flag that leaves
 * out the Mode, Initialized, _Z and _N values, while FromXml and readxml take whatever the input
 * carries.
 */
using System;
using System.Collections;
using System.Reflection;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;


namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// XmlSerializer maps this class to a SecurityPolicy element in the jalnora.security namespace,
	/// and the XmlInclude entries let it handle the Language and Property item types held in the
	/// two child collections. IRequiresSessionState is the ASP.NET marker interface that asks for
	/// session access for a handler; it has no members for the class to implement.
	/// </summary>
	[XmlType(TypeName =  @"SecurityPolicy" , Namespace = @"jalnora.security" )]
   [XmlRoot(ElementName="SecurityPolicy")]
   [XmlInclude( typeof(SdtSecurityPolicy_Language))]
   [XmlInclude( typeof(SdtSecurityPolicy_Property))]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtSecurityPolicy : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
      /// <summary>
      /// Parameterless constructor, the one XmlSerializer uses when FromXml deserializes its
      /// temporary record. It sets no context, no calling assembly and no transaction, and leaves
      /// every number at 0. A record built here therefore differs from one built through
      /// initialize: there Secpolactsesperuser and Secpolminlenpwd start at 1 and Secpolupddate at
      /// the current time, here they are 0, 0 and DateTime.MinValue.
      /// </summary>
      public SdtSecurityPolicy( )
		{
         gxTv_SdtSecurityPolicy_Secpolguid = "";
         gxTv_SdtSecurityPolicy_Secpolname = "";
         gxTv_SdtSecurityPolicy_Secpoldsc = "";
         gxTv_SdtSecurityPolicy_Secpolcredate = DateTime.MinValue;
         gxTv_SdtSecurityPolicy_Secpolcreuser = "";
         gxTv_SdtSecurityPolicy_Secpolupddate = DateTime.MinValue;
         gxTv_SdtSecurityPolicy_Secpolupduser = "";
         gxTv_SdtSecurityPolicy_Mode = "";
         gxTv_SdtSecurityPolicy_Secpolguid_Z = "";
         gxTv_SdtSecurityPolicy_Secpolname_Z = "";
         gxTv_SdtSecurityPolicy_Secpoldsc_Z = "";
         gxTv_SdtSecurityPolicy_Secpolcredate_Z = DateTime.MinValue;
         gxTv_SdtSecurityPolicy_Secpolcreuser_Z = "";
         gxTv_SdtSecurityPolicy_Secpolupddate_Z = DateTime.MinValue;
         gxTv_SdtSecurityPolicy_Secpolupduser_Z = "";
		}

      public SdtSecurityPolicy(IGxContext context)
      {
         // Both the context and the calling assembly must be set before initialize runs:
         // initialize reads the clock through context, passes context to the transaction it
         // creates, and hands the assembly to ClassLoader.FindInstance.
         this.context = context;
			// GetCallingAssembly reports the assembly whose code called this constructor, not the
			// assembly that holds this class.
			this.constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }


      /// <summary>
      /// Empty subclasses of the two child item types; they add no members, so an instance of
      /// either behaves exactly like its base item type.
      /// </summary>
      public class gxTv_SdtSecurityPolicy_Lng_SdtSecurityPolicy_Language_80compatibility:SdtSecurityPolicy_Language {}
      public class gxTv_SdtSecurityPolicy_Prop_SdtSecurityPolicy_Property_80compatibility:SdtSecurityPolicy_Property {}

		#region JsonMapping

      /// <summary>
      /// Looks the given key up in a static table shared by every instance, creating that table
      /// empty on first use. A key that is not in the table yields null, because the Hashtable
      /// indexer returns null instead of throwing.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value] ;
      }

		#endregion

		/// <summary>
		/// Asks the bound transaction to load the row with the given key. The two values go in the
		/// order RepId, SecPolId, the same order GetBCKey declares, so swapping the arguments
		/// changes which key is looked up.
		/// </summary>
		public void Load( int AV1RepId ,
                        int AV16SecPolId )
		{
         IGxSilentTrn obj;
         obj = getTransaction();
         obj.LoadKey(new Object[] {(int)AV1RepId,(int)AV16SecPolId});
         return  ;
      }

		/// <summary>
		/// Describes the composite key as name and type pairs, RepId then SecPolId, both int; Load
		/// builds its key array in this same order.
		/// </summary>
		public override Object[][] GetBCKey( )
      {
         return (Object[][])(new Object[][]{new Object[]{"RepId",typeof(int)}, new Object[]{"SecPolId",typeof(int)}}) ;
      }

      /// <summary>
      /// Copies the transaction's message list into a new collection of SdtMessages_Message items,
      /// one per message, reading id, text and type at the same index. The list is read from index
      /// 1 up to ItemCount inclusive, so with three messages the loop reads 1, 2 and 3 and stops
      /// when the counter reaches 4; with no messages the collection comes back empty. Each call
      /// builds fresh items, so changing them does not alter the transaction's list.
      /// </summary>
      public override IGxCollection GetMessages()
      {
         short value ;
         IGxCollection oCol ;
         SdtMessages_Message m1 ;
         IGxSilentTrn obj ;
         msglist msglist ;
         obj = getTransaction();
         msglist = obj.GetMessages();
         oCol = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL");
         value = (short)(1) ;
         while ( ( value <= msglist.ItemCount ) )
         {
            m1 = new SdtMessages_Message(context);
            m1.gxTpr_Id = msglist.getItemValue(value);
            m1.gxTpr_Description = msglist.getItemText(value);
            m1.gxTpr_Type = msglist.getItemType(value);
            oCol.Add(m1, 0);
            value = (short)(value + 1) ;
         }

         return oCol ;
      }

		/// <summary>
		/// Returns a new property set describing this component: its name, the key RepId plus
		/// SecPolId, SecPolId alone under PKAssigned, the Language and Property levels, a foreign
		/// key on RepId with an empty map, and insert, update and delete all allowed. The
		/// list-valued entries are JSON array text stored as plain strings, so a reader has to
		/// parse them.
		/// </summary>
		public override GXProperties GetMetadata( )
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "SecurityPolicy");
			metadata.Set("BT", "SecurityPolicy");
			metadata.Set("PK", "[ \"RepId\",\"SecPolId\" ]");
			metadata.Set("PKAssigned", "[ \"SecPolId\" ]");
			metadata.Set("Levels", "[ \"Language\",\"Property\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}

		/// <summary>
		/// Cache of serializers built with attribute overrides, shared by all instances and keyed
		/// by the pair of runtime type and namespace. Hashtable.Synchronized guards each single
		/// read and write; the lookup and the store in ToXml are separate steps, so two threads can
		/// both build a serializer for one key and the later store replaces the earlier.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		/// <summary>
		/// Serializes this record with XmlSerializer and returns the text. With includeState false,
		/// overrides hide both collections and every Mode, Initialized, _Z and _N member, so only
		/// the plain field values are written; with it true, everything the attributes expose is
		/// written. includeHeader decides whether the XML declaration is emitted, and sNameSpace
		/// becomes the default namespace of the output.
		/// </summary>
		public override string ToXml( bool includeHeader ,  bool includeState ,  string name ,  string sNameSpace )
		{
         string outStr;

         XmlSerializer xmlSerializer ;
		   if ( ! includeState )
		   {
            // A single XmlAttributes object marked XmlIgnore is reused for every member listed
            // below, so each one is dropped in the same way.
            XmlAttributeOverrides xover = new  XmlAttributeOverrides();
            XmlAttributes attrs = new XmlAttributes();
            attrs.XmlIgnore = true;
            // The collections are hidden through their XmlArray properties, because gxTpr_Lng and
            // gxTpr_Prop already carry XmlIgnore and are not the members XmlSerializer writes.
            xover.Add(this.GetType(),"gxTpr_Lng_GxSilentTrnGridCollection", attrs);
            xover.Add(this.GetType(),"gxTpr_Prop_GxSilentTrnGridCollection", attrs);
            xover.Add(this.GetType(), "gxTpr_Mode", attrs);
            xover.Add(this.GetType(), "gxTpr_Initialized", attrs);
            xover.Add(this.GetType(), "gxTpr_Repid_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolid_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolguid_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolactsesperuser_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolsestimeout_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpoloauthtokenexpire_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpoloauthtokenmaxrenew_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpoloauthgrantexpire_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolperchgpwd_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolminlenpwd_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolamocharnumericpwd_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolamocharuppercasepwd_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolamocharspecialpwd_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolamohispwd_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolfrecminchangepwd_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolname_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpoldsc_Z", attrs);
            // For the two _Z dates the _Nullable string properties are the ones hidden, since the
            // DateTime properties of the same name carry XmlIgnore and XmlSerializer sees these
            // dates only in string form.
            xover.Add(this.GetType(), "gxTpr_Secpolcredate_Z_Nullable", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolcreuser_Z", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolupddate_Z_Nullable", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolupduser_Z", attrs);
            // The _N flags of the six nullable fields are hidden as well, while the main date
            // fields stay visible through their _Nullable forms.
            xover.Add(this.GetType(), "gxTpr_Secpolname_N", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpoldsc_N", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolcredate_N", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolcreuser_N", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolupddate_N", attrs);
            xover.Add(this.GetType(), "gxTpr_Secpolupduser_N", attrs);
            // A serializer built with overrides is not cached by XmlSerializer, so it is kept
            // here per type and namespace. The constructor without overrides, used below, is
            // cached by the framework.
            xmlSerializer = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
            if ( xmlSerializer == null )
               statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = xmlSerializer = new XmlSerializer(this.GetType(), xover,new Type[]{},null, sNameSpace);
		   }
		   else
		   {
			   // With state included, the type's own attributes decide what is written, so Mode,
			   // Initialized, every _Z and _N member and both collections all appear.
			   xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
		   }
         System.IO.MemoryStream stream = new System.IO.MemoryStream();
         var writer = XmlWriter.Create(stream, new  XmlWriterSettings() {OmitXmlDeclaration=!includeHeader});
         XmlSerializerNamespaces xmlserializernamespaces = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so elements are
         // written without a generated prefix.
         xmlserializernamespaces.Add(String.Empty, sNameSpace);
         xmlSerializer.Serialize( writer , this, xmlserializernamespaces );
         // Serialization leaves the stream positioned at its end, so it is rewound to 0 before
         // reading; without this step ReadToEnd would return an empty string.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader reader = new System.IO.StreamReader( stream );
         outStr = reader.ReadToEnd();
         stream.Close();

         return outStr;
      }

      /// <summary>
      /// Replaces this record's values with those parsed from s. Blank or whitespace-only input
      /// returns at once and leaves the record unchanged. Otherwise a temporary record is
      /// deserialized and every property is copied across through its setter, collections included,
      /// so this instance takes over the temporary record's Lng and Prop collection objects.
      /// </summary>
      public override void FromXml( string s ,  string name )
      {
         // A null s throws NullReferenceException at Trim, so callers must pass a string; text
         // made only of whitespace counts as empty here.
         if ( StringUtil.StrCmp(s.Trim(), "") == 0 )
         {
            return;
         }
         SdtSecurityPolicy obj;
         // The namespace here is fixed to "jalnora.security", whatever namespace ToXml was given,
         // so documents written under another namespace will not bind.
         XmlSerializer deserializer = new XmlSerializer(this.GetType(), "jalnora.security");
         System.IO.StringReader reader = new System.IO.StringReader( s );
         // Deserialize throws InvalidOperationException when the text is not well-formed or does
         // not match the SecurityPolicy element; nothing here catches it, so the exception reaches
         // the caller before any value has been copied and this record is left untouched.
         obj = (SdtSecurityPolicy)(deserializer.Deserialize( reader ));
         reader.Close();
         // The copy order matters. Setting RepId and SecPolId first may fire their setters' side
         // effects, switching Mode to INS, clearing the _Z fields and marking the rows of the
         // current collections INS and modified. Lng, Prop, Mode and every _Z value are assigned
         // afterwards, so the final state is the temporary record's own and the marked rows are
         // the ones about to be replaced.
         this.gxTpr_Repid = obj.gxTpr_Repid ;
         this.gxTpr_Secpolid = obj.gxTpr_Secpolid ;
         this.gxTpr_Secpolguid = obj.gxTpr_Secpolguid ;
         this.gxTpr_Secpolactsesperuser = obj.gxTpr_Secpolactsesperuser ;
         this.gxTpr_Secpolsestimeout = obj.gxTpr_Secpolsestimeout ;
         this.gxTpr_Secpoloauthtokenexpire = obj.gxTpr_Secpoloauthtokenexpire ;
         this.gxTpr_Secpoloauthtokenmaxrenew = obj.gxTpr_Secpoloauthtokenmaxrenew ;
         this.gxTpr_Secpoloauthgrantexpire = obj.gxTpr_Secpoloauthgrantexpire ;
         this.gxTpr_Secpolperchgpwd = obj.gxTpr_Secpolperchgpwd ;
         this.gxTpr_Secpolminlenpwd = obj.gxTpr_Secpolminlenpwd ;
         this.gxTpr_Secpolamocharnumericpwd = obj.gxTpr_Secpolamocharnumericpwd ;
         this.gxTpr_Secpolamocharuppercasepwd = obj.gxTpr_Secpolamocharuppercasepwd ;
         this.gxTpr_Secpolamocharspecialpwd = obj.gxTpr_Secpolamocharspecialpwd ;
         this.gxTpr_Secpolamohispwd = obj.gxTpr_Secpolamohispwd ;
         this.gxTpr_Secpolfrecminchangepwd = obj.gxTpr_Secpolfrecminchangepwd ;
         // Assigning name and description through their setters resets their _N flags to 0; the _N
         // values copied at the end restore the flags the input carried.
         this.gxTpr_Secpolname = obj.gxTpr_Secpolname ;
         this.gxTpr_Secpoldsc = obj.gxTpr_Secpoldsc ;
         this.gxTpr_Lng = obj.gxTpr_Lng ;
         this.gxTpr_Prop = obj.gxTpr_Prop ;
         // The date and user setters also reset their _N flags to 0, and these are overwritten
         // again by the last six assignments.
         this.gxTpr_Secpolcredate = obj.gxTpr_Secpolcredate ;
         this.gxTpr_Secpolcreuser = obj.gxTpr_Secpolcreuser ;
         this.gxTpr_Secpolupddate = obj.gxTpr_Secpolupddate ;
         this.gxTpr_Secpolupduser = obj.gxTpr_Secpolupduser ;
         // When the input was written without state, the temporary record came from the
         // parameterless constructor, so Mode becomes an empty string, Initialized and the numeric
         // _Z fields 0, and the _Z dates MinValue.
         this.gxTpr_Mode = obj.gxTpr_Mode ;
         this.gxTpr_Initialized = obj.gxTpr_Initialized ;
         this.gxTpr_Repid_Z = obj.gxTpr_Repid_Z ;
         this.gxTpr_Secpolid_Z = obj.gxTpr_Secpolid_Z ;
         this.gxTpr_Secpolguid_Z = obj.gxTpr_Secpolguid_Z ;
         this.gxTpr_Secpolactsesperuser_Z = obj.gxTpr_Secpolactsesperuser_Z ;
         this.gxTpr_Secpolsestimeout_Z = obj.gxTpr_Secpolsestimeout_Z ;
         this.gxTpr_Secpoloauthtokenexpire_Z = obj.gxTpr_Secpoloauthtokenexpire_Z ;
         this.gxTpr_Secpoloauthtokenmaxrenew_Z = obj.gxTpr_Secpoloauthtokenmaxrenew_Z ;
         this.gxTpr_Secpoloauthgrantexpire_Z = obj.gxTpr_Secpoloauthgrantexpire_Z ;
         this.gxTpr_Secpolperchgpwd_Z = obj.gxTpr_Secpolperchgpwd_Z ;
         this.gxTpr_Secpolminlenpwd_Z = obj.gxTpr_Secpolminlenpwd_Z ;
         this.gxTpr_Secpolamocharnumericpwd_Z = obj.gxTpr_Secpolamocharnumericpwd_Z ;
         this.gxTpr_Secpolamocharuppercasepwd_Z = obj.gxTpr_Secpolamocharuppercasepwd_Z ;
         this.gxTpr_Secpolamocharspecialpwd_Z = obj.gxTpr_Secpolamocharspecialpwd_Z ;
         this.gxTpr_Secpolamohispwd_Z = obj.gxTpr_Secpolamohispwd_Z ;
         this.gxTpr_Secpolfrecminchangepwd_Z = obj.gxTpr_Secpolfrecminchangepwd_Z ;
         this.gxTpr_Secpolname_Z = obj.gxTpr_Secpolname_Z ;
         this.gxTpr_Secpoldsc_Z = obj.gxTpr_Secpoldsc_Z ;
         this.gxTpr_Secpolcredate_Z = obj.gxTpr_Secpolcredate_Z ;
         this.gxTpr_Secpolcreuser_Z = obj.gxTpr_Secpolcreuser_Z ;
         this.gxTpr_Secpolupddate_Z = obj.gxTpr_Secpolupddate_Z ;
         this.gxTpr_Secpolupduser_Z = obj.gxTpr_Secpolupduser_Z ;
         this.gxTpr_Secpolname_N = obj.gxTpr_Secpolname_N ;
         this.gxTpr_Secpoldsc_N = obj.gxTpr_Secpoldsc_N ;
         this.gxTpr_Secpolcredate_N = obj.gxTpr_Secpolcredate_N ;
         this.gxTpr_Secpolcreuser_N = obj.gxTpr_Secpolcreuser_N ;
         this.gxTpr_Secpolupddate_N = obj.gxTpr_Secpolupddate_N ;
         this.gxTpr_Secpolupduser_N = obj.gxTpr_Secpolupduser_N ;
         return  ;
      }

      /// <summary>
      /// Reads this record from a GXXMLReader positioned on its start element and returns the last
      /// status: positive while reading went well, a negative pass count when a pass matched
      /// nothing. An empty element returns 1 without reading anything. Otherwise it steps through
      /// the children, testing each element name against a fixed chain of checks in writexml's
      /// order, until it comes back to an end node of the same name; fields whose elements are
      /// absent keep their previous values.
      /// </summary>
      public override Int16 readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
      {
         Int16 GXSoapError ;

			GXSoapError = (short)(1);
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				// Moves past the start element to its first child; the returned status feeds the
				// loop condition.
				GXSoapError = oReader.Read();
				nOutParmCount = (short)(0);
				// The loop continues while the reader is on a node not named like the opening tag,
				// or on one whose NodeType is 1, and the last read status is positive.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					// readOk starts each pass at 0 and any matching check sets it to 1; a pass in
					// which no check matched is reported as an error at the end of the loop body.
					readOk = (short)(0);
					// Each check compares the current local name, stores the value and advances
					// the reader; because the checks run one after another within a pass, elements
					// arriving in the same order as the checks can be consumed several per pass.
					if ( StringUtil.StrCmp2(oReader.LocalName, "RepId") )
					{
                  // NumberUtil.Val parses the text with "." as the decimal separator and the cast
                  // to int drops any fraction, so "42" and "42.7" both give 42.
                  gxTv_SdtSecurityPolicy_Repid = (int)(NumberUtil.Val( oReader.Value, "."));
                  // readOk is set only when the status of the previous read is still positive.
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolId") )
					{
                  gxTv_SdtSecurityPolicy_Secpolid = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolGUID") )
					{
                  // Text elements are stored exactly as read, without trimming; writexml
                  // right-trims them on output.
                  gxTv_SdtSecurityPolicy_Secpolguid = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolActSesPerUser") )
					{
                  gxTv_SdtSecurityPolicy_Secpolactsesperuser = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolSesTimeOut") )
					{
                  gxTv_SdtSecurityPolicy_Secpolsestimeout = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolOauthTokenExpire") )
					{
                  gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolOauthTokenMaxRenew") )
					{
                  gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolOauthGrantExpire") )
					{
                  gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolPerChgPwd") )
					{
                  gxTv_SdtSecurityPolicy_Secpolperchgpwd = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolMinLenPwd") )
					{
                  gxTv_SdtSecurityPolicy_Secpolminlenpwd = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolAmoCharNumericPwd") )
					{
                  gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolAmoCharUpperCasePwd") )
					{
                  gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolAmoCharSpecialPwd") )
					{
                  gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolAmoHisPwd") )
					{
                  gxTv_SdtSecurityPolicy_Secpolamohispwd = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolFrecMinChangePwd") )
					{
                  gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolName") )
					{
                  gxTv_SdtSecurityPolicy_Secpolname = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolDsc") )
					{
                  gxTv_SdtSecurityPolicy_Secpoldsc = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					// The child collection is created when first needed so rows can be read into
					// it; from here on Lng is not null, even if the element held no rows.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Lng") )
					{
						if ( gxTv_SdtSecurityPolicy_Lng == null )
						{
                     gxTv_SdtSecurityPolicy_Lng = new GxSilentTrnGridCollection( context, "SecurityPolicy.Language", "jalnora.security", "SdtSecurityPolicy_Language", "Jalnora.Security.API.MySQL");
						}
                  // An empty element with no attributes carries no rows, so reading is skipped and
                  // the collection keeps whatever it already held; otherwise the collection reads
                  // its own rows, starting at this element.
                  if ( ( oReader.IsSimple == 1 ) && ( oReader.AttributeCount == 0 ) )
                  {
                  }
                  else
                  {
                     // The collection is cast to GxSimpleCollection to reach its readxml, and its
                     // status decides whether readOk is set; a failed read inside the rows leaves
                     // readOk at 0 unless another check in the same pass matches, and the pass is
                     // then reported as an error.
                     GXSoapError = ((GxSimpleCollection)gxTv_SdtSecurityPolicy_Lng).readxml(oReader, "Lng");
                  }
                  if ( GXSoapError > 0 )
                  {
							   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					// Prop follows the same steps as Lng: created if null, skipped when empty,
					// otherwise read by the collection itself.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Prop") )
					{
						if ( gxTv_SdtSecurityPolicy_Prop == null )
						{
                     gxTv_SdtSecurityPolicy_Prop = new GxSilentTrnGridCollection( context, "SecurityPolicy.Property", "jalnora.security", "SdtSecurityPolicy_Property", "Jalnora.Security.API.MySQL");
						}
                  if ( ( oReader.IsSimple == 1 ) && ( oReader.AttributeCount == 0 ) )
                  {
                  }
                  else
                  {
                     GXSoapError = ((GxSimpleCollection)gxTv_SdtSecurityPolicy_Prop).readxml(oReader, "Prop");
                  }
                  if ( GXSoapError > 0 )
                  {
							   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					// Dates, like every field here, are written to their backing fields directly,
					// so no setter runs and the _N flags change only when their own elements are
					// read.
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolCreDate") )
					{
                  // A date of all zeros, or an element carrying xsi:nil, is stored as
                  // DateTime.MinValue, the same value writexml turns into xsi:nil on output.
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtSecurityPolicy_Secpolcredate = DateTime.MinValue;
                  }
                  else
                  {
                     // Otherwise the text is cut at fixed 1-based positions of the
                     // YYYY-MM-DDThh:mm:ss layout: 1 for four year digits, then 6 for month, 9 for
                     // day, 12 for hour, 15 for minute and 18 for second, two digits each.
                     // Anything after position 19, such as fractions or a zone, is ignored, and
                     // YMDHMSToT on the context builds the value from the six numbers.
                     gxTv_SdtSecurityPolicy_Secpolcredate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolCreUser") )
					{
                  gxTv_SdtSecurityPolicy_Secpolcreuser = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolUpdDate") )
					{
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtSecurityPolicy_Secpolupddate = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtSecurityPolicy_Secpolupddate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolUpdUser") )
					{
                  gxTv_SdtSecurityPolicy_Secpolupduser = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					// Mode is read as plain text; unlike the RepId and SecPolId setters, nothing
					// in readxml changes it as a side effect.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
					{
                  gxTv_SdtSecurityPolicy_Mode = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
					{
                  gxTv_SdtSecurityPolicy_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					// The _Z elements are read like their main counterparts and go straight to
					// their fields, so the clearing done by the key setters does not apply.
					if ( StringUtil.StrCmp2(oReader.LocalName, "RepId_Z") )
					{
                  gxTv_SdtSecurityPolicy_Repid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolId_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpolid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolGUID_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpolguid_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolActSesPerUser_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpolactsesperuser_Z = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolSesTimeOut_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpolsestimeout_Z = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolOauthTokenExpire_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolOauthTokenMaxRenew_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew_Z = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolOauthGrantExpire_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolPerChgPwd_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpolperchgpwd_Z = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolMinLenPwd_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpolminlenpwd_Z = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolAmoCharNumericPwd_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd_Z = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolAmoCharUpperCasePwd_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd_Z = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolAmoCharSpecialPwd_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd_Z = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolAmoHisPwd_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpolamohispwd_Z = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolFrecMinChangePwd_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd_Z = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolName_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpolname_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolDsc_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpoldsc_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					// The _Z dates use the same all-zero and xsi:nil handling as the main dates.
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolCreDate_Z") )
					{
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtSecurityPolicy_Secpolcredate_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtSecurityPolicy_Secpolcredate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolCreUser_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpolcreuser_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolUpdDate_Z") )
					{
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtSecurityPolicy_Secpolupddate_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtSecurityPolicy_Secpolupddate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolUpdUser_Z") )
					{
                  gxTv_SdtSecurityPolicy_Secpolupduser_Z = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					// The _N flags are read as plain numbers; the matching IsNull methods treat
					// only the value 1 as null.
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolName_N") )
					{
                  gxTv_SdtSecurityPolicy_Secpolname_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolDsc_N") )
					{
                  gxTv_SdtSecurityPolicy_Secpoldsc_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolCreDate_N") )
					{
                  gxTv_SdtSecurityPolicy_Secpolcredate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolCreUser_N") )
					{
                  gxTv_SdtSecurityPolicy_Secpolcreuser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolUpdDate_N") )
					{
                  gxTv_SdtSecurityPolicy_Secpolupddate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecPolUpdUser_N") )
					{
                  gxTv_SdtSecurityPolicy_Secpolupduser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
						   readOk = (short)(1);
                  }
						GXSoapError = oReader.Read();
					}
					// nOutParmCount counts loop passes, not elements, and its negated value
					// becomes the error status.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						// When a pass matched nothing, the tag name and the raw XML at the
						// reader's position are appended to the context's SOAP error message, and
						// the status becomes minus the pass count, which ends the loop; if the
						// second pass is the one that fails, readxml returns -2.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)((-nOutParmCount));
					}
				}
			}
			return GXSoapError ;
      }

      /// <summary>
      /// Writes the record with its state included; the same as calling the four-argument form with
      /// true.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes the record as one element with its children in a fixed order, the order readxml
      /// checks them in. Numbers go through Str with a width and no decimals and are then trimmed,
      /// strings are right-trimmed, and MinValue dates become empty xsi:nil elements. With
      /// sIncludeState false, the collections and the Mode, Initialized, _Z and _N elements are
      /// left out.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace ,  bool sIncludeState )
      {
         // An empty or blank element name falls back to "SecurityPolicy", and an empty namespace
         // falls back to "jalnora.security".
         if ( String.IsNullOrEmpty( StringUtil.RTrim( sName)) )
         {
            sName = "SecurityPolicy";
         }

         if ( String.IsNullOrEmpty( StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }

         oWriter.WriteStartElement(sName);
         // A namespace starting with the ten-character marker "[*:nosend]" means no xmlns
         // attribute is written on this element; the marker is then cut off so the comparisons
         // below see the bare namespace.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            // The example "[*:nosend]jalnora.security" has length 27, so Right(27 - 10) keeps the
            // last 17 characters, "jalnora.security".
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }

         // Str formats the number in a field 9 wide with no decimals and Trim strips the padding,
         // so 42 is written as "42". The width differs per field: 9 for the keys, and 1, 2, 4 or 6
         // for the policy numbers.
         oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Repid), 9, 0)));
         // Each child element repeats xmlns="jalnora.security" only when the enclosing namespace
         // differs. Child elements therefore stay in the record's own namespace even when the root
         // was renamed into another one.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SecPolId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolid), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Strings are right-trimmed, so trailing spaces are not written and do not come back on
         // read.
         oWriter.WriteElement("SecPolGUID", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Secpolguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // SecPolActSesPerUser is formatted with width 1, the narrowest of the policy numbers;
         // initialize starts it at 1.
         oWriter.WriteElement("SecPolActSesPerUser", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolactsesperuser), 1, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SecPolSesTimeOut", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolsestimeout), 4, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SecPolOauthTokenExpire", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SecPolOauthTokenMaxRenew", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew), 4, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SecPolOauthGrantExpire", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SecPolPerChgPwd", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolperchgpwd), 4, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SecPolMinLenPwd", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolminlenpwd), 2, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SecPolAmoCharNumericPwd", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd), 2, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SecPolAmoCharUpperCasePwd", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd), 2, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SecPolAmoCharSpecialPwd", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd), 2, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SecPolAmoHisPwd", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolamohispwd), 4, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SecPolFrecMinChangePwd", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd), 4, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SecPolName", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Secpolname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SecPolDsc", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Secpoldsc));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // A DateTime.MinValue date is written as an empty element with xsi:nil set to true and
         // its own xsi namespace declaration, which readxml maps back to MinValue.
         if ( DateTime.MinValue == gxTv_SdtSecurityPolicy_Secpolcredate )
         {
            oWriter.WriteStartElement("SecPolCreDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            // Otherwise the date is built by hand as YYYY-MM-DDThh:mm:ss. Each part is formatted,
            // trimmed and left-padded with as many zeros as it lacks, taken from "0000" or "00": a
            // month of 7 has length 1, so Substring("00", 1, 1) adds one "0" and gives "07", and a
            // year of 999 becomes "0999".
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtSecurityPolicy_Secpolcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtSecurityPolicy_Secpolcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtSecurityPolicy_Secpolcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtSecurityPolicy_Secpolcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtSecurityPolicy_Secpolcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtSecurityPolicy_Secpolcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("SecPolCreDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("SecPolCreUser", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Secpolcreuser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         if ( DateTime.MinValue == gxTv_SdtSecurityPolicy_Secpolupddate )
         {
            oWriter.WriteStartElement("SecPolUpdDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            sDateCnv = "";
            // The update date goes through the same nil check and padding steps as the creation
            // date.
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtSecurityPolicy_Secpolupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtSecurityPolicy_Secpolupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtSecurityPolicy_Secpolupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtSecurityPolicy_Secpolupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtSecurityPolicy_Secpolupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtSecurityPolicy_Secpolupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("SecPolUpdDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("SecPolUpdUser", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Secpolupduser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Everything from here on is state: the child collections, Mode, Initialized and every _Z
         // and _N value, written only when sIncludeState is true.
         if ( sIncludeState )
         {
            // A null collection is skipped, so no Lng element is written for it.
            if ( gxTv_SdtSecurityPolicy_Lng != null )
            {
               string sNameSpace1 ;
               // When the parent is already in "jalnora.security", the collection gets the
               // "[*:nosend]" prefix so its elements do not declare the namespace again.
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sNameSpace1 = "[*:nosend]jalnora.security" ;
               }
               else
               {
                  sNameSpace1 = "jalnora.security" ;
               }
               ((GxSimpleCollection)gxTv_SdtSecurityPolicy_Lng).writexml(oWriter, "Lng", sNameSpace1);
            }
            // Prop gets the same null check and the same namespace choice as Lng.
            if ( gxTv_SdtSecurityPolicy_Prop != null )
            {
               string sNameSpace1 ;
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sNameSpace1 = "[*:nosend]jalnora.security" ;
               }
               else
               {
                  sNameSpace1 = "jalnora.security" ;
               }
               ((GxSimpleCollection)gxTv_SdtSecurityPolicy_Prop).writexml(oWriter, "Prop", sNameSpace1);
            }
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Initialized is a short written with width 4.
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The _Z values use the same formatting as their main fields, including the per-field
            // widths.
            oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Repid_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolid_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolGUID_Z", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Secpolguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolActSesPerUser_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolactsesperuser_Z), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolSesTimeOut_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolsestimeout_Z), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolOauthTokenExpire_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire_Z), 6, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolOauthTokenMaxRenew_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew_Z), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolOauthGrantExpire_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire_Z), 6, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolPerChgPwd_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolperchgpwd_Z), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolMinLenPwd_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolminlenpwd_Z), 2, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolAmoCharNumericPwd_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd_Z), 2, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolAmoCharUpperCasePwd_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd_Z), 2, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolAmoCharSpecialPwd_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd_Z), 2, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolAmoHisPwd_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolamohispwd_Z), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolFrecMinChangePwd_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd_Z), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolName_Z", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Secpolname_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolDsc_Z", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Secpoldsc_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // A MinValue _Z date is written as a nil element, like the main dates.
            if ( DateTime.MinValue == gxTv_SdtSecurityPolicy_Secpolcredate_Z )
            {
               oWriter.WriteStartElement("SecPolCreDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtSecurityPolicy_Secpolcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtSecurityPolicy_Secpolcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtSecurityPolicy_Secpolcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtSecurityPolicy_Secpolcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtSecurityPolicy_Secpolcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtSecurityPolicy_Secpolcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("SecPolCreDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("SecPolCreUser_Z", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Secpolcreuser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            if ( DateTime.MinValue == gxTv_SdtSecurityPolicy_Secpolupddate_Z )
            {
               oWriter.WriteStartElement("SecPolUpdDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtSecurityPolicy_Secpolupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtSecurityPolicy_Secpolupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtSecurityPolicy_Secpolupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtSecurityPolicy_Secpolupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtSecurityPolicy_Secpolupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtSecurityPolicy_Secpolupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("SecPolUpdDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("SecPolUpdUser_Z", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Secpolupduser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The _N flags are written with width 1, enough for the 0 and 1 that the setters and
            // SetNull methods store.
            oWriter.WriteElement("SecPolName_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolname_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolDsc_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpoldsc_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolcredate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolcreuser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolupddate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("SecPolUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Secpolupduser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         // Closes the root element opened at the start, after the optional state section.
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Builds the JSON form with state included; the same as ToJSON(true).
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// Adds each field to this object's JSON representation through AddObjectProperty, in the
      /// same order writexml uses. Scalars pass false as the third argument, while the collections
      /// pass includeState so their rows follow the same choice. A null collection is left out, but
      /// reading gxTpr_Lng or gxTpr_Prop creates an empty one, after which it is included.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("RepId", gxTv_SdtSecurityPolicy_Repid, false);

         AddObjectProperty("SecPolId", gxTv_SdtSecurityPolicy_Secpolid, false);

         AddObjectProperty("SecPolGUID", gxTv_SdtSecurityPolicy_Secpolguid, false);

         AddObjectProperty("SecPolActSesPerUser", gxTv_SdtSecurityPolicy_Secpolactsesperuser, false);

         AddObjectProperty("SecPolSesTimeOut", gxTv_SdtSecurityPolicy_Secpolsestimeout, false);

         AddObjectProperty("SecPolOauthTokenExpire", gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire, false);

         AddObjectProperty("SecPolOauthTokenMaxRenew", gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew, false);

         AddObjectProperty("SecPolOauthGrantExpire", gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire, false);

         AddObjectProperty("SecPolPerChgPwd", gxTv_SdtSecurityPolicy_Secpolperchgpwd, false);

         AddObjectProperty("SecPolMinLenPwd", gxTv_SdtSecurityPolicy_Secpolminlenpwd, false);

         AddObjectProperty("SecPolAmoCharNumericPwd", gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd, false);

         AddObjectProperty("SecPolAmoCharUpperCasePwd", gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd, false);

         AddObjectProperty("SecPolAmoCharSpecialPwd", gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd, false);

         AddObjectProperty("SecPolAmoHisPwd", gxTv_SdtSecurityPolicy_Secpolamohispwd, false);

         AddObjectProperty("SecPolFrecMinChangePwd", gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd, false);

         AddObjectProperty("SecPolName", gxTv_SdtSecurityPolicy_Secpolname, false);

         AddObjectProperty("SecPolDsc", gxTv_SdtSecurityPolicy_Secpoldsc, false);

         if ( gxTv_SdtSecurityPolicy_Lng != null )
         {
            AddObjectProperty("Lng", gxTv_SdtSecurityPolicy_Lng, includeState);
         }
         if ( gxTv_SdtSecurityPolicy_Prop != null )
         {
            AddObjectProperty("Prop", gxTv_SdtSecurityPolicy_Prop, includeState);
         }
         // Dates are formatted with the same padding steps as in writexml but without a MinValue
         // case: an empty date is written like any other value, its year 1 padded to 0001, rather
         // than as null. datetime_STZ, sDateCnv and sNumToPad are instance scratch fields, so
         // after the call they hold the last date formatted.
         datetime_STZ = gxTv_SdtSecurityPolicy_Secpolcredate ;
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
         AddObjectProperty("SecPolCreDate", sDateCnv, false);

         AddObjectProperty("SecPolCreUser", gxTv_SdtSecurityPolicy_Secpolcreuser, false);

         datetime_STZ = gxTv_SdtSecurityPolicy_Secpolupddate ;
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
         AddObjectProperty("SecPolUpdDate", sDateCnv, false);

         AddObjectProperty("SecPolUpdUser", gxTv_SdtSecurityPolicy_Secpolupduser, false);

         // The state properties are added only when includeState is true, while the collections
         // above are added whenever they exist.
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtSecurityPolicy_Mode, false);

            AddObjectProperty("Initialized", gxTv_SdtSecurityPolicy_Initialized, false);

            AddObjectProperty("RepId_Z", gxTv_SdtSecurityPolicy_Repid_Z, false);

            AddObjectProperty("SecPolId_Z", gxTv_SdtSecurityPolicy_Secpolid_Z, false);

            AddObjectProperty("SecPolGUID_Z", gxTv_SdtSecurityPolicy_Secpolguid_Z, false);

            AddObjectProperty("SecPolActSesPerUser_Z", gxTv_SdtSecurityPolicy_Secpolactsesperuser_Z, false);

            AddObjectProperty("SecPolSesTimeOut_Z", gxTv_SdtSecurityPolicy_Secpolsestimeout_Z, false);

            AddObjectProperty("SecPolOauthTokenExpire_Z", gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire_Z, false);

            AddObjectProperty("SecPolOauthTokenMaxRenew_Z", gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew_Z, false);

            AddObjectProperty("SecPolOauthGrantExpire_Z", gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire_Z, false);

            AddObjectProperty("SecPolPerChgPwd_Z", gxTv_SdtSecurityPolicy_Secpolperchgpwd_Z, false);

            AddObjectProperty("SecPolMinLenPwd_Z", gxTv_SdtSecurityPolicy_Secpolminlenpwd_Z, false);

            AddObjectProperty("SecPolAmoCharNumericPwd_Z", gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd_Z, false);

            AddObjectProperty("SecPolAmoCharUpperCasePwd_Z", gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd_Z, false);

            AddObjectProperty("SecPolAmoCharSpecialPwd_Z", gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd_Z, false);

            AddObjectProperty("SecPolAmoHisPwd_Z", gxTv_SdtSecurityPolicy_Secpolamohispwd_Z, false);

            AddObjectProperty("SecPolFrecMinChangePwd_Z", gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd_Z, false);

            AddObjectProperty("SecPolName_Z", gxTv_SdtSecurityPolicy_Secpolname_Z, false);

            AddObjectProperty("SecPolDsc_Z", gxTv_SdtSecurityPolicy_Secpoldsc_Z, false);

            // The _Z dates get the same formatting as the main dates, again with no MinValue case.
            datetime_STZ = gxTv_SdtSecurityPolicy_Secpolcredate_Z ;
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
            AddObjectProperty("SecPolCreDate_Z", sDateCnv, false);

            AddObjectProperty("SecPolCreUser_Z", gxTv_SdtSecurityPolicy_Secpolcreuser_Z, false);

            datetime_STZ = gxTv_SdtSecurityPolicy_Secpolupddate_Z ;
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
            AddObjectProperty("SecPolUpdDate_Z", sDateCnv, false);

            AddObjectProperty("SecPolUpdUser_Z", gxTv_SdtSecurityPolicy_Secpolupduser_Z, false);

            // The _N flags are added as their numeric values.
            AddObjectProperty("SecPolName_N", gxTv_SdtSecurityPolicy_Secpolname_N, false);

            AddObjectProperty("SecPolDsc_N", gxTv_SdtSecurityPolicy_Secpoldsc_N, false);

            AddObjectProperty("SecPolCreDate_N", gxTv_SdtSecurityPolicy_Secpolcredate_N, false);

            AddObjectProperty("SecPolCreUser_N", gxTv_SdtSecurityPolicy_Secpolcreuser_N, false);

            AddObjectProperty("SecPolUpdDate_N", gxTv_SdtSecurityPolicy_Secpolupddate_N, false);

            AddObjectProperty("SecPolUpdUser_N", gxTv_SdtSecurityPolicy_Secpolupduser_N, false);
         }
         return  ;
      }



		#region Properties

		/// <summary>
		/// Reading returns the stored key. Assigning a different value switches Mode to INS, resets
		/// every _Z field to its empty value and marks each row of Lng and Prop with Mode INS and
		/// Modified 1; assigning the same value only stores it. So changing RepId from 5 to 6 on a
		/// loaded record turns it into an insert, while assigning 5 again leaves Mode as it was.
		/// </summary>
		[  SoapElement( ElementName = "RepId" )]
		[  XmlElement( ElementName = "RepId"   )]
		public int gxTpr_Repid
		{
			get {
				return gxTv_SdtSecurityPolicy_Repid ;
			}

			set {
            if ( gxTv_SdtSecurityPolicy_Repid != value )
            {
               gxTv_SdtSecurityPolicy_Mode = "INS";
               this.gxTv_SdtSecurityPolicy_Repid_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolid_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolguid_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolactsesperuser_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolsestimeout_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolperchgpwd_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolminlenpwd_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolamohispwd_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolname_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpoldsc_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolcredate_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolcreuser_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolupddate_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolupduser_Z_SetNull( );
               // Rows are visited with a 1-based short index up to Count inclusive; a null
               // collection is skipped, not created.
               if ( gxTv_SdtSecurityPolicy_Lng != null )
               {
                  GxSilentTrnGridCollection oCollection = gxTv_SdtSecurityPolicy_Lng;
                  short idx = 1 ;
                  while ( idx <= oCollection.Count )
                  {
                     SdtSecurityPolicy_Language sdt = (SdtSecurityPolicy_Language)oCollection.Item(idx) ;
                     sdt.gxTpr_Mode = "INS";
                     sdt.gxTpr_Modified = 1;
                     idx = (short)(idx + 1);
                  }
               }
               if ( gxTv_SdtSecurityPolicy_Prop != null )
               {
                  GxSilentTrnGridCollection oCollection = gxTv_SdtSecurityPolicy_Prop;
                  short idx = 1 ;
                  while ( idx <= oCollection.Count )
                  {
                     SdtSecurityPolicy_Property sdt = (SdtSecurityPolicy_Property)oCollection.Item(idx) ;
                     sdt.gxTpr_Mode = "INS";
                     sdt.gxTpr_Modified = 1;
                     idx = (short)(idx + 1);
                  }
               }
            }
				// The new value is stored after the side effects, so the comparison above always
				// sees the old key.
				gxTv_SdtSecurityPolicy_Repid = value;
			}
		}

		/// <summary>
		/// SecPolId has the same setter rule as RepId: a changed value makes the record an insert,
		/// clears the _Z fields and marks every child row INS and modified.
		/// </summary>
		[  SoapElement( ElementName = "SecPolId" )]
		[  XmlElement( ElementName = "SecPolId"   )]
		public int gxTpr_Secpolid
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolid ;
			}

			set {
            if ( gxTv_SdtSecurityPolicy_Secpolid != value )
            {
               gxTv_SdtSecurityPolicy_Mode = "INS";
               this.gxTv_SdtSecurityPolicy_Repid_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolid_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolguid_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolactsesperuser_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolsestimeout_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolperchgpwd_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolminlenpwd_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolamohispwd_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolname_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpoldsc_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolcredate_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolcreuser_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolupddate_Z_SetNull( );
               this.gxTv_SdtSecurityPolicy_Secpolupduser_Z_SetNull( );
               if ( gxTv_SdtSecurityPolicy_Lng != null )
               {
                  GxSilentTrnGridCollection oCollection = gxTv_SdtSecurityPolicy_Lng;
                  short idx = 1 ;
                  while ( idx <= oCollection.Count )
                  {
                     SdtSecurityPolicy_Language sdt = (SdtSecurityPolicy_Language)oCollection.Item(idx) ;
                     sdt.gxTpr_Mode = "INS";
                     sdt.gxTpr_Modified = 1;
                     idx = (short)(idx + 1);
                  }
               }
               if ( gxTv_SdtSecurityPolicy_Prop != null )
               {
                  GxSilentTrnGridCollection oCollection = gxTv_SdtSecurityPolicy_Prop;
                  short idx = 1 ;
                  while ( idx <= oCollection.Count )
                  {
                     SdtSecurityPolicy_Property sdt = (SdtSecurityPolicy_Property)oCollection.Item(idx) ;
                     sdt.gxTpr_Mode = "INS";
                     sdt.gxTpr_Modified = 1;
                     idx = (short)(idx + 1);
                  }
               }
            }
				gxTv_SdtSecurityPolicy_Secpolid = value;
			}
		}

		/// <summary>
		/// SecPolGUID has a plain setter with no _N flag and no effect on Mode or the _Z fields,
		/// although its _Z field is cleared when a key changes.
		/// </summary>
		[  SoapElement( ElementName = "SecPolGUID" )]
		[  XmlElement( ElementName = "SecPolGUID"   )]
		public string gxTpr_Secpolguid
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolguid ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolguid = value;
			}
		}

		/// <summary>
		/// The policy number properties from here on store the value as given and have no _N flag;
		/// readxml and writexml reach their backing fields directly.
		/// </summary>
		[  SoapElement( ElementName = "SecPolActSesPerUser" )]
		[  XmlElement( ElementName = "SecPolActSesPerUser"   )]
		public short gxTpr_Secpolactsesperuser
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolactsesperuser ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolactsesperuser = value;
			}
		}

		/// <summary>
		/// Written by writexml with width 4 and read back as a short.
		/// </summary>
		[  SoapElement( ElementName = "SecPolSesTimeOut" )]
		[  XmlElement( ElementName = "SecPolSesTimeOut"   )]
		public short gxTpr_Secpolsestimeout
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolsestimeout ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolsestimeout = value;
			}
		}

		/// <summary>
		/// An int, unlike most of the policy numbers, and written with width 6.
		/// </summary>
		[  SoapElement( ElementName = "SecPolOauthTokenExpire" )]
		[  XmlElement( ElementName = "SecPolOauthTokenExpire"   )]
		public int gxTpr_Secpoloauthtokenexpire
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire = value;
			}
		}

		/// <summary>
		/// A short written with width 4.
		/// </summary>
		[  SoapElement( ElementName = "SecPolOauthTokenMaxRenew" )]
		[  XmlElement( ElementName = "SecPolOauthTokenMaxRenew"   )]
		public short gxTpr_Secpoloauthtokenmaxrenew
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew = value;
			}
		}

		/// <summary>
		/// An int written with width 6, like SecPolOauthTokenExpire.
		/// </summary>
		[  SoapElement( ElementName = "SecPolOauthGrantExpire" )]
		[  XmlElement( ElementName = "SecPolOauthGrantExpire"   )]
		public int gxTpr_Secpoloauthgrantexpire
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire = value;
			}
		}

		/// <summary>
		/// A short written with width 4.
		/// </summary>
		[  SoapElement( ElementName = "SecPolPerChgPwd" )]
		[  XmlElement( ElementName = "SecPolPerChgPwd"   )]
		public short gxTpr_Secpolperchgpwd
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolperchgpwd ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolperchgpwd = value;
			}
		}

		/// <summary>
		/// initialize starts it at 1 while the parameterless constructor leaves it at 0; written
		/// with width 2.
		/// </summary>
		[  SoapElement( ElementName = "SecPolMinLenPwd" )]
		[  XmlElement( ElementName = "SecPolMinLenPwd"   )]
		public short gxTpr_Secpolminlenpwd
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolminlenpwd ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolminlenpwd = value;
			}
		}

		/// <summary>
		/// A short written with width 2.
		/// </summary>
		[  SoapElement( ElementName = "SecPolAmoCharNumericPwd" )]
		[  XmlElement( ElementName = "SecPolAmoCharNumericPwd"   )]
		public short gxTpr_Secpolamocharnumericpwd
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd = value;
			}
		}

		/// <summary>
		/// A short written with width 2.
		/// </summary>
		[  SoapElement( ElementName = "SecPolAmoCharUpperCasePwd" )]
		[  XmlElement( ElementName = "SecPolAmoCharUpperCasePwd"   )]
		public short gxTpr_Secpolamocharuppercasepwd
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd = value;
			}
		}

		/// <summary>
		/// A short written with width 2.
		/// </summary>
		[  SoapElement( ElementName = "SecPolAmoCharSpecialPwd" )]
		[  XmlElement( ElementName = "SecPolAmoCharSpecialPwd"   )]
		public short gxTpr_Secpolamocharspecialpwd
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd = value;
			}
		}

		/// <summary>
		/// A short written with width 4.
		/// </summary>
		[  SoapElement( ElementName = "SecPolAmoHisPwd" )]
		[  XmlElement( ElementName = "SecPolAmoHisPwd"   )]
		public short gxTpr_Secpolamohispwd
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolamohispwd ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolamohispwd = value;
			}
		}

		/// <summary>
		/// A short written with width 4.
		/// </summary>
		[  SoapElement( ElementName = "SecPolFrecMinChangePwd" )]
		[  XmlElement( ElementName = "SecPolFrecMinChangePwd"   )]
		public short gxTpr_Secpolfrecminchangepwd
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd = value;
			}
		}

		/// <summary>
		/// Assigning a name, even an empty string, sets the _N flag to 0, so the field then counts
		/// as not null; only gxTv_SdtSecurityPolicy_Secpolname_SetNull marks it null.
		/// </summary>
		[  SoapElement( ElementName = "SecPolName" )]
		[  XmlElement( ElementName = "SecPolName"   )]
		public string gxTpr_Secpolname
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolname ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolname_N = 0;
				gxTv_SdtSecurityPolicy_Secpolname = value;
			}

		}

		/// <summary>
		/// Marks the name null by setting _N to 1 and clears the text to an empty string, so the
		/// getter then returns "" rather than null.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Secpolname_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolname_N = 1;
			gxTv_SdtSecurityPolicy_Secpolname = "";
		}

		/// <summary>
		/// Reports true when the _N flag is set.
		/// </summary>
		public bool gxTv_SdtSecurityPolicy_Secpolname_IsNull( )
		{
			return (gxTv_SdtSecurityPolicy_Secpolname_N==1) ;
		}

		/// <summary>
		/// The description follows the same null rules as the name: any assignment clears _N, and
		/// SetNull sets it to 1 and empties the text.
		/// </summary>
		[  SoapElement( ElementName = "SecPolDsc" )]
		[  XmlElement( ElementName = "SecPolDsc"   )]
		public string gxTpr_Secpoldsc
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpoldsc ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpoldsc_N = 0;
				gxTv_SdtSecurityPolicy_Secpoldsc = value;
			}

		}

		/// <summary>
		/// Sets the flag to 1 and the text to ""; a later assignment through gxTpr_Secpoldsc clears
		/// the flag again.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Secpoldsc_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpoldsc_N = 1;
			gxTv_SdtSecurityPolicy_Secpoldsc = "";
		}

		/// <summary>
		/// Tests the flag only, so an empty description whose flag is 0 is not null.
		/// </summary>
		public bool gxTv_SdtSecurityPolicy_Secpoldsc_IsNull( )
		{
			return (gxTv_SdtSecurityPolicy_Secpoldsc_N==1) ;
		}

		/// <summary>
		/// The form of Lng that XmlSerializer sees, written as an Lng element with one
		/// SecurityPolicy.Language element per row. Its getter creates an empty collection if none
		/// exists, so serializing a record with state also leaves it with a non-null Lng.
		/// </summary>
		[  SoapElement( ElementName = "Lng" )]
		[  XmlArray( ElementName = "Lng"  )]
		[  XmlArrayItemAttribute( Type= typeof( SdtSecurityPolicy_Language ), ElementName= "SecurityPolicy.Language"  , IsNullable=false )]
		public GxSilentTrnGridCollection gxTpr_Lng_GxSilentTrnGridCollection
		{
			get {
				if ( gxTv_SdtSecurityPolicy_Lng == null )
				{
					gxTv_SdtSecurityPolicy_Lng = new GxSilentTrnGridCollection( context, "SecurityPolicy.Language", "jalnora.security", "SdtSecurityPolicy_Language", "Jalnora.Security.API.MySQL");
				}
				return (GxSilentTrnGridCollection)gxTv_SdtSecurityPolicy_Lng ;
			}

			// Whatever is assigned replaces the held collection, null included.
			set {
				if ( gxTv_SdtSecurityPolicy_Lng == null )
				{
               gxTv_SdtSecurityPolicy_Lng = new GxSilentTrnGridCollection( context, "SecurityPolicy.Language", "jalnora.security", "SdtSecurityPolicy_Language", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtSecurityPolicy_Lng =  value ;
			}

		}

		/// <summary>
		/// Lng as used from code, hidden from XmlSerializer. The getter creates an empty collection
		/// on first read, which turns gxTv_SdtSecurityPolicy_Lng_IsNull false and makes ToJSON and
		/// writexml include it; the setter stores the value as given, null included.
		/// </summary>
		[  XmlIgnore]
		[  SoapIgnore]
		public GxSilentTrnGridCollection gxTpr_Lng
		{
			get {
				if ( gxTv_SdtSecurityPolicy_Lng == null )
				{
					gxTv_SdtSecurityPolicy_Lng = new GxSilentTrnGridCollection( context, "SecurityPolicy.Language", "jalnora.security", "SdtSecurityPolicy_Language", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtSecurityPolicy_Lng ;
			}

			set {
				gxTv_SdtSecurityPolicy_Lng = value ;
			}

		}

		/// <summary>
		/// Drops the collection; the next read through either Lng property creates a new empty one.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Lng_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Lng = null ;
		}

		/// <summary>
		/// True only while no collection exists; a collection with no rows is not null.
		/// </summary>
		public bool gxTv_SdtSecurityPolicy_Lng_IsNull( )
		{
			if ( gxTv_SdtSecurityPolicy_Lng == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// The serializer-facing form of Prop, with one SecurityPolicy.Property element per row and
		/// the same lazy creation as Lng.
		/// </summary>
		[  SoapElement( ElementName = "Prop" )]
		[  XmlArray( ElementName = "Prop"  )]
		[  XmlArrayItemAttribute( Type= typeof( SdtSecurityPolicy_Property ), ElementName= "SecurityPolicy.Property"  , IsNullable=false )]
		public GxSilentTrnGridCollection gxTpr_Prop_GxSilentTrnGridCollection
		{
			get {
				if ( gxTv_SdtSecurityPolicy_Prop == null )
				{
					gxTv_SdtSecurityPolicy_Prop = new GxSilentTrnGridCollection( context, "SecurityPolicy.Property", "jalnora.security", "SdtSecurityPolicy_Property", "Jalnora.Security.API.MySQL");
				}
				return (GxSilentTrnGridCollection)gxTv_SdtSecurityPolicy_Prop ;
			}

			set {
				if ( gxTv_SdtSecurityPolicy_Prop == null )
				{
               gxTv_SdtSecurityPolicy_Prop = new GxSilentTrnGridCollection( context, "SecurityPolicy.Property", "jalnora.security", "SdtSecurityPolicy_Property", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtSecurityPolicy_Prop =  value ;
			}

		}

		/// <summary>
		/// Prop as used from code, with the same lazy creation as gxTpr_Lng.
		/// </summary>
		[  XmlIgnore]
		[  SoapIgnore]
		public GxSilentTrnGridCollection gxTpr_Prop
		{
			get {
				if ( gxTv_SdtSecurityPolicy_Prop == null )
				{
					gxTv_SdtSecurityPolicy_Prop = new GxSilentTrnGridCollection( context, "SecurityPolicy.Property", "jalnora.security", "SdtSecurityPolicy_Property", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtSecurityPolicy_Prop ;
			}

			set {
				gxTv_SdtSecurityPolicy_Prop = value ;
			}

		}

		/// <summary>
		/// Drops the collection, so ToJSON and writexml leave Prop out until it is read again.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Prop_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Prop = null ;
		}

		/// <summary>
		/// True only while no Prop collection exists.
		/// </summary>
		public bool gxTv_SdtSecurityPolicy_Prop_IsNull( )
		{
			if ( gxTv_SdtSecurityPolicy_Prop == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// String form of the creation date for XmlSerializer. The getter returns null for
		/// MinValue, which IsNullable turns into an xsi:nil element, and otherwise formats through
		/// GxDatetimeString. The setter clears _N even when it receives null, so a nil date arrives
		/// as MinValue with the flag at 0; other text goes through DateTime.Parse, which throws
		/// FormatException on text it cannot read.
		/// </summary>
		[  SoapElement( ElementName = "SecPolCreDate" )]
		[  XmlElement( ElementName = "SecPolCreDate"  , IsNullable=true )]
		public string gxTpr_Secpolcredate_Nullable
		{
			get {
				if ( gxTv_SdtSecurityPolicy_Secpolcredate == DateTime.MinValue)
					return null;
				return new GxDatetimeString(gxTv_SdtSecurityPolicy_Secpolcredate).value ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolcredate_N = 0;
				if ( value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtSecurityPolicy_Secpolcredate = DateTime.MinValue;
				else
					gxTv_SdtSecurityPolicy_Secpolcredate = DateTime.Parse( value);
			}

		}

		/// <summary>
		/// The DateTime form used from code; assigning any value, MinValue included, sets _N to 0.
		/// </summary>
		[  XmlIgnore]
		[  SoapIgnore]
		public DateTime gxTpr_Secpolcredate
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolcredate ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolcredate_N = 0;
				gxTv_SdtSecurityPolicy_Secpolcredate = value;
			}

		}

		/// <summary>
		/// Marks the date null with _N 1 and resets it to MinValue, which writexml then writes as
		/// nil.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Secpolcredate_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolcredate_N = 1;
			gxTv_SdtSecurityPolicy_Secpolcredate = (DateTime)(DateTime.MinValue);
		}

		/// <summary>
		/// Reads only the flag, so a MinValue date assigned through a setter is not null by this
		/// test.
		/// </summary>
		public bool gxTv_SdtSecurityPolicy_Secpolcredate_IsNull( )
		{
			return (gxTv_SdtSecurityPolicy_Secpolcredate_N==1) ;
		}

		/// <summary>
		/// Assigning the creating user clears its _N flag, as the name setter does.
		/// </summary>
		[  SoapElement( ElementName = "SecPolCreUser" )]
		[  XmlElement( ElementName = "SecPolCreUser"   )]
		public string gxTpr_Secpolcreuser
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolcreuser ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolcreuser_N = 0;
				gxTv_SdtSecurityPolicy_Secpolcreuser = value;
			}

		}

		/// <summary>
		/// Sets _N to 1 and empties the user text.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Secpolcreuser_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolcreuser_N = 1;
			gxTv_SdtSecurityPolicy_Secpolcreuser = "";
		}

		public bool gxTv_SdtSecurityPolicy_Secpolcreuser_IsNull( )
		{
			return (gxTv_SdtSecurityPolicy_Secpolcreuser_N==1) ;
		}

		/// <summary>
		/// The update date's string form, with the same null handling as the creation date.
		/// </summary>
		[  SoapElement( ElementName = "SecPolUpdDate" )]
		[  XmlElement( ElementName = "SecPolUpdDate"  , IsNullable=true )]
		public string gxTpr_Secpolupddate_Nullable
		{
			get {
				if ( gxTv_SdtSecurityPolicy_Secpolupddate == DateTime.MinValue)
					return null;
				return new GxDatetimeString(gxTv_SdtSecurityPolicy_Secpolupddate).value ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolupddate_N = 0;
				if ( value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtSecurityPolicy_Secpolupddate = DateTime.MinValue;
				else
					gxTv_SdtSecurityPolicy_Secpolupddate = DateTime.Parse( value);
			}

		}

		/// <summary>
		/// initialize sets this date to the current time, so a record built with a context starts
		/// with an update date but a MinValue creation date.
		/// </summary>
		[  XmlIgnore]
		[  SoapIgnore]
		public DateTime gxTpr_Secpolupddate
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolupddate ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolupddate_N = 0;
				gxTv_SdtSecurityPolicy_Secpolupddate = value;
			}

		}

		/// <summary>
		/// Marks the update date null and resets it to MinValue.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Secpolupddate_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolupddate_N = 1;
			gxTv_SdtSecurityPolicy_Secpolupddate = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtSecurityPolicy_Secpolupddate_IsNull( )
		{
			return (gxTv_SdtSecurityPolicy_Secpolupddate_N==1) ;
		}

		/// <summary>
		/// Assigning the updating user clears its _N flag.
		/// </summary>
		[  SoapElement( ElementName = "SecPolUpdUser" )]
		[  XmlElement( ElementName = "SecPolUpdUser"   )]
		public string gxTpr_Secpolupduser
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolupduser ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolupduser_N = 0;
				gxTv_SdtSecurityPolicy_Secpolupduser = value;
			}

		}

		/// <summary>
		/// Sets _N to 1 and empties the user text.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Secpolupduser_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolupduser_N = 1;
			gxTv_SdtSecurityPolicy_Secpolupduser = "";
		}

		public bool gxTv_SdtSecurityPolicy_Secpolupduser_IsNull( )
		{
			return (gxTv_SdtSecurityPolicy_Secpolupduser_N==1) ;
		}

		/// <summary>
		/// Mode holds the transaction mode as text. The key setters write INS into it; readxml,
		/// FromXml and this setter store whatever text they receive.
		/// </summary>
		[  SoapElement( ElementName = "Mode" )]
		[  XmlElement( ElementName = "Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtSecurityPolicy_Mode ;
			}

			set {
				gxTv_SdtSecurityPolicy_Mode = value;
			}

		}

		/// <summary>
		/// Empties the mode; there is no flag, so gxTv_SdtSecurityPolicy_Mode_IsNull returns false
		/// regardless.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Mode_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Mode = "";
		}

		public bool gxTv_SdtSecurityPolicy_Mode_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A short with no side effects; ToXml hides it without state and writexml writes it only
		/// in the state section.
		/// </summary>
		[  SoapElement( ElementName = "Initialized" )]
		[  XmlElement( ElementName = "Initialized"   )]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtSecurityPolicy_Initialized ;
			}

			set {
				gxTv_SdtSecurityPolicy_Initialized = value;
			}

		}

		/// <summary>
		/// Resets it to 0; gxTv_SdtSecurityPolicy_Initialized_IsNull returns false regardless.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Initialized_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Initialized = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Initialized_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// The _Z properties from here on are plain fields with no side effects. Their SetNull
		/// methods reset them to 0, "" or MinValue, the same values the key setters use, and their
		/// IsNull methods return false whatever the value.
		/// </summary>
		[  SoapElement( ElementName = "RepId_Z" )]
		[  XmlElement( ElementName = "RepId_Z"   )]
		public int gxTpr_Repid_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Repid_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Repid_Z = value;
			}

		}

		/// <summary>
		/// Called by both key setters whenever a key changes.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Repid_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Repid_Z = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Repid_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// SecPolId_Z follows the same rules as RepId_Z.
		/// </summary>
		[  SoapElement( ElementName = "SecPolId_Z" )]
		[  XmlElement( ElementName = "SecPolId_Z"   )]
		public int gxTpr_Secpolid_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolid_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolid_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolid_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolid_Z = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolid_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A string _Z field, reset to an empty string.
		/// </summary>
		[  SoapElement( ElementName = "SecPolGUID_Z" )]
		[  XmlElement( ElementName = "SecPolGUID_Z"   )]
		public string gxTpr_Secpolguid_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolguid_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolguid_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolguid_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolguid_Z = "";
		}

		public bool gxTv_SdtSecurityPolicy_Secpolguid_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Written by writexml with width 1, like its main field.
		/// </summary>
		[  SoapElement( ElementName = "SecPolActSesPerUser_Z" )]
		[  XmlElement( ElementName = "SecPolActSesPerUser_Z"   )]
		public short gxTpr_Secpolactsesperuser_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolactsesperuser_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolactsesperuser_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolactsesperuser_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolactsesperuser_Z = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolactsesperuser_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A short _Z field written with width 4.
		/// </summary>
		[  SoapElement( ElementName = "SecPolSesTimeOut_Z" )]
		[  XmlElement( ElementName = "SecPolSesTimeOut_Z"   )]
		public short gxTpr_Secpolsestimeout_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolsestimeout_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolsestimeout_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolsestimeout_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolsestimeout_Z = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolsestimeout_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// An int _Z field written with width 6.
		/// </summary>
		[  SoapElement( ElementName = "SecPolOauthTokenExpire_Z" )]
		[  XmlElement( ElementName = "SecPolOauthTokenExpire_Z"   )]
		public int gxTpr_Secpoloauthtokenexpire_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire_Z = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A short _Z field written with width 4.
		/// </summary>
		[  SoapElement( ElementName = "SecPolOauthTokenMaxRenew_Z" )]
		[  XmlElement( ElementName = "SecPolOauthTokenMaxRenew_Z"   )]
		public short gxTpr_Secpoloauthtokenmaxrenew_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew_Z = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// An int _Z field written with width 6.
		/// </summary>
		[  SoapElement( ElementName = "SecPolOauthGrantExpire_Z" )]
		[  XmlElement( ElementName = "SecPolOauthGrantExpire_Z"   )]
		public int gxTpr_Secpoloauthgrantexpire_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire_Z = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A short _Z field written with width 4.
		/// </summary>
		[  SoapElement( ElementName = "SecPolPerChgPwd_Z" )]
		[  XmlElement( ElementName = "SecPolPerChgPwd_Z"   )]
		public short gxTpr_Secpolperchgpwd_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolperchgpwd_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolperchgpwd_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolperchgpwd_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolperchgpwd_Z = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolperchgpwd_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// SetNull resets it to 0, whereas its main field starts at 1 after initialize.
		/// </summary>
		[  SoapElement( ElementName = "SecPolMinLenPwd_Z" )]
		[  XmlElement( ElementName = "SecPolMinLenPwd_Z"   )]
		public short gxTpr_Secpolminlenpwd_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolminlenpwd_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolminlenpwd_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolminlenpwd_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolminlenpwd_Z = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolminlenpwd_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A short _Z field written with width 2.
		/// </summary>
		[  SoapElement( ElementName = "SecPolAmoCharNumericPwd_Z" )]
		[  XmlElement( ElementName = "SecPolAmoCharNumericPwd_Z"   )]
		public short gxTpr_Secpolamocharnumericpwd_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd_Z = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A short _Z field written with width 2.
		/// </summary>
		[  SoapElement( ElementName = "SecPolAmoCharUpperCasePwd_Z" )]
		[  XmlElement( ElementName = "SecPolAmoCharUpperCasePwd_Z"   )]
		public short gxTpr_Secpolamocharuppercasepwd_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd_Z = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A short _Z field written with width 2.
		/// </summary>
		[  SoapElement( ElementName = "SecPolAmoCharSpecialPwd_Z" )]
		[  XmlElement( ElementName = "SecPolAmoCharSpecialPwd_Z"   )]
		public short gxTpr_Secpolamocharspecialpwd_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd_Z = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A short _Z field written with width 4.
		/// </summary>
		[  SoapElement( ElementName = "SecPolAmoHisPwd_Z" )]
		[  XmlElement( ElementName = "SecPolAmoHisPwd_Z"   )]
		public short gxTpr_Secpolamohispwd_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolamohispwd_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolamohispwd_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolamohispwd_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolamohispwd_Z = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolamohispwd_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A short _Z field written with width 4.
		/// </summary>
		[  SoapElement( ElementName = "SecPolFrecMinChangePwd_Z" )]
		[  XmlElement( ElementName = "SecPolFrecMinChangePwd_Z"   )]
		public short gxTpr_Secpolfrecminchangepwd_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd_Z = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A string _Z field, written right-trimmed by writexml.
		/// </summary>
		[  SoapElement( ElementName = "SecPolName_Z" )]
		[  XmlElement( ElementName = "SecPolName_Z"   )]
		public string gxTpr_Secpolname_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolname_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolname_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolname_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolname_Z = "";
		}

		public bool gxTv_SdtSecurityPolicy_Secpolname_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A string _Z field, written right-trimmed by writexml.
		/// </summary>
		[  SoapElement( ElementName = "SecPolDsc_Z" )]
		[  XmlElement( ElementName = "SecPolDsc_Z"   )]
		public string gxTpr_Secpoldsc_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpoldsc_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpoldsc_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpoldsc_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpoldsc_Z = "";
		}

		public bool gxTv_SdtSecurityPolicy_Secpoldsc_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Unlike the main creation date, this setter has no _N flag to clear: null or
		/// GxDatetimeString.NullValue becomes MinValue, and any other text goes through
		/// DateTime.Parse.
		/// </summary>
		[  SoapElement( ElementName = "SecPolCreDate_Z" )]
		[  XmlElement( ElementName = "SecPolCreDate_Z"  , IsNullable=true )]
		public string gxTpr_Secpolcredate_Z_Nullable
		{
			get {
				if ( gxTv_SdtSecurityPolicy_Secpolcredate_Z == DateTime.MinValue)
					return null;
				return new GxDatetimeString(gxTv_SdtSecurityPolicy_Secpolcredate_Z).value ;
			}

			set {
				if ( value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtSecurityPolicy_Secpolcredate_Z = DateTime.MinValue;
				else
					gxTv_SdtSecurityPolicy_Secpolcredate_Z = DateTime.Parse( value);
			}

		}

		/// <summary>
		/// The DateTime form, ignored by XmlSerializer.
		/// </summary>
		[  XmlIgnore]
		[  SoapIgnore]
		public DateTime gxTpr_Secpolcredate_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolcredate_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolcredate_Z = value;
			}

		}

		/// <summary>
		/// Resets to MinValue, which both XML paths write as nil.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Secpolcredate_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolcredate_Z = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtSecurityPolicy_Secpolcredate_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A string _Z field for the creating user.
		/// </summary>
		[  SoapElement( ElementName = "SecPolCreUser_Z" )]
		[  XmlElement( ElementName = "SecPolCreUser_Z"   )]
		public string gxTpr_Secpolcreuser_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolcreuser_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolcreuser_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolcreuser_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolcreuser_Z = "";
		}

		public bool gxTv_SdtSecurityPolicy_Secpolcreuser_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// The update date _Z field, with the same string handling as the creation date _Z field.
		/// </summary>
		[  SoapElement( ElementName = "SecPolUpdDate_Z" )]
		[  XmlElement( ElementName = "SecPolUpdDate_Z"  , IsNullable=true )]
		public string gxTpr_Secpolupddate_Z_Nullable
		{
			get {
				if ( gxTv_SdtSecurityPolicy_Secpolupddate_Z == DateTime.MinValue)
					return null;
				return new GxDatetimeString(gxTv_SdtSecurityPolicy_Secpolupddate_Z).value ;
			}

			set {
				if ( value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtSecurityPolicy_Secpolupddate_Z = DateTime.MinValue;
				else
					gxTv_SdtSecurityPolicy_Secpolupddate_Z = DateTime.Parse( value);
			}

		}

		[  XmlIgnore]
		[  SoapIgnore]
		public DateTime gxTpr_Secpolupddate_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolupddate_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolupddate_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolupddate_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolupddate_Z = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtSecurityPolicy_Secpolupddate_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// A string _Z field for the updating user.
		/// </summary>
		[  SoapElement( ElementName = "SecPolUpdUser_Z" )]
		[  XmlElement( ElementName = "SecPolUpdUser_Z"   )]
		public string gxTpr_Secpolupduser_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolupduser_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolupduser_Z = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolupduser_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolupduser_Z = "";
		}

		public bool gxTv_SdtSecurityPolicy_Secpolupduser_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// The _N flags are plain shorts: the setter stores any value, and the field's IsNull tests
		/// for exactly 1, so storing 2 leaves gxTv_SdtSecurityPolicy_Secpolname_IsNull false. The
		/// gxTpr_Secpolname setter resets this flag to 0.
		/// </summary>
		[  SoapElement( ElementName = "SecPolName_N" )]
		[  XmlElement( ElementName = "SecPolName_N"   )]
		public short gxTpr_Secpolname_N
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolname_N ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolname_N = value;
			}

		}

		/// <summary>
		/// Sets the flag to 0, which makes the name count as not null; it does not mark the name
		/// null.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Secpolname_N_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolname_N = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolname_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Flag for the description, with the same test of exactly 1 for null.
		/// </summary>
		[  SoapElement( ElementName = "SecPolDsc_N" )]
		[  XmlElement( ElementName = "SecPolDsc_N"   )]
		public short gxTpr_Secpoldsc_N
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpoldsc_N ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpoldsc_N = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpoldsc_N_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpoldsc_N = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpoldsc_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Flag for the creation date; both the DateTime and the string setters reset it to 0.
		/// </summary>
		[  SoapElement( ElementName = "SecPolCreDate_N" )]
		[  XmlElement( ElementName = "SecPolCreDate_N"   )]
		public short gxTpr_Secpolcredate_N
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolcredate_N ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolcredate_N = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolcredate_N_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolcredate_N = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolcredate_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Flag for the creating user, reset to 0 by its setter.
		/// </summary>
		[  SoapElement( ElementName = "SecPolCreUser_N" )]
		[  XmlElement( ElementName = "SecPolCreUser_N"   )]
		public short gxTpr_Secpolcreuser_N
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolcreuser_N ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolcreuser_N = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolcreuser_N_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolcreuser_N = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolcreuser_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Flag for the update date; both of its setters reset it to 0.
		/// </summary>
		[  SoapElement( ElementName = "SecPolUpdDate_N" )]
		[  XmlElement( ElementName = "SecPolUpdDate_N"   )]
		public short gxTpr_Secpolupddate_N
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolupddate_N ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolupddate_N = value;
			}

		}

		public void gxTv_SdtSecurityPolicy_Secpolupddate_N_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolupddate_N = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolupddate_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Flag for the updating user, reset to 0 by its setter.
		/// </summary>
		[  SoapElement( ElementName = "SecPolUpdUser_N" )]
		[  XmlElement( ElementName = "SecPolUpdUser_N"   )]
		public short gxTpr_Secpolupduser_N
		{
			get {
				return gxTv_SdtSecurityPolicy_Secpolupduser_N ;
			}

			set {
				gxTv_SdtSecurityPolicy_Secpolupduser_N = value;
			}

		}

		/// <summary>
		/// Sets the flag to 0, so the updating user then counts as not null.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Secpolupduser_N_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Secpolupduser_N = 0;
		}

		public bool gxTv_SdtSecurityPolicy_Secpolupduser_N_IsNull( )
		{
			return false ;
		}



		#endregion

      /// <summary>
      /// Gives the record its starting values and binds its transaction. Text fields become empty,
      /// Secpolactsesperuser and Secpolminlenpwd start at 1 and the other policy numbers at 0, the
      /// creation date and the _Z dates at MinValue, and the update date at the current time read
      /// through context. Then securitypolicy_bc is created through ClassLoader.FindInstance,
      /// initialized, bound to this record with SetSDT, passed to setTransaction and put in INS
      /// mode.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSecurityPolicy_Secpolguid = "";
         gxTv_SdtSecurityPolicy_Secpolname = "";
         gxTv_SdtSecurityPolicy_Secpoldsc = "";
         sTagName = "";
         gxTv_SdtSecurityPolicy_Secpolcredate = DateTime.MinValue;
         gxTv_SdtSecurityPolicy_Secpolcreuser = "";
         // The update date takes the context's current time rather than MinValue, so writexml
         // writes a real value for it on a fresh record while the creation date still goes out as
         // nil.
         gxTv_SdtSecurityPolicy_Secpolupddate = DateTimeUtil.Now( context);
         gxTv_SdtSecurityPolicy_Secpolupduser = "";
         gxTv_SdtSecurityPolicy_Mode = "";
         gxTv_SdtSecurityPolicy_Secpolguid_Z = "";
         gxTv_SdtSecurityPolicy_Secpolname_Z = "";
         gxTv_SdtSecurityPolicy_Secpoldsc_Z = "";
         gxTv_SdtSecurityPolicy_Secpolcredate_Z = DateTime.MinValue;
         gxTv_SdtSecurityPolicy_Secpolcreuser_Z = "";
         gxTv_SdtSecurityPolicy_Secpolupddate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtSecurityPolicy_Secpolupduser_Z = "";
         // Only these two policy numbers start at 1; every other policy number starts at 0.
         gxTv_SdtSecurityPolicy_Secpolactsesperuser = 1;
         gxTv_SdtSecurityPolicy_Secpolsestimeout = 0;
         gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire = 0;
         gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew = 0;
         gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire = 0;
         gxTv_SdtSecurityPolicy_Secpolperchgpwd = 0;
         gxTv_SdtSecurityPolicy_Secpolminlenpwd = 1;
         gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd = 0;
         gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd = 0;
         gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd = 0;
         gxTv_SdtSecurityPolicy_Secpolamohispwd = 0;
         gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd = 0;
         sDateCnv = "";
         sNumToPad = "";
         datetime_STZ = DateTime.MinValue;
         IGxSilentTrn obj ;
         // The class is looked up by its full name and built with the context as its only
         // constructor argument; constructorCallingAssembly must already be set, which the context
         // constructor ensures by assigning it before calling initialize.
         obj = (IGxSilentTrn)ClassLoader.FindInstance( "securitypolicy", "Jalnora.Security.API.MySQL.securitypolicy_bc", new Object[] {context}, constructorCallingAssembly);
         obj.initialize();
         // Binding with SetSDT and setTransaction happens before SetMode, so the mode is set on a
         // transaction already attached to this record; this field's own Mode stays an empty
         // string.
         obj.SetSDT(this, 1);
         setTransaction( obj) ;
         obj.SetMode("INS");
      }

      /// <summary>
      /// Static, so one table serves every instance; JsonMap creates it on first call.
      /// </summary>
      private static Hashtable mapper ;
      /// <summary>
      /// Backing fields for the short policy values; readxml and writexml use these directly and
      /// bypass the properties.
      /// </summary>
      private short gxTv_SdtSecurityPolicy_Secpolactsesperuser ;
      private short gxTv_SdtSecurityPolicy_Secpolsestimeout ;
      private short gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew ;
      private short gxTv_SdtSecurityPolicy_Secpolperchgpwd ;
      private short gxTv_SdtSecurityPolicy_Secpolminlenpwd ;
      private short gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd ;
      private short gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd ;
      private short gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd ;
      private short gxTv_SdtSecurityPolicy_Secpolamohispwd ;
      private short gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd ;
      /// <summary>
      /// Changed after construction only by readxml, FromXml, its setter and its SetNull method.
      /// </summary>
      private short gxTv_SdtSecurityPolicy_Initialized ;
      /// <summary>
      /// Short _Z fields, reset to 0 whenever a key setter sees a new value.
      /// </summary>
      private short gxTv_SdtSecurityPolicy_Secpolactsesperuser_Z ;
      private short gxTv_SdtSecurityPolicy_Secpolsestimeout_Z ;
      private short gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew_Z ;
      private short gxTv_SdtSecurityPolicy_Secpolperchgpwd_Z ;
      private short gxTv_SdtSecurityPolicy_Secpolminlenpwd_Z ;
      private short gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd_Z ;
      private short gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd_Z ;
      private short gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd_Z ;
      private short gxTv_SdtSecurityPolicy_Secpolamohispwd_Z ;
      private short gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd_Z ;
      /// <summary>
      /// Null flags: 1 marks the field null for its IsNull method, any other value means it holds a
      /// value. Both constructors leave them at 0.
      /// </summary>
      private short gxTv_SdtSecurityPolicy_Secpolname_N ;
      private short gxTv_SdtSecurityPolicy_Secpoldsc_N ;
      private short gxTv_SdtSecurityPolicy_Secpolcredate_N ;
      private short gxTv_SdtSecurityPolicy_Secpolcreuser_N ;
      private short gxTv_SdtSecurityPolicy_Secpolupddate_N ;
      private short gxTv_SdtSecurityPolicy_Secpolupduser_N ;
      /// <summary>
      /// Per-pass match flag and pass counter used only by readxml; after a call they hold the
      /// values of the last pass.
      /// </summary>
      private short readOk ;
      private short nOutParmCount ;
      /// <summary>
      /// The two key fields; the key setters compare against these before storing the new value.
      /// </summary>
      private int gxTv_SdtSecurityPolicy_Repid ;
      private int gxTv_SdtSecurityPolicy_Secpolid ;
      private int gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire ;
      private int gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire ;
      /// <summary>
      /// Int _Z fields, reset to 0 on a key change.
      /// </summary>
      private int gxTv_SdtSecurityPolicy_Repid_Z ;
      private int gxTv_SdtSecurityPolicy_Secpolid_Z ;
      private int gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire_Z ;
      private int gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire_Z ;
      /// <summary>
      /// Main string fields; both constructors start them as empty strings.
      /// </summary>
      private string gxTv_SdtSecurityPolicy_Secpolguid ;
      private string gxTv_SdtSecurityPolicy_Secpolname ;
      private string gxTv_SdtSecurityPolicy_Secpoldsc ;
      /// <summary>
      /// initialize leaves this field empty even though it puts the transaction in INS mode; the
      /// key setters write INS into it directly.
      /// </summary>
      private string gxTv_SdtSecurityPolicy_Mode ;
      private string gxTv_SdtSecurityPolicy_Secpolguid_Z ;
      private string gxTv_SdtSecurityPolicy_Secpolname_Z ;
      private string gxTv_SdtSecurityPolicy_Secpoldsc_Z ;
      /// <summary>
      /// Name of the element readxml is reading, kept so its loop can recognise the matching end
      /// node.
      /// </summary>
      private string sTagName ;
      /// <summary>
      /// Scratch text for date formatting in writexml and ToJSON.
      /// </summary>
      private string sDateCnv ;
      private string sNumToPad ;
      /// <summary>
      /// Dates use DateTime.MinValue as their empty value throughout the class.
      /// </summary>
      private DateTime gxTv_SdtSecurityPolicy_Secpolcredate ;
      private DateTime gxTv_SdtSecurityPolicy_Secpolupddate ;
      private DateTime gxTv_SdtSecurityPolicy_Secpolcredate_Z ;
      private DateTime gxTv_SdtSecurityPolicy_Secpolupddate_Z ;
      /// <summary>
      /// Scratch copy of the date being formatted in ToJSON.
      /// </summary>
      private DateTime datetime_STZ ;
      /// <summary>
      /// User text fields; their _N flags are cleared by their setters and set by their SetNull
      /// methods.
      /// </summary>
      private string gxTv_SdtSecurityPolicy_Secpolcreuser ;
      private string gxTv_SdtSecurityPolicy_Secpolupduser ;
      private string gxTv_SdtSecurityPolicy_Secpolcreuser_Z ;
      private string gxTv_SdtSecurityPolicy_Secpolupduser_Z ;
      /// <summary>
      /// Set only by the context constructor and read by initialize; a record built with the
      /// parameterless constructor leaves it null.
      /// </summary>
      private Assembly constructorCallingAssembly ;
      /// <summary>
      /// Rows of the Language type; null until a getter, readxml or an assignment supplies a
      /// collection, with the ObjectCollection attribute naming the item type.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtSecurityPolicy_Language ))]
      private GxSilentTrnGridCollection gxTv_SdtSecurityPolicy_Lng=null ;
      /// <summary>
      /// Rows of the Property type, with the same lazy creation as the Language rows.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtSecurityPolicy_Property ))]
      private GxSilentTrnGridCollection gxTv_SdtSecurityPolicy_Prop=null ;
	}

}
