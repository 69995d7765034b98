/*
 * Holds one application-type resource record as a data object: its three key parts, GUID, name,
 * descriptions, and creation and update audit columns. It also keeps an old value (_Z) for each of
 * those fields, null flags (_N) for five of them, a Mode string and an Initialized number. The
 * context constructor calls initialize, which loads a silent transaction object by name and binds
 * it both ways; Load and GetMessages then work through that binding while this object carries the
 * values. ToXml and FromXml go through XmlSerializer over the attributed gxTpr_ properties, while
 * readxml, writexml and ToJSON walk the fields by hand with their own date text. Changing any key
 * property sets Mode to "INS" and clears every old value.
 */
using System;
using System.Collections;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.XML;
namespace GAM.API
{
   /// <summary>
   /// XmlSerializer in ToXml and FromXml takes the root element and type name from these
   /// attributes, and the type sits in the "GAM" namespace. IRequiresSessionState is the ASP.NET
   /// marker interface that asks for read and write session access.
   /// </summary>
   [XmlRoot(ElementName = "AppTypeResource")]
   [XmlType(TypeName = "AppTypeResource" , Namespace = "GAM" )]
   [XmlSerializerFormat]
   [Serializable]
   public class SdtAppTypeResource : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Fills every string field with "" and every date with DateTime.MinValue, so an instance
      /// built by XmlSerializer holds no null strings. Numeric keys, flags and Initialized stay at
      /// 0. No context or transaction is set here, because only the other constructor calls
      /// initialize. FromXml builds its temporary copy this way.
      /// </summary>
      public SdtAppTypeResource( )
      {
         /* Constructor for serialization */
         gxTv_SdtAppTypeResource_Apptyperesguid = "";

         gxTv_SdtAppTypeResource_Apptyperesname = "";

         gxTv_SdtAppTypeResource_Apptyperesdsc = "";

         gxTv_SdtAppTypeResource_Apptyperesdsclocalized = "";

         // DateTime.MinValue is the empty-date sentinel throughout: writexml writes it as an
         // xsi:nil element, and the _Nullable getters turn it into null.
         gxTv_SdtAppTypeResource_Apptyperescredate = (DateTime)(DateTime.MinValue);

         gxTv_SdtAppTypeResource_Apptyperescreuser = "";

         gxTv_SdtAppTypeResource_Apptyperesupddate = (DateTime)(DateTime.MinValue);

         gxTv_SdtAppTypeResource_Apptyperesupduser = "";

         gxTv_SdtAppTypeResource_Mode = "";

         // Old-value fields start empty, which matches what the _Z SetNull helpers put back when a
         // key property changes.
         gxTv_SdtAppTypeResource_Apptyperesguid_Z = "";

         gxTv_SdtAppTypeResource_Apptyperesname_Z = "";

         gxTv_SdtAppTypeResource_Apptyperesdsc_Z = "";

         gxTv_SdtAppTypeResource_Apptyperesdsclocalized_Z = "";

         gxTv_SdtAppTypeResource_Apptyperescredate_Z = (DateTime)(DateTime.MinValue);

         gxTv_SdtAppTypeResource_Apptyperescreuser_Z = "";

         gxTv_SdtAppTypeResource_Apptyperesupddate_Z = (DateTime)(DateTime.MinValue);

         gxTv_SdtAppTypeResource_Apptyperesupduser_Z = "";

      }

      /// <summary>
      /// The order matters. initialize passes both context and constructorCallingAssembly to
      /// ClassLoader.FindInstance, so both must be assigned before it runs.
      /// </summary>
      public SdtAppTypeResource(IGxContext context)
      {
         this.context = context;
	      // GetCallingAssembly returns the assembly whose method called this constructor. It is
	      // kept only to be handed to ClassLoader.FindInstance in initialize.
	      constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      #region Json
      /// <summary>
      /// Static, so one table is shared by every instance. It is created on first use in JsonMap
      /// and has no locking.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Returns the entry stored under value. The Hashtable indexer gives null for a missing key,
      /// so any name without an entry maps to null.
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
      /// Asks the bound transaction to load one record by its composite key. The values go in the
      /// order RepId, AppTypeId, AppTypeResId, the same order as GetBCKey and the "PK" metadata.
      /// The casts keep the boxed types as int, long, long to match GetBCKey.
      /// </summary>
      public void Load( int AV1RepId ,
                        long AV328AppTypeId ,
                        long AV319AppTypeResId )
      {
         IGxSilentTrn obj;
         // getTransaction returns the object that initialize stored with setTransaction. An
         // instance made with the parameterless constructor has not run initialize.
         obj = getTransaction();
         obj.LoadKey(new Object[] {(int)AV1RepId,(long)AV328AppTypeId,(long)AV319AppTypeResId});
         return  ;
      }

      /// <summary>
      /// Describes the composite key as name and type pairs. Keep this order in step with Load and
      /// with the "PK" entry in GetMetadata.
      /// </summary>
      public override Object[][] GetBCKey( )
      {
         return (Object[][])(new Object[][]{new Object[]{"RepId", typeof(int)}, new Object[]{"AppTypeId", typeof(long)}, new Object[]{"AppTypeResId", typeof(long)}});
      }

      /// <summary>
      /// Copies the transaction's message list into a new collection of message objects, one per
      /// item, each with its id, text and type. An empty message list gives an empty collection.
      /// </summary>
      public override GeneXus.Utils.IGxCollection GetMessages( )
      {
         // Counting starts at 1 and runs while item <= ItemCount, so the list is read as 1-based.
         // For three messages the loop reads items 1, 2 and 3.
         short item = 1;
         GeneXus.Utils.IGxCollection oCol = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "GAM.API");
         IGxSilentTrn obj;
         obj = getTransaction();
         GeneXus.Utils.SdtMessages_Message sdt;
         GeneXus.Application.msglist cnDz = obj.GetMessages();
			while ( item <= cnDz.ItemCount )
			{
				sdt = new GeneXus.Utils.SdtMessages_Message(context);
				sdt.gxTpr_Id = cnDz.getItemValue(item);
				sdt.gxTpr_Description = cnDz.getItemText(item);
				sdt.gxTpr_Type = cnDz.getItemType(item);
				oCol.Add(sdt, 0);
				item = (short)(item + 1);
			}
			return oCol;
      }

