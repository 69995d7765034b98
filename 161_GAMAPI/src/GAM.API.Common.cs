/*
 * Exposes a security-policy object to REST serialization by wrapping an SdtSecurityPolicySDT and
 * mapping each of its fields to a data-contract member. Getters read from the wrapped object and
 * setters write into it, converting numbers to text, trimming strings and turning dates into
 * strings and back. A deserialization hook creates the wrapped object before any setter runs.
 */
using System;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Attributes;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Printer;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace GAM.API
{
	/// <summary>
	/// The contract name and namespace, not the class name, set the element names used when
	/// instances are serialized.
	/// </summary>
	[DataContractAttribute(Name="SecurityPolicySDT", Namespace="GAM")]
	public class SdtSecurityPolicySDT_RESTInterface : GxGenericCollectionItem<SdtSecurityPolicySDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtSecurityPolicySDT_RESTInterface()
		{
		}

		/// <summary>
		/// Wraps an existing object through the base class, so reads and writes through this
		/// wrapper go to that object.
		/// </summary>
		public SdtSecurityPolicySDT_RESTInterface( SdtSecurityPolicySDT psdt ) : base(psdt)
		{
		}
		#pragma warning disable CS1591
		[DataMember(Name="Id", Order=0)]
		public  string gxTpr_Id
		{
			get { 
				// The number is formatted nine wide with no decimals and then left-trimmed, so 42
				// becomes "42"; the setter parses text with "." as the decimal separator and casts
				// the result to int.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 9, 0));
			}
			set { 
				sdt.gxTpr_Id = (int)(NumberUtil.Val( value, "."));
			}
		}
		[DataMember(Name="GUID", Order=1)]
		public  string gxTpr_Guid
		{
			get { 
				// RTrim drops trailing padding on output only; the setter stores the incoming
				// value as given.
				return StringUtil.RTrim( sdt.gxTpr_Guid);
			}
			set { 
				sdt.gxTpr_Guid = value;
			}
		}
		[DataMember(Name="SessionTimeOut", Order=2)]
		public Nullable<short> gxTpr_Sessiontimeout
		{
			get { 
				return sdt.gxTpr_Sessiontimeout;
			}
			set { 
				// A missing value is stored as 0, so a null sent in reads back as 0 rather than
				// null.
				sdt.gxTpr_Sessiontimeout = (short)(value.HasValue ? value.Value : 0);
			}
		}
		[DataMember(Name="PeriodChangePassword", Order=3)]
		public Nullable<short> gxTpr_Periodchangepassword
		{
			get { 
				return sdt.gxTpr_Periodchangepassword;
			}
			set { 
				sdt.gxTpr_Periodchangepassword = (short)(value.HasValue ? value.Value : 0);
			}
		}
		[DataMember(Name="MinimumLengthPassword", Order=4)]
		public Nullable<short> gxTpr_Minimumlengthpassword
		{
			get { 
				return sdt.gxTpr_Minimumlengthpassword;
			}
			set { 
				sdt.gxTpr_Minimumlengthpassword = (short)(value.HasValue ? value.Value : 0);
			}
		}
		[DataMember(Name="AmountCharacterNumericalPassword", Order=5)]
		public Nullable<short> gxTpr_Amountcharacternumericalpassword
		{
			get { 
				return sdt.gxTpr_Amountcharacternumericalpassword;
			}
			set { 
				sdt.gxTpr_Amountcharacternumericalpassword = (short)(value.HasValue ? value.Value : 0);
			}
		}
		[DataMember(Name="AmountHistoricalPasswords", Order=6)]
		public Nullable<short> gxTpr_Amounthistoricalpasswords
		{
			get { 
				return sdt.gxTpr_Amounthistoricalpasswords;
			}
			set { 
				sdt.gxTpr_Amounthistoricalpasswords = (short)(value.HasValue ? value.Value : 0);
			}
		}
		[DataMember(Name="Description", Order=7)]
		public  string gxTpr_Description
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Description);
			}
			set { 
				sdt.gxTpr_Description = value;
			}
		}
		[DataMember(Name="DateCreated", Order=8)]
		public  string gxTpr_Datecreated
		{
			get { 
				// The date is turned into text on read and parsed back from text on write.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
			}
			set { 
				sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}
		}
		[DataMember(Name="UserCreated", Order=9)]
		public  string gxTpr_Usercreated
		{
			get { 
				// Passed through untrimmed, unlike GUID and Description.
				return sdt.gxTpr_Usercreated;
			}
			set { 
				sdt.gxTpr_Usercreated = value;
			}
		}
		[DataMember(Name="DateUpdated", Order=10)]
		public  string gxTpr_Dateupdated
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
			}
			set { 
				sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}
		}
		[DataMember(Name="UserUpdated", Order=11)]
		public  string gxTpr_Userupdated
		{
			get { 
				return sdt.gxTpr_Userupdated;
			}
			set { 
				sdt.gxTpr_Userupdated = value;
			}
		}

		/// <summary>
		/// Typed view over the base Sdt; the cast expects the base to hold a SdtSecurityPolicySDT.
		/// </summary>
		public SdtSecurityPolicySDT sdt
		{
			get { 
				return (SdtSecurityPolicySDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}
		#pragma warning restore CS1591

		/// <summary>
		/// Data-contract deserialization skips constructors, so without this hook sdt would be null
		/// and the first property setter would throw a NullReferenceException.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtSecurityPolicySDT() ;
			}
		}
	}
}
