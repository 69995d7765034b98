/*
 * Wraps an SdtApplicationEnvironmentSDT for data-contract (REST) serialization, exposing each
 * field as a DataMember whose getter reads from the wrapped instance and whose setter writes
 * straight back into it. Numeric values travel as text: getters format them to a fixed width and
 * trim the padding, and setters parse the text back and cast it. Text fields are right-trimmed
 * only when read, and dates pass through a paired format/parse helper. The nested Descriptions
 * list is exposed through its own REST wrapper type. The OnDeserializing hook supplies an empty
 * inner object before any member is set.
 */
using System;
using System.Web.SessionState;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name="ApplicationEnvironmentSDT", Namespace="jalnora.security")]
	public class SdtApplicationEnvironmentSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationEnvironmentSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtApplicationEnvironmentSDT_RESTInterface() : base()
		{
		}

		public SdtApplicationEnvironmentSDT_RESTInterface( SdtApplicationEnvironmentSDT psdt ) : base(psdt)
		{
		}

		[DataMember( Name="Id", Order=0 )]
		public   string gxTpr_Id
		{
			get { 
				// Str pads to width 12 with no decimals and LTrim drops the padding, so an Id of
				// 42 goes out as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 12, 0));
			}
			set { 
				// NumberUtil.Val reads the text with "." as decimal separator; the cast to long
				// drops any fraction.
				sdt.gxTpr_Id = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name="ApplicationId", Order=1 )]
		public   string gxTpr_Applicationid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0));
			}
			set { 
				sdt.gxTpr_Applicationid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name="GUID", Order=2 )]
		public   string gxTpr_Guid
		{
			get { 
				// Only the outgoing value is trimmed; the setter stores incoming text untouched.
				return StringUtil.RTrim( sdt.gxTpr_Guid);
			}

			set { 
				sdt.gxTpr_Guid = value;
			}
		}

		[DataMember( Name="Host", Order=3 )]
		public   string gxTpr_Host
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Host);
			}

			set { 
				sdt.gxTpr_Host = value;
			}
		}

		[DataMember( Name="Port", Order=4 )]
		public   Nullable<int> gxTpr_Port
		{
			get { 
				return sdt.gxTpr_Port;
			}

			set {
				// A missing Port from the client is stored as 0, and the getter then returns 0,
				// not null.
				sdt.gxTpr_Port = value.HasValue ? value.Value : 0;
			}
		}

		[DataMember( Name="VirtualDirectory", Order=5 )]
		public   string gxTpr_Virtualdirectory
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Virtualdirectory);
			}

			set { 
				sdt.gxTpr_Virtualdirectory = value;
			}
		}

		[DataMember( Name="SecureProtocol", Order=6 )]
		public   bool gxTpr_Secureprotocol
		{
			get { 
				return sdt.gxTpr_Secureprotocol;
			}
			set { 
				sdt.gxTpr_Secureprotocol = value;
			}
		}

		[DataMember( Name="ProgramPackage", Order=7 )]
		public   string gxTpr_Programpackage
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Programpackage);
			}

			set { 
				sdt.gxTpr_Programpackage = value;
			}
		}

		[DataMember( Name="ProgramExtension", Order=8 )]
		public   string gxTpr_Programextension
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Programextension);
			}

			set { 
				sdt.gxTpr_Programextension = value;
			}
		}

		[DataMember( Name="Name", Order=9 )]
		public   string gxTpr_Name
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Name);
			}

			set { 
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember( Name="Order", Order=10 )]
		public   string gxTpr_Order
		{
			get { 
				// Order is an int, so it is formatted to width 9 rather than the 12 used for the
				// long ids.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Order), 9, 0));
			}
			set { 
				sdt.gxTpr_Order = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name="DateCreated", Order=11 )]
		public   string gxTpr_Datecreated
		{
			get { 
				// The getter formats with TToC2 and the setter parses with CToT2, so the text form
				// is whatever that pair agrees on.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
			}
			set { 
				sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="UserCreated", Order=12 )]
		public   string gxTpr_Usercreated
		{
			get { 
				return sdt.gxTpr_Usercreated;
			}

			set { 
				sdt.gxTpr_Usercreated = value;
			}
		}

		[DataMember( Name="DateUpdated", Order=13 )]
		public   string gxTpr_Dateupdated
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
			}
			set { 
				sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="UserUpdated", Order=14 )]
		public   string gxTpr_Userupdated
		{
			get { 
				return sdt.gxTpr_Userupdated;
			}

			set { 
				sdt.gxTpr_Userupdated = value;
			}
		}

		[DataMember( Name="Descriptions", Order=15 )]
		public   GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
		{
			get { 
				// Each read builds a new wrapper collection around the inner Descriptions; the
				// setter has the incoming collection load its items into the inner one.
				return (GxGenericCollection<SdtDescriptionSDT_RESTInterface>)(new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions));
			}
			set { 
				value.LoadCollection(sdt.gxTpr_Descriptions);
			}
		}

		public SdtApplicationEnvironmentSDT sdt
		{
			get {
				// Casts the base class's Sdt, which every property above reads and writes.
				return (SdtApplicationEnvironmentSDT)Sdt;
			}
			set {
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before the serializer assigns members, so the property setters never reach a null
		/// sdt on an instance built with the parameterless constructor.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtApplicationEnvironmentSDT() ;
			}
		}
	}
}