      /// <summary>
      /// Builds a fresh property set on every call. Name and BT both hold "AppTypeResource". PK
      /// lists the three key columns. FKList holds two foreign keys, one on RepId alone and one on
      /// RepId plus AppTypeId, each with an empty FKMap. Insert, update and delete are all reported
      /// as allowed.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
          GXProperties metadata = new GXProperties();
          metadata.Set("Name", "AppTypeResource");
          metadata.Set("BT", "AppTypeResource");
          // This key order must match GetBCKey and Load.
          metadata.Set("PK", "[ \"RepId\",\"AppTypeId\",\"AppTypeResId\" ]");
          metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"AppTypeId\" ],\"FKMap\":[  ] } ]");
          metadata.Set("AllowInsert", "True");
          metadata.Set("AllowUpdate", "True");
          metadata.Set("AllowDelete", "True");
          return metadata;
      }
      #endregion

      #region Xml Serializer

      /// <summary>
      /// Caches serializers for the stateless form. The keys are Tuple&lt;Type,string&gt; pairs,
      /// and tuples compare by value, so the same type and namespace find the same entry.
      /// Hashtable.Synchronized wraps each single call in a lock.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// Serializes this object to an XML string. includeHeader decides whether the XML declaration
      /// is written, through OmitXmlDeclaration. includeState decides whether Mode, Initialized,
      /// the old values and the null flags go out, or are hidden through attribute overrides.
      /// </summary>
      public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string sXML;
         System.Xml.Serialization.XmlSerializer serializer;
         System.Xml.Serialization.XmlAttributeOverrides overrides = null;
         // Without state, every state member is hidden: Mode, Initialized, each _Z and each _N
         // property. For the two dates the hidden members are the _Z_Nullable string properties,
         // because the DateTime _Z properties already carry XmlIgnore.
         if ( ! includeState )
         {
            overrides = new System.Xml.Serialization.XmlAttributeOverrides();
            System.Xml.Serialization.XmlAttributes attributes = new System.Xml.Serialization.XmlAttributes();
            // A single XmlAttributes object with XmlIgnore set is shared by every override below.
            attributes.XmlIgnore = true;
            overrides.Add(this.GetType(), "gxTpr_Mode", attributes);
            overrides.Add(this.GetType(), "gxTpr_Initialized", attributes);
            overrides.Add(this.GetType(), "gxTpr_Repid_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptypeid_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptyperesid_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptyperesguid_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptyperesname_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptyperesdsc_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptyperesdsclocalized_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptyperescredate_Z_Nullable", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptyperescreuser_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptyperesupddate_Z_Nullable", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptyperesupduser_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptyperesdsc_N", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptyperescredate_N", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptyperescreuser_N", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptyperesupddate_N", attributes);
            overrides.Add(this.GetType(), "gxTpr_Apptyperesupduser_N", attributes);
            // The serializer is kept per type and namespace, because XmlSerializer does not
            // cache one built with overrides.
            serializer = (System.Xml.Serialization.XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
            // The first request for a type and namespace pair builds the serializer with no extra
            // types and no default root, stores it, and uses it. Later requests reuse the stored
            // one.
            if ( serializer == null )
               statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), overrides, new Type[] {}, null, sNameSpace);
         }
         else
         {
            // With state, the plain (Type, string) constructor is used. .NET caches the generated
            // serializer for that overload itself, so it needs no local table.
            serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(),sNameSpace);
         }
         // stream and oStream are the same MemoryStream, written by the XmlWriter and then read
         // back.
         System.IO.MemoryStream stream = new System.IO.MemoryStream();
         System.IO.MemoryStream oStream = stream;
         System.Xml.XmlWriter writer;
         System.Xml.Serialization.XmlSerializerNamespaces ns;
         System.IO.StreamReader sreader;
		   System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
		   settings.OmitXmlDeclaration=!includeHeader;
		   writer = System.Xml.XmlWriter.Create(oStream, settings);
         // Maps the empty prefix to sNameSpace, so elements use a default namespace instead of
         // generated prefixes.
         ns = new System.Xml.Serialization.XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace);
         serializer.Serialize(writer, this, ns);
         // Rewinds to the start so the StreamReader returns all of the output.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         sreader = new System.IO.StreamReader(stream);
         sXML = sreader.ReadToEnd();
         stream.Close();
         return sXML;
      }

      /// <summary>
      /// Input that is empty or only whitespace returns at once and leaves every field unchanged.
      /// Otherwise the text is deserialized into a temporary object with "GAM" as the default
      /// namespace, and each serialized value is copied across through the property setters.
      /// </summary>
      public override void FromXml(String s, string name)
      {
         if ( s.Trim().Length == 0 )
            return  ;
         SdtAppTypeResource sObj;
         System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GAM");
			System.IO.StringReader oSR = new System.IO.StringReader(s);
         // The temporary object comes from the parameterless constructor, so it has no
         // transaction. Only its values are used.
         sObj = (SdtAppTypeResource) ser.Deserialize(oSR);
         oSR.Close();
			// The keys are copied first on purpose. A key setter that sees a different value sets
			// Mode to "INS" and clears all old values. Mode and the _Z values copied afterwards
			// replace that reset, and the _N flags copied last replace the 0 that the description,
			// user and date setters write. Moving _Z or _N lines above the keys would let the
			// reset wipe them.
			this.gxTpr_Repid = sObj.gxTpr_Repid;
			this.gxTpr_Apptypeid = sObj.gxTpr_Apptypeid;
			this.gxTpr_Apptyperesid = sObj.gxTpr_Apptyperesid;
			this.gxTpr_Apptyperesguid = sObj.gxTpr_Apptyperesguid;
			this.gxTpr_Apptyperesname = sObj.gxTpr_Apptyperesname;
			this.gxTpr_Apptyperesdsc = sObj.gxTpr_Apptyperesdsc;
			this.gxTpr_Apptyperesdsclocalized = sObj.gxTpr_Apptyperesdsclocalized;
			// Copying through the DateTime property moves the value straight across, with no
			// reparsing of the _Nullable text.
			this.gxTpr_Apptyperescredate = sObj.gxTpr_Apptyperescredate;
			this.gxTpr_Apptyperescreuser = sObj.gxTpr_Apptyperescreuser;
			this.gxTpr_Apptyperesupddate = sObj.gxTpr_Apptyperesupddate;
			this.gxTpr_Apptyperesupduser = sObj.gxTpr_Apptyperesupduser;
			// Mode comes after the keys, so the deserialized mode wins over the "INS" a key setter
			// may have just written.
			this.gxTpr_Mode = sObj.gxTpr_Mode;
			this.gxTpr_Initialized = sObj.gxTpr_Initialized;
			this.gxTpr_Repid_Z = sObj.gxTpr_Repid_Z;
			this.gxTpr_Apptypeid_Z = sObj.gxTpr_Apptypeid_Z;
			this.gxTpr_Apptyperesid_Z = sObj.gxTpr_Apptyperesid_Z;
			this.gxTpr_Apptyperesguid_Z = sObj.gxTpr_Apptyperesguid_Z;
			this.gxTpr_Apptyperesname_Z = sObj.gxTpr_Apptyperesname_Z;
			this.gxTpr_Apptyperesdsc_Z = sObj.gxTpr_Apptyperesdsc_Z;
			this.gxTpr_Apptyperesdsclocalized_Z = sObj.gxTpr_Apptyperesdsclocalized_Z;
			this.gxTpr_Apptyperescredate_Z = sObj.gxTpr_Apptyperescredate_Z;
			this.gxTpr_Apptyperescreuser_Z = sObj.gxTpr_Apptyperescreuser_Z;
			this.gxTpr_Apptyperesupddate_Z = sObj.gxTpr_Apptyperesupddate_Z;
			this.gxTpr_Apptyperesupduser_Z = sObj.gxTpr_Apptyperesupduser_Z;
			// The null flags are copied last. The earlier setters for description, users and dates
			// each set their flag to 0, and these lines restore the deserialized flags.
			this.gxTpr_Apptyperesdsc_N = sObj.gxTpr_Apptyperesdsc_N;
			this.gxTpr_Apptyperescredate_N = sObj.gxTpr_Apptyperescredate_N;
			this.gxTpr_Apptyperescreuser_N = sObj.gxTpr_Apptyperescreuser_N;
			this.gxTpr_Apptyperesupddate_N = sObj.gxTpr_Apptyperesupddate_N;
			this.gxTpr_Apptyperesupduser_N = sObj.gxTpr_Apptyperesupduser_N;
		}

      /// <summary>
      /// Hand-written reader for the element layout that writexml produces. It returns 1 for a
      /// simple element. Otherwise it returns the result of the last reader call when it reaches
      /// the closing tag or a read fails, or minus the pass count when a pass finds no known
      /// element.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, String sName)
      {
         // Starts at 1, so an element where IsSimple is not 0 returns 1 without being read into
         // any field.
         short ErrorCode = 1;
         // sTagName keeps the wrapper's name so the loop can stop at the wrapper's closing tag.
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            ErrorCode = oReader.Read();
            nOutParmCount = 0;
            // The loop runs while the reader is not yet back on a node named sTagName that is not
            // an element start (node type 1 is Element), and the last read succeeded. Reaching the
            // wrapper's end tag therefore ends it.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( ErrorCode > 0 ) )
            {
               // readOk is cleared on each pass, and any matched element sets it back to 1.
               readOk = 0;
               // The checks run in the order writexml writes elements. Each match moves the reader
               // on, so one pass can take several elements in a row. An element met out of this
               // order is taken on a later pass.
               if ( StringUtil.StrCmp2(oReader.LocalName, "RepId") )
               {
                  // The element text is parsed with "." as the decimal separator, then cast to the
                  // field's int type.
                  gxTv_SdtAppTypeResource_Repid = (int)(NumberUtil.Val( oReader.Value, "."));
                  // readOk depends on ErrorCode from before this branch's own Read. If that Read
                  // then fails, the element still counts as read, and the ErrorCode > 0 tests end
                  // the loop.
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  // Moves to the next node, which the following checks in the same pass then test.
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeId") )
               {
                  // Parsed the same way as RepId, but cast to long to match the field type.
                  gxTv_SdtAppTypeResource_Apptypeid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResId") )
               {
                  gxTv_SdtAppTypeResource_Apptyperesid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResGUID") )
               {
                  // Text is stored as it comes, with no trimming. writexml right-trims strings
                  // only on output.
                  gxTv_SdtAppTypeResource_Apptyperesguid = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResName") )
               {
                  gxTv_SdtAppTypeResource_Apptyperesname = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResDsc") )
               {
                  gxTv_SdtAppTypeResource_Apptyperesdsc = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResDscLocalized") )
               {
                  gxTv_SdtAppTypeResource_Apptyperesdsclocalized = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResCreDate") )
               {
                  // Text equal to "0000-00-00T00:00:00", or an element carrying an xsi:nil
                  // attribute, both give DateTime.MinValue. Any other text is taken apart at fixed
                  // positions.
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     // StringUtil.Substring is 1-based here. Positions 1, 6, 9, 12, 15 and 18 pick
                     // year (4 characters), month, day, hour, minute and second (2 each) from text
                     // shaped YYYY-MM-DDThh:mm:ss, skipping the separators. Anything after
                     // character 19, such as fractions or a zone, is never read.
                     gxTv_SdtAppTypeResource_Apptyperescredate = context.localUtil.YMDHMSToT( (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  else
                  {
                     // MinValue is the same sentinel that writexml writes as xsi:nil, so an empty
                     // date reads back as empty.
                     gxTv_SdtAppTypeResource_Apptyperescredate = DateTime.MinValue;
                  }
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResCreUser") )
               {
                  gxTv_SdtAppTypeResource_Apptyperescreuser = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResUpdDate") )
               {
                  // The update date follows the same rule as the creation date: zero text or
                  // xsi:nil gives MinValue, and any other text is cut at fixed positions.
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppTypeResource_Apptyperesupddate = context.localUtil.YMDHMSToT( (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  else
                  {
                     gxTv_SdtAppTypeResource_Apptyperesupddate = DateTime.MinValue;
                  }
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResUpdUser") )
               {
                  gxTv_SdtAppTypeResource_Apptyperesupduser = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               // State elements are accepted whenever they are present, even though writexml only
               // writes them when state is included. If they are missing, these fields keep their
               // earlier values.
               if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
               {
                  gxTv_SdtAppTypeResource_Mode = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
               {
                  // Initialized is parsed as a number and cast to short.
                  gxTv_SdtAppTypeResource_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               // Old key values are parsed like the current ones, with "." as the separator and a
               // cast to the field type.
               if ( StringUtil.StrCmp2(oReader.LocalName, "RepId_Z") )
               {
                  gxTv_SdtAppTypeResource_Repid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeId_Z") )
               {
                  gxTv_SdtAppTypeResource_Apptypeid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResId_Z") )
               {
                  gxTv_SdtAppTypeResource_Apptyperesid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResGUID_Z") )
               {
                  gxTv_SdtAppTypeResource_Apptyperesguid_Z = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResName_Z") )
               {
                  gxTv_SdtAppTypeResource_Apptyperesname_Z = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResDsc_Z") )
               {
                  gxTv_SdtAppTypeResource_Apptyperesdsc_Z = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResDscLocalized_Z") )
               {
                  gxTv_SdtAppTypeResource_Apptyperesdsclocalized_Z = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               // Old dates use the same rule: zero text or xsi:nil gives MinValue, and any other
               // text is cut at fixed positions.
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResCreDate_Z") )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppTypeResource_Apptyperescredate_Z = context.localUtil.YMDHMSToT( (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  else
                  {
                     gxTv_SdtAppTypeResource_Apptyperescredate_Z = DateTime.MinValue;
                  }
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResCreUser_Z") )
               {
                  gxTv_SdtAppTypeResource_Apptyperescreuser_Z = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResUpdDate_Z") )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 ) && ! ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtAppTypeResource_Apptyperesupddate_Z = context.localUtil.YMDHMSToT( (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  else
                  {
                     gxTv_SdtAppTypeResource_Apptyperesupddate_Z = DateTime.MinValue;
                  }
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResUpdUser_Z") )
               {
                  gxTv_SdtAppTypeResource_Apptyperesupduser_Z = oReader.Value;
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               // Null flags are read as numbers. writexml writes them as one digit, 0 for not null
               // and 1 for null.
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResDsc_N") )
               {
                  gxTv_SdtAppTypeResource_Apptyperesdsc_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResCreDate_N") )
               {
                  gxTv_SdtAppTypeResource_Apptyperescredate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResCreUser_N") )
               {
                  gxTv_SdtAppTypeResource_Apptyperescreuser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResUpdDate_N") )
               {
                  gxTv_SdtAppTypeResource_Apptyperesupddate_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeResUpdUser_N") )
               {
                  gxTv_SdtAppTypeResource_Apptyperesupduser_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrorCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrorCode = oReader.Read();
               }
               // Counts passes, not elements, because a single pass can consume several elements.
               nOutParmCount = (short)(nOutParmCount + 1);
               // No check matched in this pass, so the element is unknown. The tag name and the
               // raw XML of the current node are added to context.sSOAPErrMsg, and ErrorCode
               // becomes minus the pass count. For example, an unknown element found on the third
               // pass returns -3, and the loop stops because ErrorCode is no longer positive.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  ErrorCode = (short)(nOutParmCount*-1);
               }
            }
         }
         return ErrorCode ;
      }

      /// <summary>
      /// Always includes the state block.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, string sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes the record as one element with child elements in the fixed order that readxml
      /// checks. Mode, Initialized, old values and null flags follow only when sIncludeState is
      /// true.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, string sNameSpace, Boolean sIncludeState)
      {
         // RTrim runs before the emptiness test, so a name made only of spaces also falls back to
         // "AppTypeResource". The namespace falls back to "GAM" in the same way.
         if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
            sName = "AppTypeResource";
         if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
         {
            sNameSpace = "GAM";
         }

         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker "[*:nosend]" writes no xmlns on the
         // root, and the marker is then removed. For "[*:nosend]GAM", Len is 13, Right keeps the
         // last 3 characters, and sNameSpace becomes "GAM".
         if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
         }
         // Each number is formatted with no decimals and trimmed. The xmlns="GAM" written right
         // after each child is added only when the effective namespace is not "GAM", so the
         // children stay in "GAM" whatever the root namespace is.
         oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypeResource_Repid), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }

         oWriter.WriteElement("AppTypeId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypeResource_Apptypeid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }

         oWriter.WriteElement("AppTypeResId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypeResource_Apptyperesid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }

         // Strings are right-trimmed, so trailing spaces never appear in the XML.
         oWriter.WriteElement("AppTypeResGUID", StringUtil.RTrim( gxTv_SdtAppTypeResource_Apptyperesguid));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }

         oWriter.WriteElement("AppTypeResName", StringUtil.RTrim( gxTv_SdtAppTypeResource_Apptyperesname));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }

         oWriter.WriteElement("AppTypeResDsc", StringUtil.RTrim( gxTv_SdtAppTypeResource_Apptyperesdsc));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }

         oWriter.WriteElement("AppTypeResDscLocalized", StringUtil.RTrim( gxTv_SdtAppTypeResource_Apptyperesdsclocalized));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }

         // An empty date is written as an element with no content that declares the XML Schema
         // instance prefix and sets xsi:nil to true. readxml maps this back to MinValue.
         if ( ((DateTime.MinValue==gxTv_SdtAppTypeResource_Apptyperescredate) ) )
         {
            oWriter.WriteStartElement("AppTypeResCreDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            // Builds YYYY-MM-DDThh:mm:ss by left-padding each part. For year 7, sNumToPad is "7",
            // Substring("0000",1,3) gives "000", and the result is "0007". Month 3 becomes "03"
            // the same way. Fractions of a second are not written.
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppTypeResource_Apptyperescredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppTypeResource_Apptyperescredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppTypeResource_Apptyperescredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppTypeResource_Apptyperescredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppTypeResource_Apptyperescredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppTypeResource_Apptyperescredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("AppTypeResCreDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

         }
         oWriter.WriteElement("AppTypeResCreUser", StringUtil.RTrim( gxTv_SdtAppTypeResource_Apptyperescreuser));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }

         // The update date follows the same rule: MinValue is written as a nil element, and any
         // other value as padded date text.
         if ( ((DateTime.MinValue==gxTv_SdtAppTypeResource_Apptyperesupddate) ) )
         {
            oWriter.WriteStartElement("AppTypeResUpdDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            // sDateCnv is cleared before each date, because the same field is reused for every
            // conversion in this method and in ToJSON.
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppTypeResource_Apptyperesupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppTypeResource_Apptyperesupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppTypeResource_Apptyperesupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppTypeResource_Apptyperesupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppTypeResource_Apptyperesupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppTypeResource_Apptyperesupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("AppTypeResUpdDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

         }
         oWriter.WriteElement("AppTypeResUpdUser", StringUtil.RTrim( gxTv_SdtAppTypeResource_Apptyperesupduser));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }

         // The state block carries what FromXml and readxml need to restore the full state, namely
         // Mode, Initialized, the old values and the null flags.
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppTypeResource_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            // Initialized is formatted with no decimals and trimmed like the other numbers.
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypeResource_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            // The old key values are written in the same order as the current keys.
            oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypeResource_Repid_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            oWriter.WriteElement("AppTypeId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypeResource_Apptypeid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            oWriter.WriteElement("AppTypeResId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypeResource_Apptyperesid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            oWriter.WriteElement("AppTypeResGUID_Z", StringUtil.RTrim( gxTv_SdtAppTypeResource_Apptyperesguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            oWriter.WriteElement("AppTypeResName_Z", StringUtil.RTrim( gxTv_SdtAppTypeResource_Apptyperesname_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            oWriter.WriteElement("AppTypeResDsc_Z", StringUtil.RTrim( gxTv_SdtAppTypeResource_Apptyperesdsc_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            oWriter.WriteElement("AppTypeResDscLocalized_Z", StringUtil.RTrim( gxTv_SdtAppTypeResource_Apptyperesdsclocalized_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            // Old dates follow the same nil-or-text rule as the current dates.
            if ( ((DateTime.MinValue==gxTv_SdtAppTypeResource_Apptyperescredate_Z) ) )
            {
               oWriter.WriteStartElement("AppTypeResCreDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppTypeResource_Apptyperescredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppTypeResource_Apptyperescredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppTypeResource_Apptyperescredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppTypeResource_Apptyperescredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppTypeResource_Apptyperescredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppTypeResource_Apptyperescredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("AppTypeResCreDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "GAM");
               }

            }
            oWriter.WriteElement("AppTypeResCreUser_Z", StringUtil.RTrim( gxTv_SdtAppTypeResource_Apptyperescreuser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            // The old update date uses the nil element for MinValue and padded text otherwise.
            if ( ((DateTime.MinValue==gxTv_SdtAppTypeResource_Apptyperesupddate_Z) ) )
            {
               oWriter.WriteStartElement("AppTypeResUpdDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtAppTypeResource_Apptyperesupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtAppTypeResource_Apptyperesupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtAppTypeResource_Apptyperesupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtAppTypeResource_Apptyperesupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtAppTypeResource_Apptyperesupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtAppTypeResource_Apptyperesupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("AppTypeResUpdDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "GAM");
               }

            }
            oWriter.WriteElement("AppTypeResUpdUser_Z", StringUtil.RTrim( gxTv_SdtAppTypeResource_Apptyperesupduser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            // The flags are written as single digits, matching the numeric parse in readxml.
            oWriter.WriteElement("AppTypeResDsc_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypeResource_Apptyperesdsc_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            oWriter.WriteElement("AppTypeResCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypeResource_Apptyperescredate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            oWriter.WriteElement("AppTypeResCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypeResource_Apptyperescreuser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            oWriter.WriteElement("AppTypeResUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypeResource_Apptyperesupddate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

            oWriter.WriteElement("AppTypeResUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppTypeResource_Apptyperesupduser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }

         }
         // Closes the root element opened by WriteStartElement at the top of the method.
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// The parameterless form always includes state.
      /// </summary>
      public override void ToJSON()
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// Adds properties in the same order writexml uses. Dates are always formatted as
      /// YYYY-MM-DDThh:mm:ss text; there is no null branch as in writexml, so MinValue also goes
      /// through the formatter.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("RepId", gxTv_SdtAppTypeResource_Repid, false);
         AddObjectProperty("AppTypeId", gxTv_SdtAppTypeResource_Apptypeid, false);
         AddObjectProperty("AppTypeResId", gxTv_SdtAppTypeResource_Apptyperesid, false);
         AddObjectProperty("AppTypeResGUID", gxTv_SdtAppTypeResource_Apptyperesguid, false);
         AddObjectProperty("AppTypeResName", gxTv_SdtAppTypeResource_Apptyperesname, false);
         AddObjectProperty("AppTypeResDsc", gxTv_SdtAppTypeResource_Apptyperesdsc, false);
         AddObjectProperty("AppTypeResDscLocalized", gxTv_SdtAppTypeResource_Apptyperesdsclocalized, false);

         // datetime_STZ holds the date being formatted. It, sDateCnv and sNumToPad are instance
         // fields reused by each conversion.
         datetime_STZ = gxTv_SdtAppTypeResource_Apptyperescredate;
         sDateCnv = "";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += "T";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         AddObjectProperty("AppTypeResCreDate", sDateCnv, false);

         AddObjectProperty("AppTypeResCreUser", gxTv_SdtAppTypeResource_Apptyperescreuser, false);

         datetime_STZ = gxTv_SdtAppTypeResource_Apptyperesupddate;
         sDateCnv = "";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += "T";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
         sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
         AddObjectProperty("AppTypeResUpdDate", sDateCnv, false);

         AddObjectProperty("AppTypeResUpdUser", gxTv_SdtAppTypeResource_Apptyperesupduser, false);
         // State properties are added only when includeState is true, in the same order as the
         // state block of writexml.
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtAppTypeResource_Mode, false);
            AddObjectProperty("Initialized", gxTv_SdtAppTypeResource_Initialized, false);
            AddObjectProperty("RepId_Z", gxTv_SdtAppTypeResource_Repid_Z, false);
            AddObjectProperty("AppTypeId_Z", gxTv_SdtAppTypeResource_Apptypeid_Z, false);
            AddObjectProperty("AppTypeResId_Z", gxTv_SdtAppTypeResource_Apptyperesid_Z, false);
            AddObjectProperty("AppTypeResGUID_Z", gxTv_SdtAppTypeResource_Apptyperesguid_Z, false);
            AddObjectProperty("AppTypeResName_Z", gxTv_SdtAppTypeResource_Apptyperesname_Z, false);
            AddObjectProperty("AppTypeResDsc_Z", gxTv_SdtAppTypeResource_Apptyperesdsc_Z, false);
            AddObjectProperty("AppTypeResDscLocalized_Z", gxTv_SdtAppTypeResource_Apptyperesdsclocalized_Z, false);

            // The old creation date is formatted the same way as the current one, with the same
            // padding rules.
            datetime_STZ = gxTv_SdtAppTypeResource_Apptyperescredate_Z;
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            AddObjectProperty("AppTypeResCreDate_Z", sDateCnv, false);

            AddObjectProperty("AppTypeResCreUser_Z", gxTv_SdtAppTypeResource_Apptyperescreuser_Z, false);

            datetime_STZ = gxTv_SdtAppTypeResource_Apptyperesupddate_Z;
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            AddObjectProperty("AppTypeResUpdDate_Z", sDateCnv, false);

            AddObjectProperty("AppTypeResUpdUser_Z", gxTv_SdtAppTypeResource_Apptyperesupduser_Z, false);

            AddObjectProperty("AppTypeResDsc_N", gxTv_SdtAppTypeResource_Apptyperesdsc_N, false);

            AddObjectProperty("AppTypeResCreDate_N", gxTv_SdtAppTypeResource_Apptyperescredate_N, false);

            AddObjectProperty("AppTypeResCreUser_N", gxTv_SdtAppTypeResource_Apptyperescreuser_N, false);

            AddObjectProperty("AppTypeResUpdDate_N", gxTv_SdtAppTypeResource_Apptyperesupddate_N, false);

            AddObjectProperty("AppTypeResUpdUser_N", gxTv_SdtAppTypeResource_Apptyperesupduser_N, false);
         }
         return  ;
      }
      #endregion

      #region Properties

      /// <summary>
      /// First key part. Its setter is one of the three that reset insert mode and the old values.
      /// </summary>
      [SoapElement(ElementName="RepId" )]
      [XmlElement(ElementName="RepId"   )]
      public   int gxTpr_Repid
      {
         get {
            return gxTv_SdtAppTypeResource_Repid ;
         }

         set {
            // The reset runs only when the value actually changes. Assigning the current value
            // keeps Mode and the old values. For example, a record holding RepId 5 that is set to
            // 6 gets Mode "INS" and RepId_Z 0, while setting it to 5 changes nothing.
            if ( gxTv_SdtAppTypeResource_Repid != value )
            {
               gxTv_SdtAppTypeResource_Mode = "INS";
               this.gxTv_SdtAppTypeResource_Repid_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptypeid_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesid_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesguid_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesname_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesdsc_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesdsclocalized_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperescredate_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperescreuser_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesupddate_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesupduser_Z_SetNull( );
            }
            // The new value is stored after the reset. The SetNull calls touch only _Z fields, so
            // it is not affected.
            gxTv_SdtAppTypeResource_Repid = value;
         }

      }

      [SoapElement(ElementName="AppTypeId" )]
      [XmlElement(ElementName="AppTypeId"   )]
      public   long gxTpr_Apptypeid
      {
         get {
            return gxTv_SdtAppTypeResource_Apptypeid ;
         }

         set {
            // Same rule as RepId: a different AppTypeId switches Mode to "INS" and clears every
            // old value.
            if ( gxTv_SdtAppTypeResource_Apptypeid != value )
            {
               gxTv_SdtAppTypeResource_Mode = "INS";
               this.gxTv_SdtAppTypeResource_Repid_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptypeid_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesid_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesguid_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesname_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesdsc_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesdsclocalized_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperescredate_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperescreuser_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesupddate_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesupduser_Z_SetNull( );
            }
            gxTv_SdtAppTypeResource_Apptypeid = value;
         }

      }

      [SoapElement(ElementName="AppTypeResId" )]
      [XmlElement(ElementName="AppTypeResId"   )]
      public   long gxTpr_Apptyperesid
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesid ;
         }

         set {
            // Same rule for the third key part, so changing any one of the three key parts starts
            // a fresh insert.
            if ( gxTv_SdtAppTypeResource_Apptyperesid != value )
            {
               gxTv_SdtAppTypeResource_Mode = "INS";
               this.gxTv_SdtAppTypeResource_Repid_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptypeid_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesid_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesguid_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesname_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesdsc_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesdsclocalized_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperescredate_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperescreuser_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesupddate_Z_SetNull( );
               this.gxTv_SdtAppTypeResource_Apptyperesupduser_Z_SetNull( );
            }
            gxTv_SdtAppTypeResource_Apptyperesid = value;
         }

      }

      [SoapElement(ElementName="AppTypeResGUID" )]
      [XmlElement(ElementName="AppTypeResGUID"   )]
      public   string gxTpr_Apptyperesguid
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesguid ;
         }

         set {
            // The GUID has no null flag and does not affect Mode.
            gxTv_SdtAppTypeResource_Apptyperesguid = (string)(value);
         }

      }

      [SoapElement(ElementName="AppTypeResName" )]
      [XmlElement(ElementName="AppTypeResName"   )]
      public   string gxTpr_Apptyperesname
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesname ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperesname = (string)(value);
         }

      }

      [SoapElement(ElementName="AppTypeResDsc" )]
      [XmlElement(ElementName="AppTypeResDsc"   )]
      public   string gxTpr_Apptyperesdsc
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesdsc ;
         }

         set {
            // Every assignment clears the null flag, even an empty string. Only the SetNull method
            // below sets it.
            gxTv_SdtAppTypeResource_Apptyperesdsc_N = 0;
            gxTv_SdtAppTypeResource_Apptyperesdsc = (string)(value);
         }

      }

      /// <summary>
      /// Marks the description null and empties the text. IsNull reads only the flag, so the text
      /// alone cannot tell null from empty.
      /// </summary>
      public void gxTv_SdtAppTypeResource_Apptyperesdsc_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperesdsc_N = 1;
         gxTv_SdtAppTypeResource_Apptyperesdsc = "";
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperesdsc_IsNull( )
      {
         return (gxTv_SdtAppTypeResource_Apptyperesdsc_N==1) ;
      }

      [SoapElement(ElementName="AppTypeResDscLocalized" )]
      [XmlElement(ElementName="AppTypeResDscLocalized"   )]
      public   string gxTpr_Apptyperesdsclocalized
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesdsclocalized ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperesdsclocalized = (string)(value);
         }

      }

      /// <summary>
      /// The localized description has no null flag. SetNull only empties it, and IsNull always
      /// returns false.
      /// </summary>
      public void gxTv_SdtAppTypeResource_Apptyperesdsclocalized_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperesdsclocalized = "";
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperesdsclocalized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String view of the creation date used by XmlSerializer. MinValue is returned as null, and
      /// because IsNullable is true the serializer writes it as a nil element.
      /// </summary>
      [SoapElement(ElementName="AppTypeResCreDate" )]
      [XmlElement(ElementName="AppTypeResCreDate" , IsNullable=true )]
      public string gxTpr_Apptyperescredate_Nullable
      {
         get {
            if ( gxTv_SdtAppTypeResource_Apptyperescredate == DateTime.MinValue)
               return null ;
            return new GeneXus.Utils.GxDatetimeString(gxTv_SdtAppTypeResource_Apptyperescredate).value ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperescredate_N = 0;
            // null or GxDatetimeString.NullValue gives MinValue. Any other text goes through
            // DateTime.Parse, which follows the current culture and throws FormatException on
            // unreadable text. The flag is set to 0 before the branch, whichever way it goes.
            if ( (value == null) || ( value == GeneXus.Utils.GxDatetimeString.NullValue) )
               gxTv_SdtAppTypeResource_Apptyperescredate = DateTime.MinValue;
            else
               gxTv_SdtAppTypeResource_Apptyperescredate = DateTime.Parse( value);
         }

      }

      /// <summary>
      /// The DateTime view is hidden from XML and SOAP, and code works with it directly. Setting it
      /// clears the null flag.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Apptyperescredate
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperescredate ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperescredate_N = 0;
            gxTv_SdtAppTypeResource_Apptyperescredate = (DateTime)(value);
         }

      }

      /// <summary>
      /// Sets the flag to 1 and puts back the MinValue sentinel, so both the flag and the value
      /// read as empty.
      /// </summary>
      public void gxTv_SdtAppTypeResource_Apptyperescredate_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperescredate_N = 1;
         gxTv_SdtAppTypeResource_Apptyperescredate = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperescredate_IsNull( )
      {
         return (gxTv_SdtAppTypeResource_Apptyperescredate_N==1) ;
      }

      [SoapElement(ElementName="AppTypeResCreUser" )]
      [XmlElement(ElementName="AppTypeResCreUser"   )]
      public   string gxTpr_Apptyperescreuser
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperescreuser ;
         }

         // Every assignment clears the creation-user null flag, the same rule as the description.
         set {
            gxTv_SdtAppTypeResource_Apptyperescreuser_N = 0;
            gxTv_SdtAppTypeResource_Apptyperescreuser = (string)(value);
         }

      }

      public void gxTv_SdtAppTypeResource_Apptyperescreuser_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperescreuser_N = 1;
         gxTv_SdtAppTypeResource_Apptyperescreuser = "";
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperescreuser_IsNull( )
      {
         return (gxTv_SdtAppTypeResource_Apptyperescreuser_N==1) ;
      }

      /// <summary>
      /// String view of the update date, with the same null handling and parsing as the creation
      /// date.
      /// </summary>
      [SoapElement(ElementName="AppTypeResUpdDate" )]
      [XmlElement(ElementName="AppTypeResUpdDate" , IsNullable=true )]
      public string gxTpr_Apptyperesupddate_Nullable
      {
         get {
            if ( gxTv_SdtAppTypeResource_Apptyperesupddate == DateTime.MinValue)
               return null ;
            return new GeneXus.Utils.GxDatetimeString(gxTv_SdtAppTypeResource_Apptyperesupddate).value ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperesupddate_N = 0;
            if ( (value == null) || ( value == GeneXus.Utils.GxDatetimeString.NullValue) )
               gxTv_SdtAppTypeResource_Apptyperesupddate = DateTime.MinValue;
            else
               gxTv_SdtAppTypeResource_Apptyperesupddate = DateTime.Parse( value);
         }

      }

      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Apptyperesupddate
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesupddate ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperesupddate_N = 0;
            gxTv_SdtAppTypeResource_Apptyperesupddate = (DateTime)(value);
         }

      }

      /// <summary>
      /// Sets the update date's flag to 1 and puts back MinValue.
      /// </summary>
      public void gxTv_SdtAppTypeResource_Apptyperesupddate_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperesupddate_N = 1;
         gxTv_SdtAppTypeResource_Apptyperesupddate = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperesupddate_IsNull( )
      {
         return (gxTv_SdtAppTypeResource_Apptyperesupddate_N==1) ;
      }

      [SoapElement(ElementName="AppTypeResUpdUser" )]
      [XmlElement(ElementName="AppTypeResUpdUser"   )]
      public   string gxTpr_Apptyperesupduser
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesupduser ;
         }

         // Every assignment clears the update-user null flag.
         set {
            gxTv_SdtAppTypeResource_Apptyperesupduser_N = 0;
            gxTv_SdtAppTypeResource_Apptyperesupduser = (string)(value);
         }

      }

      public void gxTv_SdtAppTypeResource_Apptyperesupduser_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperesupduser_N = 1;
         gxTv_SdtAppTypeResource_Apptyperesupduser = "";
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperesupduser_IsNull( )
      {
         return (gxTv_SdtAppTypeResource_Apptyperesupduser_N==1) ;
      }

      /// <summary>
      /// The key setters write "INS" into this field. FromXml and readxml also set it from their
      /// input.
      /// </summary>
      [SoapElement(ElementName="Mode" )]
      [XmlElement(ElementName="Mode"   )]
      public   string gxTpr_Mode
      {
         get {
            return gxTv_SdtAppTypeResource_Mode ;
         }

         set {
            gxTv_SdtAppTypeResource_Mode = (string)(value);
         }

      }

      /// <summary>
      /// Mode has no null flag. SetNull empties it and IsNull always returns false.
      /// </summary>
      public void gxTv_SdtAppTypeResource_Mode_SetNull( )
      {
         gxTv_SdtAppTypeResource_Mode = "";
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Mode_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Plain short value. readxml and writexml pass it as a number with no decimals.
      /// </summary>
      [SoapElement(ElementName="Initialized" )]
      [XmlElement(ElementName="Initialized"   )]
      public   short gxTpr_Initialized
      {
         get {
            return gxTv_SdtAppTypeResource_Initialized ;
         }

         set {
            gxTv_SdtAppTypeResource_Initialized = (short)(value);
         }

      }

      public void gxTv_SdtAppTypeResource_Initialized_SetNull( )
      {
         gxTv_SdtAppTypeResource_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Old value of RepId. Setting it directly runs no reset logic, unlike the key property.
      /// </summary>
      [SoapElement(ElementName="RepId_Z" )]
      [XmlElement(ElementName="RepId_Z"   )]
      public   int gxTpr_Repid_Z
      {
         get {
            return gxTv_SdtAppTypeResource_Repid_Z ;
         }

         set {
            gxTv_SdtAppTypeResource_Repid_Z = (int)(value);
         }

      }

      /// <summary>
      /// This is what the key setters call: it puts back 0. IsNull is always false because old
      /// values have no flags.
      /// </summary>
      public void gxTv_SdtAppTypeResource_Repid_Z_SetNull( )
      {
         gxTv_SdtAppTypeResource_Repid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Repid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppTypeId_Z" )]
      [XmlElement(ElementName="AppTypeId_Z"   )]
      public   long gxTpr_Apptypeid_Z
      {
         get {
            return gxTv_SdtAppTypeResource_Apptypeid_Z ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptypeid_Z = (long)(value);
         }

      }

      /// <summary>
      /// Clears the old AppTypeId to 0 for the same reset.
      /// </summary>
      public void gxTv_SdtAppTypeResource_Apptypeid_Z_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptypeid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptypeid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppTypeResId_Z" )]
      [XmlElement(ElementName="AppTypeResId_Z"   )]
      public   long gxTpr_Apptyperesid_Z
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesid_Z ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperesid_Z = (long)(value);
         }

      }

      public void gxTv_SdtAppTypeResource_Apptyperesid_Z_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperesid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperesid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppTypeResGUID_Z" )]
      [XmlElement(ElementName="AppTypeResGUID_Z"   )]
      public   string gxTpr_Apptyperesguid_Z
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesguid_Z ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperesguid_Z = (string)(value);
         }

      }

      /// <summary>
      /// Old strings are cleared to "", not null, matching the constructors.
      /// </summary>
      public void gxTv_SdtAppTypeResource_Apptyperesguid_Z_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperesguid_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperesguid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppTypeResName_Z" )]
      [XmlElement(ElementName="AppTypeResName_Z"   )]
      public   string gxTpr_Apptyperesname_Z
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesname_Z ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperesname_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppTypeResource_Apptyperesname_Z_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperesname_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperesname_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppTypeResDsc_Z" )]
      [XmlElement(ElementName="AppTypeResDsc_Z"   )]
      public   string gxTpr_Apptyperesdsc_Z
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesdsc_Z ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperesdsc_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppTypeResource_Apptyperesdsc_Z_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperesdsc_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperesdsc_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppTypeResDscLocalized_Z" )]
      [XmlElement(ElementName="AppTypeResDscLocalized_Z"   )]
      public   string gxTpr_Apptyperesdsclocalized_Z
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesdsclocalized_Z ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperesdsclocalized_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppTypeResource_Apptyperesdsclocalized_Z_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperesdsclocalized_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperesdsclocalized_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The old creation date's string view. Unlike the current-date setter, it touches no null
      /// flag.
      /// </summary>
      [SoapElement(ElementName="AppTypeResCreDate_Z" )]
      [XmlElement(ElementName="AppTypeResCreDate_Z" , IsNullable=true )]
      public string gxTpr_Apptyperescredate_Z_Nullable
      {
         get {
            if ( gxTv_SdtAppTypeResource_Apptyperescredate_Z == DateTime.MinValue)
               return null ;
            return new GeneXus.Utils.GxDatetimeString(gxTv_SdtAppTypeResource_Apptyperescredate_Z).value ;
         }

         set {
            if ( (value == null) || ( value == GeneXus.Utils.GxDatetimeString.NullValue) )
               gxTv_SdtAppTypeResource_Apptyperescredate_Z = DateTime.MinValue;
            else
               gxTv_SdtAppTypeResource_Apptyperescredate_Z = DateTime.Parse( value);
         }

      }

      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Apptyperescredate_Z
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperescredate_Z ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperescredate_Z = (DateTime)(value);
         }

      }

      /// <summary>
      /// Puts back the MinValue sentinel, which writexml then writes as nil in the state block.
      /// </summary>
      public void gxTv_SdtAppTypeResource_Apptyperescredate_Z_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperescredate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperescredate_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppTypeResCreUser_Z" )]
      [XmlElement(ElementName="AppTypeResCreUser_Z"   )]
      public   string gxTpr_Apptyperescreuser_Z
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperescreuser_Z ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperescreuser_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppTypeResource_Apptyperescreuser_Z_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperescreuser_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperescreuser_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppTypeResUpdDate_Z" )]
      [XmlElement(ElementName="AppTypeResUpdDate_Z" , IsNullable=true )]
      public string gxTpr_Apptyperesupddate_Z_Nullable
      {
         get {
            if ( gxTv_SdtAppTypeResource_Apptyperesupddate_Z == DateTime.MinValue)
               return null ;
            return new GeneXus.Utils.GxDatetimeString(gxTv_SdtAppTypeResource_Apptyperesupddate_Z).value ;
         }

         // Same parse rules as the current update date: null or NullValue gives MinValue, and any
         // other text goes through DateTime.Parse.
         set {
            if ( (value == null) || ( value == GeneXus.Utils.GxDatetimeString.NullValue) )
               gxTv_SdtAppTypeResource_Apptyperesupddate_Z = DateTime.MinValue;
            else
               gxTv_SdtAppTypeResource_Apptyperesupddate_Z = DateTime.Parse( value);
         }

      }

      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Apptyperesupddate_Z
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesupddate_Z ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperesupddate_Z = (DateTime)(value);
         }

      }

      public void gxTv_SdtAppTypeResource_Apptyperesupddate_Z_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperesupddate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperesupddate_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppTypeResUpdUser_Z" )]
      [XmlElement(ElementName="AppTypeResUpdUser_Z"   )]
      public   string gxTpr_Apptyperesupduser_Z
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesupduser_Z ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperesupduser_Z = (string)(value);
         }

      }

      public void gxTv_SdtAppTypeResource_Apptyperesupduser_Z_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperesupduser_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperesupduser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Raw null flag. Setting it to 1 marks the field null without clearing its text, and setting
      /// it to 0 does the reverse.
      /// </summary>
      [SoapElement(ElementName="AppTypeResDsc_N" )]
      [XmlElement(ElementName="AppTypeResDsc_N"   )]
      public   short gxTpr_Apptyperesdsc_N
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesdsc_N ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperesdsc_N = (short)(value);
         }

      }

      /// <summary>
      /// SetNull on a flag writes 0, the not-null value, and IsNull of the flag itself is always
      /// false.
      /// </summary>
      public void gxTv_SdtAppTypeResource_Apptyperesdsc_N_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperesdsc_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperesdsc_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppTypeResCreDate_N" )]
      [XmlElement(ElementName="AppTypeResCreDate_N"   )]
      public   short gxTpr_Apptyperescredate_N
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperescredate_N ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperescredate_N = (short)(value);
         }

      }

      /// <summary>
      /// The creation-date flag follows the same rule: SetNull writes 0.
      /// </summary>
      public void gxTv_SdtAppTypeResource_Apptyperescredate_N_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperescredate_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperescredate_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppTypeResCreUser_N" )]
      [XmlElement(ElementName="AppTypeResCreUser_N"   )]
      public   short gxTpr_Apptyperescreuser_N
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperescreuser_N ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperescreuser_N = (short)(value);
         }

      }

      public void gxTv_SdtAppTypeResource_Apptyperescreuser_N_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperescreuser_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperescreuser_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppTypeResUpdDate_N" )]
      [XmlElement(ElementName="AppTypeResUpdDate_N"   )]
      public   short gxTpr_Apptyperesupddate_N
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesupddate_N ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperesupddate_N = (short)(value);
         }

      }

      public void gxTv_SdtAppTypeResource_Apptyperesupddate_N_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperesupddate_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperesupddate_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppTypeResUpdUser_N" )]
      [XmlElement(ElementName="AppTypeResUpdUser_N"   )]
      public   short gxTpr_Apptyperesupduser_N
      {
         get {
            return gxTv_SdtAppTypeResource_Apptyperesupduser_N ;
         }

         set {
            gxTv_SdtAppTypeResource_Apptyperesupduser_N = (short)(value);
         }

      }

      public void gxTv_SdtAppTypeResource_Apptyperesupduser_N_SetNull( )
      {
         gxTv_SdtAppTypeResource_Apptyperesupduser_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppTypeResource_Apptyperesupduser_N_IsNull( )
      {
         return false ;
      }
      #endregion

      /// <summary>
      /// Resets every string to "" and every date to MinValue, as the parameterless constructor
      /// does. It then creates the transaction object through ClassLoader.FindInstance and links
      /// the two.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAppTypeResource_Apptyperesguid = "";
         gxTv_SdtAppTypeResource_Apptyperesname = "";
         gxTv_SdtAppTypeResource_Apptyperesdsc = "";
         gxTv_SdtAppTypeResource_Apptyperesdsclocalized = "";
         gxTv_SdtAppTypeResource_Apptyperescredate = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppTypeResource_Apptyperescreuser = "";
         gxTv_SdtAppTypeResource_Apptyperesupddate = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppTypeResource_Apptyperesupduser = "";
         gxTv_SdtAppTypeResource_Mode = "";
         gxTv_SdtAppTypeResource_Apptyperesguid_Z = "";
         gxTv_SdtAppTypeResource_Apptyperesname_Z = "";
         gxTv_SdtAppTypeResource_Apptyperesdsc_Z = "";
         gxTv_SdtAppTypeResource_Apptyperesdsclocalized_Z = "";
         gxTv_SdtAppTypeResource_Apptyperescredate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppTypeResource_Apptyperescreuser_Z = "";
         gxTv_SdtAppTypeResource_Apptyperesupddate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtAppTypeResource_Apptyperesupduser_Z = "";
         // Clears the scratch fields used by readxml, writexml and ToJSON.
         sTagName = "";
         sDateCnv = "";
         sNumToPad = "";
         datetime_STZ = (DateTime)(DateTime.MinValue);
         IGxSilentTrn obj;
         // The transaction is looked up by its two names and built with this context and the
         // assembly captured in the constructor, then cast to IGxSilentTrn.
         obj = ((IGxSilentTrn)ClassLoader.FindInstance( "apptyperesource",  "GAM.API.apptyperesource_bc", new Object[]{ context}, constructorCallingAssembly));
         // The transaction is initialized before it is linked to this object.
         obj.initialize();
         // SetSDT links the transaction back to this object. setTransaction then stores it for
         // getTransaction, and SetMode("INS") comes last, so a new object starts in insert mode on
         // the transaction side.
         obj.SetSDT(this, 1);
         setTransaction( obj) ;
         obj.SetMode("INS");
      }

      #region Declaration
      /// <summary>
      /// The _N fields are null flags, where 1 means null and 0 means a value is present. The
      /// default 0 means present.
      /// </summary>
      private short gxTv_SdtAppTypeResource_Initialized ;
      private short gxTv_SdtAppTypeResource_Apptyperesdsc_N ;
      private short gxTv_SdtAppTypeResource_Apptyperescredate_N ;
      private short gxTv_SdtAppTypeResource_Apptyperescreuser_N ;
      private short gxTv_SdtAppTypeResource_Apptyperesupddate_N ;
      private short gxTv_SdtAppTypeResource_Apptyperesupduser_N ;
      /// <summary>
      /// Parser state for readxml: readOk records whether the current pass matched an element, and
      /// nOutParmCount counts passes for the negative error code.
      /// </summary>
      private short readOk;
      private short nOutParmCount ;
      private int gxTv_SdtAppTypeResource_Repid ;
      private int gxTv_SdtAppTypeResource_Repid_Z ;
      private long gxTv_SdtAppTypeResource_Apptypeid ;
      private long gxTv_SdtAppTypeResource_Apptyperesid ;
      private long gxTv_SdtAppTypeResource_Apptypeid_Z ;
      private long gxTv_SdtAppTypeResource_Apptyperesid_Z ;
      private string gxTv_SdtAppTypeResource_Apptyperesguid ;
      private string gxTv_SdtAppTypeResource_Apptyperesname ;
      private string gxTv_SdtAppTypeResource_Apptyperesdsc ;
      private string gxTv_SdtAppTypeResource_Mode ;
      private string gxTv_SdtAppTypeResource_Apptyperesguid_Z ;
      private string gxTv_SdtAppTypeResource_Apptyperesname_Z ;
      private string gxTv_SdtAppTypeResource_Apptyperesdsc_Z ;
      /// <summary>
      /// sTagName is set by readxml. sDateCnv and sNumToPad are scratch text for date formatting,
      /// overwritten on each use.
      /// </summary>
      private string sTagName ;
      private string sDateCnv ;
      private string sNumToPad ;
      private DateTime gxTv_SdtAppTypeResource_Apptyperescredate ;
      private DateTime gxTv_SdtAppTypeResource_Apptyperesupddate ;
      private DateTime gxTv_SdtAppTypeResource_Apptyperescredate_Z ;
      private DateTime gxTv_SdtAppTypeResource_Apptyperesupddate_Z ;
      /// <summary>
      /// Holds the date currently being formatted in ToJSON.
      /// </summary>
      private DateTime datetime_STZ ;
      private string gxTv_SdtAppTypeResource_Apptyperesdsclocalized ;
      private string gxTv_SdtAppTypeResource_Apptyperescreuser ;
      private string gxTv_SdtAppTypeResource_Apptyperesupduser ;
      private string gxTv_SdtAppTypeResource_Apptyperesdsclocalized_Z ;
      private string gxTv_SdtAppTypeResource_Apptyperescreuser_Z ;
      private string gxTv_SdtAppTypeResource_Apptyperesupduser_Z ;
      /// <summary>
      /// Set only by the context constructor. An instance made with the parameterless constructor
      /// keeps it null.
      /// </summary>
      private System.Reflection.Assembly constructorCallingAssembly;
      #endregion
   }
}
