/*
 * Turns a Formula, an indexed collection of Token objects, into an XML document of the form
 * Formula > Token > TokenId, Text, Id, and reads that form back. FormulaSerializer decides which
 * reader and writer objects the base class uses, either ones passed to its constructors or the
 * base class's own. Serialize then casts the writer to BaseWriter and calls Write4_Formula, and
 * Deserialize casts the reader to BaseReader and calls Read4_Formula. BaseWriter turns each
 * TokenId into its member name through one switch, and BaseReader turns the name back through a
 * mirror switch, matching element names by name-table atoms that InitIDs sets up.
 * XmlSerializerContract exposes the same pair through method-name tables that share one key
 * string, and it offers FormulaSerializer only for the exact Formula type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Xml.Serialization;
using Jalnora.Architecture.Language;

namespace CaldaTro.Common.Objects
{
    /// <summary>
    /// Sealed serializer for Formula. The constructors only decide what CreateReader and
    /// CreateWriter return to the base class, and Serialize and Deserialize require those objects
    /// to be BaseWriter and BaseReader instances.
    /// </summary>
    internal sealed class FormulaSerializer : FormulaSerializerBase
    {
        /// <summary>
        /// Reader given by a caller. It stays null with the parameterless and writer-only
        /// constructors, and then CreateReader defers to the base class.
        /// </summary>
        FormulaReader _reader = null;
        /// <summary>
        /// Writer given by a caller. It stays null with the parameterless and reader-only
        /// constructors, and then CreateWriter defers to the base class.
        /// </summary>
        FormulaWriter _writer = null;

        /// <summary>
        /// XmlSerializerContract.GetSerializer and TypedSerializers use this form, so both factory
        /// methods fall through to FormulaSerializerBase.
        /// </summary>
        public FormulaSerializer() : base() { }

        public FormulaSerializer(FormulaReader reader) : base() { _reader = reader; }

        public FormulaSerializer(FormulaWriter writer) : base() { _writer = writer; }

        /// <summary>
        /// Either argument may be null. That direction then uses the base factory, exactly as the
        /// single-argument constructors do.
        /// </summary>
        public FormulaSerializer(FormulaReader reader, FormulaWriter writer) : base() { _reader = reader; _writer = writer; }

        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            // A stored reader is returned on every call, so the same object serves each
            // Deserialize on this instance. Deserialize casts it to BaseReader, so a FormulaReader
            // that does not derive from BaseReader fails there with InvalidCastException.
            if (_reader != null)
                return _reader;
            else
                return base.CreateReader();
        }

        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            // A stored writer is returned on every call. Serialize casts it to BaseWriter, so a
            // FormulaWriter outside that hierarchy fails there with InvalidCastException.
            if (_writer != null)
                return _writer;
            else
                return base.CreateWriter();
        }

        public override bool CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            // IsStartElement first moves past whitespace and comments. It answers true only for a
            // start tag named Formula in the same namespace argument that Write4_Formula writes,
            // and false for an end tag, text, or a Formula in any other namespace.
            return xmlReader.IsStartElement("Formula", "");
        }

        /// <summary>
        /// The object must be a Formula or null, because Write4_Formula casts it and any other type
        /// throws InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((BaseWriter)writer).Write4_Formula(objectToSerialize);
        }

        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            // The result is a Formula, or null when the reader is not positioned on an element
            // after skipping to content.
            return ((BaseReader)reader).Read4_Formula();
        }

		//Clases de apoyo
		internal class BaseWriter : System.Xml.Serialization.XmlSerializationWriter
		{
			public BaseWriter()
			{
			}

			/// <summary>
			/// Writes one complete document. A null argument becomes a single nil Formula element;
			/// otherwise each entry becomes one Token child in index order. For entries A, null, B
			/// the output is Token(A), a nil Token, Token(B).
			/// </summary>
			protected internal void Write4_Formula(object o) {
				// This call is made before either branch, so the document start comes ahead of the
				// nil element as well as the full one.
				WriteStartDocument();
				if (o == null) {
					// WriteNullTagLiteral emits an empty Formula element carrying xsi:nil="true"
					// and writes no children.
					WriteNullTagLiteral(@"Formula", @"");
					return;
				}
				TopLevelElement();
				// Any non-null object that is not a Formula throws InvalidCastException at this
				// cast.
				Formula ia = ((Formula)o);
				if ((object)(ia) == null) {
					WriteNullTagLiteral(@"Formula", @"");
					return;
				}
				// Opens the Formula element without a prefix. Every Token written below sits
				// inside it in the same namespace.
				WriteStartElement(@"Formula", @"", null, false);
				// Formula is read through ICollection.Count and its indexer, so it must implement
				// ICollection. An empty formula produces only the open and close tags, and
				// Read4_Formula reads that back as a Formula with no entries.
				for (int i = 0; i < ((System.Collections.ICollection)ia).Count; i++) {
					// isNullable true writes a null entry as a nil Token instead of dropping it,
					// so positions survive a round trip. needType false demands the exact Token
					// type. An entry that is not a Token throws InvalidCastException at the cast.
					Write3_Token(@"Token", @"", ((Token)ia[i]), true, false);
				}
				WriteEndElement();
			}
		
			/// <summary>
			/// Writes one Token as an element named n in namespace ns, with the children TokenId,
			/// Text and Id in that order. Read3_Token accepts those children in any order.
			/// </summary>
			void Write3_Token(string n, string ns, Token o, bool isNullable, bool needType) {
				// A null token becomes a nil element only when isNullable is set; otherwise
				// nothing is written for it.
				if ((object)(o) == null) {
					if (isNullable) WriteNullTagLiteral(n, ns);
					return;
				}
				
				// Without needType, only an object whose runtime type is exactly Token passes. A
				// derived type stops the write with the exception built by
				// CreateUnknownTypeException.
				if (!needType) {
					System.Type t = o.GetType();
					if (t != typeof(Token)) throw CreateUnknownTypeException(o);
				}
				
				// The token is passed here and again to WriteEndElement(o), so the base writer
				// pairs this open tag with the close for the same object.
				WriteStartElement(n, ns, o, false, null);
				// xsi:type is written only on request. Write4_Formula never requests it, and
				// Read3_Token accepts the element with or without it.
				if (needType) WriteXsiType(@"Token", @"");
				// The enum goes out as its member name through Write1_TokensIds. A value with no
				// matching case throws before the element is written.
				WriteElementString(@"TokenId", @"", Write1_TokensIds(o.TokenId));
				WriteElementString(@"Text", @"", ((string)o.Text));
				// XmlConvert produces the culture-independent form, for example 42 becomes "42"
				// and -7 becomes "-7", with no group separators. The raw variant skips escaping,
				// which digits and a minus sign never need.
				WriteElementStringRaw(@"Id", @"", System.Xml.XmlConvert.ToString(((int)o.Id)));
				WriteEndElement(o);
			}
		
			/// <summary>
			/// Maps each TokensIds member to a string identical to its member name. Read1_TokensIds
			/// holds the inverse list, so a member added to the enum needs a case in both switches,
			/// or writing or reading it throws.
			/// </summary>
			string Write1_TokensIds(Jalnora.Architecture.Language.TokensIds v) {
				string s = null;
				switch (v)
				{
				// Each case follows one pattern: the string is the member's own name, spelled and
				// cased exactly as the enum declares it.
				case Jalnora.Architecture.Language.TokensIds.FNONE : s = @"FNONE"; break;
				case Jalnora.Architecture.Language.TokensIds.FOB : s = @"FOB"; break;
				case Jalnora.Architecture.Language.TokensIds.FFN : s = @"FFN"; break;
				case Jalnora.Architecture.Language.TokensIds.FNA : s = @"FNA"; break;
				case Jalnora.Architecture.Language.TokensIds.FNC : s = @"FNC"; break;
				case Jalnora.Architecture.Language.TokensIds.FCB : s = @"FCB"; break;
				case Jalnora.Architecture.Language.TokensIds.FPL : s = @"FPL"; break;
				case Jalnora.Architecture.Language.TokensIds.FPR : s = @"FPR"; break;
				case Jalnora.Architecture.Language.TokensIds.FCM : s = @"FCM"; break;
				case Jalnora.Architecture.Language.TokensIds.FNT : s = @"FNT"; break;
				case Jalnora.Architecture.Language.TokensIds.FAN : s = @"FAN"; break;
				case Jalnora.Architecture.Language.TokensIds.FRE : s = @"FRE"; break;
				case Jalnora.Architecture.Language.TokensIds.EXP : s = @"EXP"; break;
				case Jalnora.Architecture.Language.TokensIds.SUM : s = @"SUM"; break;
				case Jalnora.Architecture.Language.TokensIds.COU : s = @"COU"; break;
				case Jalnora.Architecture.Language.TokensIds.AVE : s = @"AVE"; break;
				case Jalnora.Architecture.Language.TokensIds.MAX : s = @"MAX"; break;
				case Jalnora.Architecture.Language.TokensIds.MIN : s = @"MIN"; break;
				case Jalnora.Architecture.Language.TokensIds.FIF : s = @"FIF"; break;
				case Jalnora.Architecture.Language.TokensIds.FSC : s = @"FSC"; break;
				case Jalnora.Architecture.Language.TokensIds.FOT : s = @"FOT"; break;
				case Jalnora.Architecture.Language.TokensIds.ERR_TOKEN : s = @"ERR_TOKEN"; break;
				case Jalnora.Architecture.Language.TokensIds.FEN : s = @"FEN"; break;
				case Jalnora.Architecture.Language.TokensIds.FCO : s = @"FCO"; break;
				case Jalnora.Architecture.Language.TokensIds.FUV : s = @"FUV"; break;
				case Jalnora.Architecture.Language.TokensIds.FUA : s = @"FUA"; break;
				case Jalnora.Architecture.Language.TokensIds.FCN : s = @"FCN"; break;
				case Jalnora.Architecture.Language.TokensIds.FAM : s = @"FAM"; break;
				case Jalnora.Architecture.Language.TokensIds.FCL : s = @"FCL"; break;
				case Jalnora.Architecture.Language.TokensIds.FOI : s = @"FOI"; break;
				case Jalnora.Architecture.Language.TokensIds.FCT : s = @"FCT"; break;
				case Jalnora.Architecture.Language.TokensIds.FCI : s = @"FCI"; break;
				case Jalnora.Architecture.Language.TokensIds.FMT : s = @"FMT"; break;
				case Jalnora.Architecture.Language.TokensIds.FBI : s = @"FBI"; break;
				case Jalnora.Architecture.Language.TokensIds.FDC : s = @"FDC"; break;
				case Jalnora.Architecture.Language.TokensIds.FCV : s = @"FCV"; break;
				case Jalnora.Architecture.Language.TokensIds.FWH : s = @"FWH"; break;
				case Jalnora.Architecture.Language.TokensIds.FNS : s = @"FNS"; break;
				case Jalnora.Architecture.Language.TokensIds.FON : s = @"FON"; break;
				case Jalnora.Architecture.Language.TokensIds.FBC : s = @"FBC"; break;
				case Jalnora.Architecture.Language.TokensIds.FOR : s = @"FOR"; break;
				case Jalnora.Architecture.Language.TokensIds.TKN_TRUE : s = @"TKN_TRUE"; break;
				case Jalnora.Architecture.Language.TokensIds.TKN_FALSE : s = @"TKN_FALSE"; break;
				case Jalnora.Architecture.Language.TokensIds.TKN_NONE : s = @"TKN_NONE"; break;
				case Jalnora.Architecture.Language.TokensIds.PRM : s = @"PRM"; break;
				case Jalnora.Architecture.Language.TokensIds.FND : s = @"FND"; break;
				case Jalnora.Architecture.Language.TokensIds.FLV : s = @"FLV"; break;
				case Jalnora.Architecture.Language.TokensIds.TKN_NEW : s = @"TKN_NEW"; break;
				case Jalnora.Architecture.Language.TokensIds.FSDTCLS : s = @"FSDTCLS"; break;
				case Jalnora.Architecture.Language.TokensIds.TKN_NULL : s = @"TKN_NULL"; break;
				case Jalnora.Architecture.Language.TokensIds.TKN_IN : s = @"TKN_IN"; break;
				case Jalnora.Architecture.Language.TokensIds.SSL : s = @"SSL"; break;
				case Jalnora.Architecture.Language.TokensIds.FEX : s = @"FEX"; break;
				case Jalnora.Architecture.Language.TokensIds.TMSGID : s = @"TMSGID"; break;
				case Jalnora.Architecture.Language.TokensIds.TNCNT : s = @"TNCNT"; break;
				case Jalnora.Architecture.Language.TokensIds.TFOR : s = @"TFOR"; break;
				case Jalnora.Architecture.Language.TokensIds.TDEPENDENCIES : s = @"TDEPENDENCIES"; break;
				case Jalnora.Architecture.Language.TokensIds.TRULE : s = @"TRULE"; break;
				case Jalnora.Architecture.Language.TokensIds.TBY : s = @"TBY"; break;
				case Jalnora.Architecture.Language.TokensIds.TGIVEN : s = @"TGIVEN"; break;
				case Jalnora.Architecture.Language.TokensIds.TWHERE : s = @"TWHERE"; break;
				case Jalnora.Architecture.Language.TokensIds.TDEFINEDBY : s = @"TDEFINEDBY"; break;
				case Jalnora.Architecture.Language.TokensIds.TSECTION : s = @"TSECTION"; break;
				case Jalnora.Architecture.Language.TokensIds.TINDP : s = @"TINDP"; break;
				case Jalnora.Architecture.Language.TokensIds.OPENSQUAREBRACKET : s = @"OPENSQUAREBRACKET"; break;
				case Jalnora.Architecture.Language.TokensIds.CLOSESQUAREBRACKET : s = @"CLOSESQUAREBRACKET"; break;
				case Jalnora.Architecture.Language.TokensIds.OUTPUTNAME : s = @"OUTPUTNAME"; break;
				case Jalnora.Architecture.Language.TokensIds.OUTPUTDYNAMICSYM : s = @"OUTPUTDYNAMICSYM"; break;
				case Jalnora.Architecture.Language.TokensIds.INPUT : s = @"INPUT"; break;
				case Jalnora.Architecture.Language.TokensIds.OUTPUTPROPERTY : s = @"OUTPUTPROPERTY"; break;
				case Jalnora.Architecture.Language.TokensIds.OBJREFERENCE : s = @"OBJREFERENCE"; break;
				case Jalnora.Architecture.Language.TokensIds.TUSING : s = @"TUSING"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEJE : s = @"DTEJE"; break;
				case Jalnora.Architecture.Language.TokensIds.DTNSK : s = @"DTNSK"; break;
				case Jalnora.Architecture.Language.TokensIds.DTLNN : s = @"DTLNN"; break;
				case Jalnora.Architecture.Language.TokensIds.DTPRC : s = @"DTPRC"; break;
				case Jalnora.Architecture.Language.TokensIds.DTCLL : s = @"DTCLL"; break;
				case Jalnora.Architecture.Language.TokensIds.DTDBA : s = @"DTDBA"; break;
				case Jalnora.Architecture.Language.TokensIds.DTCOB : s = @"DTCOB"; break;
				case Jalnora.Architecture.Language.TokensIds.DTASG : s = @"DTASG"; break;
				case Jalnora.Architecture.Language.TokensIds.DTPRI : s = @"DTPRI"; break;
				case Jalnora.Architecture.Language.TokensIds.DTIF : s = @"DTIF"; break;
				case Jalnora.Architecture.Language.TokensIds.DTELS : s = @"DTELS"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEIF : s = @"DTEIF"; break;
				case Jalnora.Architecture.Language.TokensIds.DTNPR : s = @"DTNPR"; break;
				case Jalnora.Architecture.Language.TokensIds.DTDEL : s = @"DTDEL"; break;
				case Jalnora.Architecture.Language.TokensIds.DTDO : s = @"DTDO"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEDO : s = @"DTEDO"; break;
				case Jalnora.Architecture.Language.TokensIds.DTWHE : s = @"DTWHE"; break;
				case Jalnora.Architecture.Language.TokensIds.DTNEW : s = @"DTNEW"; break;
				case Jalnora.Architecture.Language.TokensIds.DTRET : s = @"DTRET"; break;
				case Jalnora.Architecture.Language.TokensIds.DTHEA : s = @"DTHEA"; break;
				case Jalnora.Architecture.Language.TokensIds.DTBEG : s = @"DTBEG"; break;
				case Jalnora.Architecture.Language.TokensIds.DTFOR : s = @"DTFOR"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEND : s = @"DTEND"; break;
				case Jalnora.Architecture.Language.TokensIds.DTPL : s = @"DTPL"; break;
				case Jalnora.Architecture.Language.TokensIds.DTMT : s = @"DTMT"; break;
				case Jalnora.Architecture.Language.TokensIds.DTMB : s = @"DTMB"; break;
				case Jalnora.Architecture.Language.TokensIds.DTSRC : s = @"DTSRC"; break;
				case Jalnora.Architecture.Language.TokensIds.DTENW : s = @"DTENW"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEFO : s = @"DTEFO"; break;
				case Jalnora.Architecture.Language.TokensIds.DTWDU : s = @"DTWDU"; break;
				case Jalnora.Architecture.Language.TokensIds.DTWNO : s = @"DTWNO"; break;
				case Jalnora.Architecture.Language.TokensIds.DTCP : s = @"DTCP"; break;
				case Jalnora.Architecture.Language.TokensIds.DTCMM : s = @"DTCMM"; break;
				case Jalnora.Architecture.Language.TokensIds.DTXFE : s = @"DTXFE"; break;
				case Jalnora.Architecture.Language.TokensIds.DTXFF : s = @"DTXFF"; break;
				case Jalnora.Architecture.Language.TokensIds.DTXNW : s = @"DTXNW"; break;
				case Jalnora.Architecture.Language.TokensIds.DTXEF : s = @"DTXEF"; break;
				case Jalnora.Architecture.Language.TokensIds.DTXEN : s = @"DTXEN"; break;
				case Jalnora.Architecture.Language.TokensIds.DTDBY : s = @"DTDBY"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEXF : s = @"DTEXF"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEXD : s = @"DTEXD"; break;
				case Jalnora.Architecture.Language.TokensIds.DTMSG : s = @"DTMSG"; break;
				case Jalnora.Architecture.Language.TokensIds.DTFOO : s = @"DTFOO"; break;
				case Jalnora.Architecture.Language.TokensIds.DTPRO : s = @"DTPRO"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEPR : s = @"DTEPR"; break;
				case Jalnora.Architecture.Language.TokensIds.DTDOP : s = @"DTDOP"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEVT : s = @"DTEVT"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEEV : s = @"DTEEV"; break;
				case Jalnora.Architecture.Language.TokensIds.DTREF : s = @"DTREF"; break;
				case Jalnora.Architecture.Language.TokensIds.DTFLN : s = @"DTFLN"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEFL : s = @"DTEFL"; break;
				case Jalnora.Architecture.Language.TokensIds.DTCNF : s = @"DTCNF"; break;
				case Jalnora.Architecture.Language.TokensIds.DTDOC : s = @"DTDOC"; break;
				case Jalnora.Architecture.Language.TokensIds.DTCAS : s = @"DTCAS"; break;
				case Jalnora.Architecture.Language.TokensIds.DTECA : s = @"DTECA"; break;
				case Jalnora.Architecture.Language.TokensIds.DTLOA : s = @"DTLOA"; break;
				case Jalnora.Architecture.Language.TokensIds.DTLVL : s = @"DTLVL"; break;
				case Jalnora.Architecture.Language.TokensIds.DTRBK : s = @"DTRBK"; break;
				case Jalnora.Architecture.Language.TokensIds.DTSBM : s = @"DTSBM"; break;
				case Jalnora.Architecture.Language.TokensIds.DTGRA : s = @"DTGRA"; break;
				case Jalnora.Architecture.Language.TokensIds.DTERH : s = @"DTERH"; break;
				case Jalnora.Architecture.Language.TokensIds.DTVB : s = @"DTVB"; break;
				case Jalnora.Architecture.Language.TokensIds.DTFSL : s = @"DTFSL"; break;
				case Jalnora.Architecture.Language.TokensIds.DTDMY : s = @"DTDMY"; break;
				case Jalnora.Architecture.Language.TokensIds.DTOTH : s = @"DTOTH"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEFS : s = @"DTEFS"; break;
				case Jalnora.Architecture.Language.TokensIds.DTJAV : s = @"DTJAV"; break;
				case Jalnora.Architecture.Language.TokensIds.DTSQL : s = @"DTSQL"; break;
				case Jalnora.Architecture.Language.TokensIds.DTFLS : s = @"DTFLS"; break;
				case Jalnora.Architecture.Language.TokensIds.DTFSS : s = @"DTFSS"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEFF : s = @"DTEFF"; break;
				case Jalnora.Architecture.Language.TokensIds.DTLNK : s = @"DTLNK"; break;
				case Jalnora.Architecture.Language.TokensIds.DTAPL : s = @"DTAPL"; break;
				case Jalnora.Architecture.Language.TokensIds.DTAMI : s = @"DTAMI"; break;
				case Jalnora.Architecture.Language.TokensIds.DTAMU : s = @"DTAMU"; break;
				case Jalnora.Architecture.Language.TokensIds.DTADI : s = @"DTADI"; break;
				case Jalnora.Architecture.Language.TokensIds.DTFIN : s = @"DTFIN"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEFI : s = @"DTEFI"; break;
				case Jalnora.Architecture.Language.TokensIds.DTFFT : s = @"DTFFT"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEFT : s = @"DTEFT"; break;
				case Jalnora.Architecture.Language.TokensIds.DTIN : s = @"DTIN"; break;
				case Jalnora.Architecture.Language.TokensIds.DTTO : s = @"DTTO"; break;
				case Jalnora.Architecture.Language.TokensIds.DTSTP : s = @"DTSTP"; break;
				case Jalnora.Architecture.Language.TokensIds.DTCSH : s = @"DTCSH"; break;
				case Jalnora.Architecture.Language.TokensIds.DTON : s = @"DTON"; break;
				case Jalnora.Architecture.Language.TokensIds.DTWHN : s = @"DTWHN"; break;
				case Jalnora.Architecture.Language.TokensIds.DTOPD : s = @"DTOPD"; break;
				case Jalnora.Architecture.Language.TokensIds.DTUSG : s = @"DTUSG"; break;
				case Jalnora.Architecture.Language.TokensIds.DTPOPUP : s = @"DTPOPUP"; break;
				case Jalnora.Architecture.Language.TokensIds.BLOCKING : s = @"BLOCKING"; break;
				case Jalnora.Architecture.Language.TokensIds.OUTPUTELEMENT : s = @"OUTPUTELEMENT"; break;
				case Jalnora.Architecture.Language.TokensIds.OPENCURLYBRACKET : s = @"OPENCURLYBRACKET"; break;
				case Jalnora.Architecture.Language.TokensIds.CLOSECURLYBRACKET : s = @"CLOSECURLYBRACKET"; break;
				case Jalnora.Architecture.Language.TokensIds.PRINT : s = @"PRINT"; break;
				case Jalnora.Architecture.Language.TokensIds.INSERT : s = @"INSERT"; break;
				case Jalnora.Architecture.Language.TokensIds.SUBGROUP : s = @"SUBGROUP"; break;
				case Jalnora.Architecture.Language.TokensIds.ENDSUBGROUP : s = @"ENDSUBGROUP"; break;
				case Jalnora.Architecture.Language.TokensIds.DTStub : s = @"DTStub"; break;
				case Jalnora.Architecture.Language.TokensIds.DTJavaScript : s = @"DTJavaScript"; break;
				case Jalnora.Architecture.Language.TokensIds.DTEndStub : s = @"DTEndStub"; break;
				case Jalnora.Architecture.Language.TokensIds.DTCallStub : s = @"DTCallStub"; break;
				case Jalnora.Architecture.Language.TokensIds.DTREDUNDANCY : s = @"DTREDUNDANCY"; break;
				case Jalnora.Architecture.Language.TokensIds.TSIGN : s = @"TSIGN"; break;
				// A value with no case, such as an integer cast to the enum that names no listed
				// member, is reported by its numeric value formatted in invariant culture, and the
				// write stops.
				default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Jalnora.Architecture.Language.TokensIds");
				}
				// s is always set here, because every path that reaches this line passed through a
				// case that assigned it.
				return s;
			}

			/// <summary>
			/// Left empty because this writer registers no type callbacks; every type it handles is
			/// written by the methods above.
			/// </summary>
			protected override void InitCallbacks() {
			}
		}

		/// <summary>
		/// Reads the XML that BaseWriter produces back into Formula and Token objects, matching
		/// element names by atom reference rather than by comparing text.
		/// </summary>
		internal class BaseReader : System.Xml.Serialization.XmlSerializationReader
		{
			public BaseReader()
			{
			}

			/// <summary>
			/// Name-table atoms for the element names and the namespace, filled by InitIDs. They
			/// stay null until InitIDs runs, and every reference comparison below needs them to be
			/// the same instances the XmlReader returns.
			/// </summary>
			string id5_Text;
			string id6_Id;
			string id4_TokenId;
			string id2_Item;
			string id1_Formula;
			string id3_Token;

			/// <summary>
			/// Returns null when no element is found after skipping to content, and throws when the
			/// element is not Formula. Otherwise it returns a Formula, which is empty for both a
			/// self-closing Formula and a nil one.
			/// </summary>
			protected internal object Read4_Formula() {
				object o = null;
				// MoveToContent skips whitespace, comments and processing instructions, so the
				// test below looks at the first real node.
				Reader.MoveToContent();
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					// Comparing as object references works because the XmlReader hands out
					// LocalName and NamespaceURI as atoms from its NameTable, the same table
					// InitIDs added these names to.
					if (((object) Reader.LocalName == (object)id1_Formula) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
						// ReadNull consumes an element marked xsi:nil and returns true, which
						// sends control to the else branch. That branch still creates a Formula.
						if (!ReadNull()) {
							if ((object)(o) == null) o = new Formula();
							Formula ia = ((Formula)o);
							// A self-closing element is skipped whole, because it has no end tag
							// for ReadEndElement to consume.
							if (Reader.IsEmptyElement) { Reader.Skip(); }
							else {
								Reader.ReadStartElement();
								Reader.MoveToContent();
								int whileIterations1 = 0;
								// Records the reader position before the loop, so CheckReaderCount
								// can compare against it on each pass.
								int readerCount1 = ReaderCount;
								// NodeType 0 is XmlNodeType.None, which the reader reports at end
								// of input, so a document that ends early stops the loop instead
								// of repeating it.
								while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && (int)Reader.NodeType != 0) {
									if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
										if (((object) Reader.LocalName == (object)id3_Token) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
											// Each Token child is read as nullable and
											// type-checked, so a nil Token adds a null entry at
											// its position. Formula.Add receives the tokens in
											// document order.
											if ((object)(ia) == null) Reader.Skip(); else ia.Add(Read3_Token(true, true));
										}
										else {
											// Elements other than Token, or a Token in another
											// namespace, go to UnknownNode along with the expected
											// name. Text and other non-element nodes take the
											// branch below with the same name.
											UnknownNode(null, @":Token");
										}
									}
									else {
										UnknownNode(null, @":Token");
									}
									// Moving to content again skips whitespace between children,
									// so the loop test sees the next element or the end tag.
									Reader.MoveToContent();
									// Passes the loop counter and the saved reader position by
									// reference, so the base class can check that each pass moved
									// the reader forward.
									CheckReaderCount(ref whileIterations1, ref readerCount1);
								}
								ReadEndElement();
							}
						}
						else {
							// A nil Formula still yields a new Formula, so the nil tag that
							// Write4_Formula writes for a null argument reads back as a Formula
							// with no entries, not as null.
							if ((object)(o) == null) o = new Formula();
							Formula ia = ((Formula)o);
						}
					}
					else {
						// A different top-level element, for example a bare Token or a Formula in
						// another namespace, is treated as an error rather than skipped.
						throw CreateUnknownNodeException();
					}
				}
				else {
					// Non-element content, such as end of input, is reported through UnknownNode,
					// and o stays null for the return.
					UnknownNode(null, @":Formula");
				}
				return o;
			}

			
			/// <summary>
			/// Builds one Token from the current element and returns null for a nil element. A
			/// member whose child element is missing keeps the value that new Token() gave it.
			/// TokenId, Text and Id may appear in any order, each at most once.
			/// </summary>
			protected virtual Token Read3_Token(bool isNullable, bool checkType) {
				// xsi:type is read only when checkType is set, and Read4_Formula always sets it.
				System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
				bool isNull = false;
				if (isNullable) isNull = ReadNull();
				
				// A present xsi:type must name Token in the expected namespace, compared by atom;
				// an absent one is accepted. The check runs before the nil test, so a nil element
				// with a wrong type still throws.
				if (checkType && !(xsiType == null)) {
					if ((object)xsiType.Name != id3_Token || (object)xsiType.Namespace != id2_Item)
						throw CreateUnknownTypeException(xsiType);
				}
				if (isNull) return null;
				Token o;
				o = new Token();
				// One flag per child, in the order TokenId, Text, Id. Once a flag is set, a repeat
				// of that child no longer matches and goes to UnknownNode. For two Id children
				// holding 3 and then 4, Id stays 3.
				bool[] paramsRead = new bool[3];
				// Attributes other than namespace declarations are passed to UnknownNode.
				// MoveToElement afterwards returns the reader from the attributes to the element
				// itself, before the empty-element test.
				while (Reader.MoveToNextAttribute()) {
					if (!IsXmlnsAttribute(Reader.Name)) {
						UnknownNode((object)o);
					}
				}
				Reader.MoveToElement();
				// A self-closing Token yields a Token with every member left at its constructed
				// value.
				if (Reader.IsEmptyElement) {
					Reader.Skip();
					return o;
				}
				Reader.ReadStartElement();
				Reader.MoveToContent();
				int whileIterations2 = 0;
				int readerCount2 = ReaderCount;
				// Same loop shape as in Read4_Formula, ending at this element's end tag or at end
				// of input.
				while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && (int)Reader.NodeType != (int)System.Xml.XmlNodeType.None) {
					if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
						if (!paramsRead[0] && ((object) Reader.LocalName == (object)id4_TokenId) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
							
							// ReadElementString returns the element's text as it stands, including
							// surrounding whitespace. Read1_TokensIds therefore rejects a padded
							// value such as "SUM " with an exception.
							o.TokenId = Read1_TokensIds(Reader.ReadElementString());
							paramsRead[0] = true; }
						else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id5_Text) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
							
							// Text is stored as read, and an empty Text element gives an empty
							// string.
							o.Text = Reader.ReadElementString();
							paramsRead[1] = true; }
						else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id6_Id) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
							
							// XmlConvert.ToInt32 accepts an invariant integer with an optional
							// sign. "3" gives 3, while "3.5" throws FormatException and
							// "2147483648" throws OverflowException.
							o.Id = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
							paramsRead[2] = true; }
						else {
							// An element that is unknown or repeated is reported along with the
							// list of names this loop expects.
							UnknownNode((object)o, @":TokenId, :Text, :Id");
						}
					}
					else {
						UnknownNode((object)o, @":TokenId, :Text, :Id");
					}
					Reader.MoveToContent();
					CheckReaderCount(ref whileIterations2, ref readerCount2);
				}
				// Consumes the Token end tag, so the caller's loop resumes at the next sibling.
				ReadEndElement();
				return o;
			}

			/// <summary>
			/// Inverse of Write1_TokensIds. The match is exact and case-sensitive, so "Sum" or
			/// "sum" throws, as does any name missing from this list.
			/// </summary>
			protected virtual Jalnora.Architecture.Language.TokensIds Read1_TokensIds(string s) {
				switch (s) {
					// Each case returns the member whose name equals the string. Both switches
					// must change together when TokensIds gains or loses a member.
					case @"FNONE": return Jalnora.Architecture.Language.TokensIds.FNONE;
					case @"FOB": return Jalnora.Architecture.Language.TokensIds.FOB;
					case @"FFN": return Jalnora.Architecture.Language.TokensIds.FFN;
					case @"FNA": return Jalnora.Architecture.Language.TokensIds.FNA;
					case @"FNC": return Jalnora.Architecture.Language.TokensIds.FNC;
					case @"FCB": return Jalnora.Architecture.Language.TokensIds.FCB;
					case @"FPL": return Jalnora.Architecture.Language.TokensIds.FPL;
					case @"FPR": return Jalnora.Architecture.Language.TokensIds.FPR;
					case @"FCM": return Jalnora.Architecture.Language.TokensIds.FCM;
					case @"FNT": return Jalnora.Architecture.Language.TokensIds.FNT;
					case @"FAN": return Jalnora.Architecture.Language.TokensIds.FAN;
					case @"FRE": return Jalnora.Architecture.Language.TokensIds.FRE;
					case @"EXP": return Jalnora.Architecture.Language.TokensIds.EXP;
					case @"SUM": return Jalnora.Architecture.Language.TokensIds.SUM;
					case @"COU": return Jalnora.Architecture.Language.TokensIds.COU;
					case @"AVE": return Jalnora.Architecture.Language.TokensIds.AVE;
					case @"MAX": return Jalnora.Architecture.Language.TokensIds.MAX;
					case @"MIN": return Jalnora.Architecture.Language.TokensIds.MIN;
					case @"FIF": return Jalnora.Architecture.Language.TokensIds.FIF;
					case @"FSC": return Jalnora.Architecture.Language.TokensIds.FSC;
					case @"FOT": return Jalnora.Architecture.Language.TokensIds.FOT;
					case @"ERR_TOKEN": return Jalnora.Architecture.Language.TokensIds.ERR_TOKEN;
					case @"FEN": return Jalnora.Architecture.Language.TokensIds.FEN;
					case @"FCO": return Jalnora.Architecture.Language.TokensIds.FCO;
					case @"FUV": return Jalnora.Architecture.Language.TokensIds.FUV;
					case @"FUA": return Jalnora.Architecture.Language.TokensIds.FUA;
					case @"FCN": return Jalnora.Architecture.Language.TokensIds.FCN;
					case @"FAM": return Jalnora.Architecture.Language.TokensIds.FAM;
					case @"FCL": return Jalnora.Architecture.Language.TokensIds.FCL;
					case @"FOI": return Jalnora.Architecture.Language.TokensIds.FOI;
					case @"FCT": return Jalnora.Architecture.Language.TokensIds.FCT;
					case @"FCI": return Jalnora.Architecture.Language.TokensIds.FCI;
					case @"FMT": return Jalnora.Architecture.Language.TokensIds.FMT;
					case @"FBI": return Jalnora.Architecture.Language.TokensIds.FBI;
					case @"FDC": return Jalnora.Architecture.Language.TokensIds.FDC;
					case @"FCV": return Jalnora.Architecture.Language.TokensIds.FCV;
					case @"FWH": return Jalnora.Architecture.Language.TokensIds.FWH;
					case @"FNS": return Jalnora.Architecture.Language.TokensIds.FNS;
					case @"FON": return Jalnora.Architecture.Language.TokensIds.FON;
					case @"FBC": return Jalnora.Architecture.Language.TokensIds.FBC;
					case @"FOR": return Jalnora.Architecture.Language.TokensIds.FOR;
					case @"TKN_TRUE": return Jalnora.Architecture.Language.TokensIds.TKN_TRUE;
					case @"TKN_FALSE": return Jalnora.Architecture.Language.TokensIds.TKN_FALSE;
					case @"TKN_NONE": return Jalnora.Architecture.Language.TokensIds.TKN_NONE;
					case @"PRM": return Jalnora.Architecture.Language.TokensIds.PRM;
					case @"FND": return Jalnora.Architecture.Language.TokensIds.FND;
					case @"FLV": return Jalnora.Architecture.Language.TokensIds.FLV;
					case @"TKN_NEW": return Jalnora.Architecture.Language.TokensIds.TKN_NEW;
					case @"FSDTCLS": return Jalnora.Architecture.Language.TokensIds.FSDTCLS;
					case @"TKN_NULL": return Jalnora.Architecture.Language.TokensIds.TKN_NULL;
					case @"TKN_IN": return Jalnora.Architecture.Language.TokensIds.TKN_IN;
					case @"SSL": return Jalnora.Architecture.Language.TokensIds.SSL;
					case @"FEX": return Jalnora.Architecture.Language.TokensIds.FEX;
					case @"TMSGID": return Jalnora.Architecture.Language.TokensIds.TMSGID;
					case @"TNCNT": return Jalnora.Architecture.Language.TokensIds.TNCNT;
					case @"TFOR": return Jalnora.Architecture.Language.TokensIds.TFOR;
					case @"TDEPENDENCIES": return Jalnora.Architecture.Language.TokensIds.TDEPENDENCIES;
					case @"TRULE": return Jalnora.Architecture.Language.TokensIds.TRULE;
					case @"TBY": return Jalnora.Architecture.Language.TokensIds.TBY;
					case @"TGIVEN": return Jalnora.Architecture.Language.TokensIds.TGIVEN;
					case @"TWHERE": return Jalnora.Architecture.Language.TokensIds.TWHERE;
					case @"TDEFINEDBY": return Jalnora.Architecture.Language.TokensIds.TDEFINEDBY;
					case @"TSECTION": return Jalnora.Architecture.Language.TokensIds.TSECTION;
					case @"TINDP": return Jalnora.Architecture.Language.TokensIds.TINDP;
					case @"OPENSQUAREBRACKET": return Jalnora.Architecture.Language.TokensIds.OPENSQUAREBRACKET;
					case @"CLOSESQUAREBRACKET": return Jalnora.Architecture.Language.TokensIds.CLOSESQUAREBRACKET;
					case @"OUTPUTNAME": return Jalnora.Architecture.Language.TokensIds.OUTPUTNAME;
					case @"OUTPUTDYNAMICSYM": return Jalnora.Architecture.Language.TokensIds.OUTPUTDYNAMICSYM;
					case @"INPUT": return Jalnora.Architecture.Language.TokensIds.INPUT;
					case @"OUTPUTPROPERTY": return Jalnora.Architecture.Language.TokensIds.OUTPUTPROPERTY;
					case @"OBJREFERENCE": return Jalnora.Architecture.Language.TokensIds.OBJREFERENCE;
					case @"TUSING": return Jalnora.Architecture.Language.TokensIds.TUSING;
					case @"DTEJE": return Jalnora.Architecture.Language.TokensIds.DTEJE;
					case @"DTNSK": return Jalnora.Architecture.Language.TokensIds.DTNSK;
					case @"DTLNN": return Jalnora.Architecture.Language.TokensIds.DTLNN;
					case @"DTPRC": return Jalnora.Architecture.Language.TokensIds.DTPRC;
					case @"DTCLL": return Jalnora.Architecture.Language.TokensIds.DTCLL;
					case @"DTDBA": return Jalnora.Architecture.Language.TokensIds.DTDBA;
					case @"DTCOB": return Jalnora.Architecture.Language.TokensIds.DTCOB;
					case @"DTASG": return Jalnora.Architecture.Language.TokensIds.DTASG;
					case @"DTPRI": return Jalnora.Architecture.Language.TokensIds.DTPRI;
					case @"DTIF": return Jalnora.Architecture.Language.TokensIds.DTIF;
					case @"DTELS": return Jalnora.Architecture.Language.TokensIds.DTELS;
					case @"DTEIF": return Jalnora.Architecture.Language.TokensIds.DTEIF;
					case @"DTNPR": return Jalnora.Architecture.Language.TokensIds.DTNPR;
					case @"DTDEL": return Jalnora.Architecture.Language.TokensIds.DTDEL;
					case @"DTDO": return Jalnora.Architecture.Language.TokensIds.DTDO;
					case @"DTEDO": return Jalnora.Architecture.Language.TokensIds.DTEDO;
					case @"DTWHE": return Jalnora.Architecture.Language.TokensIds.DTWHE;
					case @"DTNEW": return Jalnora.Architecture.Language.TokensIds.DTNEW;
					case @"DTRET": return Jalnora.Architecture.Language.TokensIds.DTRET;
					case @"DTHEA": return Jalnora.Architecture.Language.TokensIds.DTHEA;
					case @"DTBEG": return Jalnora.Architecture.Language.TokensIds.DTBEG;
					case @"DTFOR": return Jalnora.Architecture.Language.TokensIds.DTFOR;
					case @"DTEND": return Jalnora.Architecture.Language.TokensIds.DTEND;
					case @"DTPL": return Jalnora.Architecture.Language.TokensIds.DTPL;
					case @"DTMT": return Jalnora.Architecture.Language.TokensIds.DTMT;
					case @"DTMB": return Jalnora.Architecture.Language.TokensIds.DTMB;
					case @"DTSRC": return Jalnora.Architecture.Language.TokensIds.DTSRC;
					case @"DTENW": return Jalnora.Architecture.Language.TokensIds.DTENW;
					case @"DTEFO": return Jalnora.Architecture.Language.TokensIds.DTEFO;
					case @"DTWDU": return Jalnora.Architecture.Language.TokensIds.DTWDU;
					case @"DTWNO": return Jalnora.Architecture.Language.TokensIds.DTWNO;
					case @"DTCP": return Jalnora.Architecture.Language.TokensIds.DTCP;
					case @"DTCMM": return Jalnora.Architecture.Language.TokensIds.DTCMM;
					case @"DTXFE": return Jalnora.Architecture.Language.TokensIds.DTXFE;
					case @"DTXFF": return Jalnora.Architecture.Language.TokensIds.DTXFF;
					case @"DTXNW": return Jalnora.Architecture.Language.TokensIds.DTXNW;
					case @"DTXEF": return Jalnora.Architecture.Language.TokensIds.DTXEF;
					case @"DTXEN": return Jalnora.Architecture.Language.TokensIds.DTXEN;
					case @"DTDBY": return Jalnora.Architecture.Language.TokensIds.DTDBY;
					case @"DTEXF": return Jalnora.Architecture.Language.TokensIds.DTEXF;
					case @"DTEXD": return Jalnora.Architecture.Language.TokensIds.DTEXD;
					case @"DTMSG": return Jalnora.Architecture.Language.TokensIds.DTMSG;
					case @"DTFOO": return Jalnora.Architecture.Language.TokensIds.DTFOO;
					case @"DTPRO": return Jalnora.Architecture.Language.TokensIds.DTPRO;
					case @"DTEPR": return Jalnora.Architecture.Language.TokensIds.DTEPR;
					case @"DTDOP": return Jalnora.Architecture.Language.TokensIds.DTDOP;
					case @"DTEVT": return Jalnora.Architecture.Language.TokensIds.DTEVT;
					case @"DTEEV": return Jalnora.Architecture.Language.TokensIds.DTEEV;
					case @"DTREF": return Jalnora.Architecture.Language.TokensIds.DTREF;
					case @"DTFLN": return Jalnora.Architecture.Language.TokensIds.DTFLN;
					case @"DTEFL": return Jalnora.Architecture.Language.TokensIds.DTEFL;
					case @"DTCNF": return Jalnora.Architecture.Language.TokensIds.DTCNF;
					case @"DTDOC": return Jalnora.Architecture.Language.TokensIds.DTDOC;
					case @"DTCAS": return Jalnora.Architecture.Language.TokensIds.DTCAS;
					case @"DTECA": return Jalnora.Architecture.Language.TokensIds.DTECA;
					case @"DTLOA": return Jalnora.Architecture.Language.TokensIds.DTLOA;
					case @"DTLVL": return Jalnora.Architecture.Language.TokensIds.DTLVL;
					case @"DTRBK": return Jalnora.Architecture.Language.TokensIds.DTRBK;
					case @"DTSBM": return Jalnora.Architecture.Language.TokensIds.DTSBM;
					case @"DTGRA": return Jalnora.Architecture.Language.TokensIds.DTGRA;
					case @"DTERH": return Jalnora.Architecture.Language.TokensIds.DTERH;
					case @"DTVB": return Jalnora.Architecture.Language.TokensIds.DTVB;
					case @"DTFSL": return Jalnora.Architecture.Language.TokensIds.DTFSL;
					case @"DTDMY": return Jalnora.Architecture.Language.TokensIds.DTDMY;
					case @"DTOTH": return Jalnora.Architecture.Language.TokensIds.DTOTH;
					case @"DTEFS": return Jalnora.Architecture.Language.TokensIds.DTEFS;
					case @"DTJAV": return Jalnora.Architecture.Language.TokensIds.DTJAV;
					case @"DTSQL": return Jalnora.Architecture.Language.TokensIds.DTSQL;
					case @"DTFLS": return Jalnora.Architecture.Language.TokensIds.DTFLS;
					case @"DTFSS": return Jalnora.Architecture.Language.TokensIds.DTFSS;
					case @"DTEFF": return Jalnora.Architecture.Language.TokensIds.DTEFF;
					case @"DTLNK": return Jalnora.Architecture.Language.TokensIds.DTLNK;
					case @"DTAPL": return Jalnora.Architecture.Language.TokensIds.DTAPL;
					case @"DTAMI": return Jalnora.Architecture.Language.TokensIds.DTAMI;
					case @"DTAMU": return Jalnora.Architecture.Language.TokensIds.DTAMU;
					case @"DTADI": return Jalnora.Architecture.Language.TokensIds.DTADI;
					case @"DTFIN": return Jalnora.Architecture.Language.TokensIds.DTFIN;
					case @"DTEFI": return Jalnora.Architecture.Language.TokensIds.DTEFI;
					case @"DTFFT": return Jalnora.Architecture.Language.TokensIds.DTFFT;
					case @"DTEFT": return Jalnora.Architecture.Language.TokensIds.DTEFT;
					case @"DTIN": return Jalnora.Architecture.Language.TokensIds.DTIN;
					case @"DTTO": return Jalnora.Architecture.Language.TokensIds.DTTO;
					case @"DTSTP": return Jalnora.Architecture.Language.TokensIds.DTSTP;
					case @"DTCSH": return Jalnora.Architecture.Language.TokensIds.DTCSH;
					case @"DTON": return Jalnora.Architecture.Language.TokensIds.DTON;
					case @"DTWHN": return Jalnora.Architecture.Language.TokensIds.DTWHN;
					case @"DTOPD": return Jalnora.Architecture.Language.TokensIds.DTOPD;
					case @"DTUSG": return Jalnora.Architecture.Language.TokensIds.DTUSG;
					case @"DTPOPUP": return Jalnora.Architecture.Language.TokensIds.DTPOPUP;
					case @"BLOCKING": return Jalnora.Architecture.Language.TokensIds.BLOCKING;
					case @"OUTPUTELEMENT": return Jalnora.Architecture.Language.TokensIds.OUTPUTELEMENT;
					case @"OPENCURLYBRACKET": return Jalnora.Architecture.Language.TokensIds.OPENCURLYBRACKET;
					case @"CLOSECURLYBRACKET": return Jalnora.Architecture.Language.TokensIds.CLOSECURLYBRACKET;
					case @"PRINT": return Jalnora.Architecture.Language.TokensIds.PRINT;
					case @"INSERT": return Jalnora.Architecture.Language.TokensIds.INSERT;
					case @"SUBGROUP": return Jalnora.Architecture.Language.TokensIds.SUBGROUP;
					case @"ENDSUBGROUP": return Jalnora.Architecture.Language.TokensIds.ENDSUBGROUP;
					case @"DTStub": return Jalnora.Architecture.Language.TokensIds.DTStub;
					case @"DTJavaScript": return Jalnora.Architecture.Language.TokensIds.DTJavaScript;
					case @"DTEndStub": return Jalnora.Architecture.Language.TokensIds.DTEndStub;
					case @"DTCallStub": return Jalnora.Architecture.Language.TokensIds.DTCallStub;
					case @"DTREDUNDANCY": return Jalnora.Architecture.Language.TokensIds.DTREDUNDANCY;
					case @"TSIGN": return Jalnora.Architecture.Language.TokensIds.TSIGN;
					// The exception carries the unmatched text and the enum type, and the Token
					// being built is abandoned.
					default : throw CreateUnknownConstantException(s, typeof(Jalnora.Architecture.Language.TokensIds));
				}
			}

			/// <summary>
			/// Left empty because this reader resolves no references or callbacks; every element is
			/// read by the methods above.
			/// </summary>
			protected override void InitCallbacks() {
			}

			/// <summary>
			/// Must run before Read4_Formula so the atom fields are set. NameTable.Add returns the
			/// existing atom when the reader already holds a name, which is what makes the
			/// reference comparisons above succeed.
			/// </summary>
			protected override void InitIDs() {
				id5_Text = Reader.NameTable.Add(@"Text");
				id6_Id = Reader.NameTable.Add(@"Id");
				id4_TokenId = Reader.NameTable.Add(@"TokenId");
				id2_Item = Reader.NameTable.Add(@"");
				id1_Formula = Reader.NameTable.Add(@"Formula");
				id3_Token = Reader.NameTable.Add(@"Token");
			}
		}

		/// <summary>
		/// Gives XmlSerializer fixed reader and writer types, method-name tables and a typed
		/// serializer, all for Formula only.
		/// </summary>
		internal class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
			/// <summary>
			/// Each get creates a fresh reader or writer, so no parsing or writing state carries
			/// over between uses.
			/// </summary>
			public override System.Xml.Serialization.XmlSerializationReader Reader { get { return new BaseReader(); } }
			public override System.Xml.Serialization.XmlSerializationWriter Writer { get { return new BaseWriter(); } }
		
			/// <summary>
			/// Built lazily on first access. The table is filled in a local and only then stored,
			/// and the field keeps the table stored first.
			/// </summary>
			System.Collections.Hashtable readMethods = null;
			public override System.Collections.Hashtable ReadMethods {
				get {
					if (readMethods == null) {
						System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
						// This key string is shared by ReadMethods, WriteMethods and
						// TypedSerializers. The value is the name of the method to call, so
						// renaming Read4_Formula or Write4_Formula requires changing these strings
						// too.
						_tmp[@"CaldaTro.Common.Objects.Formula::Formula:True:"] = @"Read4_Formula";
					
						if (readMethods == null) {
							readMethods = _tmp;
						}
					}
					return readMethods;
				}
			}
		
			System.Collections.Hashtable writeMethods = null;
			public override System.Collections.Hashtable WriteMethods {
				get {
					if (writeMethods == null) {
						System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
						// Same key as in ReadMethods, here pointing to the writer method.
						_tmp[@"CaldaTro.Common.Objects.Formula::Formula:True:"] = @"Write4_Formula";
					
						if (writeMethods == null) {
							writeMethods = _tmp;
						}
					}
					return writeMethods;
				}
			}
		
			System.Collections.Hashtable typedSerializers = null;
			public override System.Collections.Hashtable TypedSerializers {
				get {
					if (typedSerializers == null) {
						System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
						// Holds a FormulaSerializer built without a reader or writer, so it uses
						// the base factories.
						_tmp.Add(@"CaldaTro.Common.Objects.Formula::Formula:True:", new FormulaSerializer());
					
						if (typedSerializers == null) {
							typedSerializers = _tmp;
						}
					}
					return typedSerializers;
				}
			}
		
			public override bool CanSerialize(System.Type type) {
				// Exact type match only: a class derived from Formula gives false.
				if (type == typeof(Formula)) return true;
				return false;
			}

			public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
				// Returns a new FormulaSerializer on each call for Formula, and null for every
				// other type, including types derived from Formula.
				if (type == typeof(Formula)) return new FormulaSerializer();
				return null;
			}

		}
	}
}
