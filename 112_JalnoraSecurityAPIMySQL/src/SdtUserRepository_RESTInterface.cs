/*
 * Wraps an SdtUserRepository so a data-contract serializer can read and write it as a
 * "UserRepository" record. Each property forwards to the wrapped sdt, turning numbers and dates
 * into strings on output and parsing them back on input. A deserialization hook ensures a wrapped
 * object exists before any setter runs, and the hash member is computed lazily on first read.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Procedure;
using System.Web.Services;
using System.Web.SessionState;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name = @"UserRepository", Namespace = "jalnora.security")]
	public class SdtUserRepository_RESTInterface : GxGenericCollectionItem<SdtUserRepository>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtUserRepository_RESTInterface() : base()
		{
		}

		public SdtUserRepository_RESTInterface( SdtUserRepository psdt ) : base(psdt)
		{
		}
		#region Json
		[DataMember(Name = @"UserGUID", Order = 0)]
		[GxSeudo()]
		public  String gxTpr_Userguid
		{
			get {
				// Trailing blanks are trimmed on output, but the setter stores the value as given.
				return StringUtil.RTrim( sdt.gxTpr_Userguid) ;
			}

			set {
				sdt.gxTpr_Userguid = value;
			}

		}

		[GxSeudo()]
		[DataMember(Name = @"RepId", Order = 1)]
		public String gxTpr_Repid
		{
			get {
				// Str pads the number to a width of 9 with no decimals, and LTrim removes the
				// padding, so 42 is written as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0)) ;
			}

			set {
				// The text is parsed with "." as the decimal separator and then cast to int.
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}

		}

		[GxSeudo()]
		[DataMember(Name = @"UserRepSecPolId", Order = 2)]
		public String gxTpr_Userrepsecpolid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Userrepsecpolid), 9, 0)) ;
			}

			set {
				sdt.gxTpr_Userrepsecpolid = (int)(NumberUtil.Val( value, "."));
			}

		}

		[GxSeudo()]
		[DataMember(Name = @"UserRepMainRoleId", Order = 3)]
		public String gxTpr_Userrepmainroleid
		{
			get {
				// Width 12 instead of 9, matching the long type of this field.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Userrepmainroleid), 12, 0)) ;
			}

			set {
				sdt.gxTpr_Userrepmainroleid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[GxSeudo()]
		[DataMember(Name = @"UserRepQstUserId", Order = 4)]
		public String gxTpr_Userrepqstuserid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Userrepqstuserid), 9, 0)) ;
			}

			set {
				sdt.gxTpr_Userrepqstuserid = (int)(NumberUtil.Val( value, "."));
			}

		}

		[GxSeudo()]
		[DataMember(Name = @"UserRepRecPwdAns", Order = 5)]
		public String gxTpr_Userreprecpwdans
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Userreprecpwdans) ;
			}

			set {
				sdt.gxTpr_Userreprecpwdans = value;
			}

		}

		[GxSeudo()]
		[DataMember(Name = @"UserRepCreDate", Order = 6)]
		public  String gxTpr_Userrepcredate
		{
			get {
				// The DateTime is written as text and is parsed back by CToT2 in the setter.
				return DateTimeUtil.TToC2( sdt.gxTpr_Userrepcredate) ;
			}

			set {
				sdt.gxTpr_Userrepcredate = (DateTime)(DateTimeUtil.CToT2( value));
			}

		}

		[GxSeudo()]
		[DataMember(Name = @"UserRepCreUser", Order = 7)]
		public String gxTpr_Userrepcreuser
		{
			get {
				// Unlike the GUID and the answer fields, this value is returned without trimming.
				return sdt.gxTpr_Userrepcreuser;
			}

			set {
				sdt.gxTpr_Userrepcreuser = value;
			}

		}

		[GxSeudo()]
		[DataMember(Name = @"UserRepUpdDate", Order = 8)]
		public  String gxTpr_Userrepupddate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Userrepupddate) ;
			}

			set {
				sdt.gxTpr_Userrepupddate = (DateTime)(DateTimeUtil.CToT2( value));
			}

		}

		[GxSeudo()]
		[DataMember(Name = @"UserRepUpdUser", Order = 9)]
		public String gxTpr_Userrepupduser
		{
			get {
				return sdt.gxTpr_Userrepupduser;
			}

			set {
				sdt.gxTpr_Userrepupduser = value;
			}

		}
		#endregion

		/// <summary>
		/// Typed view of the base class's Sdt, used by every property above.
		/// </summary>
		public SdtUserRepository sdt
		{
			get {
				return (SdtUserRepository)Sdt;
			}

			set {
				Sdt = value;
			}
		}

		/// <summary>
		/// The serializer does not run constructors, so without this hook sdt would be null and
		/// every setter would throw.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtUserRepository() ;
			}
		}
		private string md5Hash;
		[DataMember(Name = @"gx_md5_hash", Order = 31)]
		public string Hash
		{
			get {
				// The hash is computed only while no value has been cached or set, and it is kept
				// for later reads.
				if ( StringUtil.StrCmp(md5Hash, null) == 0 )
				{
					md5Hash = (string)(getHash());
				}
				return md5Hash ;
			}

			set {
				md5Hash = value ;
			}
		}
	}
}
