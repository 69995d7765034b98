/*
 * Exposes a repository connection item to REST clients as a data contract. Each DataMember
 * property reads or writes the wrapped SdtRepositoryConnection and converts on the way. Integers
 * become strings, date-times go through DateTimeUtil, and most text is right-trimmed. The address
 * list is presented through the Address wrapper type. A hash member is computed lazily from the
 * base class.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Metadata;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name = @"RepositoryConnection", Namespace = "jalnora.security")]
	public class SdtRepositoryConnection_RESTInterface : GxGenericCollectionItem<SdtRepositoryConnection>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepositoryConnection_RESTInterface() : base()
		{
		}

		public SdtRepositoryConnection_RESTInterface( SdtRepositoryConnection psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name="RepId", Order=0)]
		[GxSeudo()]
		public  string gxTpr_Repid
		{
			get {
				// Formatted with width 9 and no decimals, then left-trimmed, so 42 becomes "42".
				// The setter parses with "." as separator, truncates fractions, and throws
				// OverflowException outside the int range.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}

			set {
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		}
		[DataMember(Name="RepGUID", Order=1)]
		[GxSeudo()]
		public  string gxTpr_Repguid
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repguid) ;
			}

			set {
				sdt.gxTpr_Repguid = value;
			}
		}
		[DataMember(Name="RepConName", Order=2)]
		[GxSeudo()]
		public  string gxTpr_Repconname
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repconname) ;
			}

			set {
				sdt.gxTpr_Repconname = value;
			}
		}
		[DataMember(Name="RepConUser", Order=3)]
		[GxSeudo()]
		public  string gxTpr_Repconuser
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repconuser) ;
			}

			set {
				sdt.gxTpr_Repconuser = value;
			}
		}
		[DataMember(Name="RepConPwd", Order=4)]
		[GxSeudo()]
		public  string gxTpr_Repconpwd
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repconpwd) ;
			}

			set {
				sdt.gxTpr_Repconpwd = value;
			}
		}
		[DataMember(Name="RepConLng", Order=5)]
		[GxSeudo()]
		public  string gxTpr_Repconlng
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repconlng) ;
			}

			set {
				sdt.gxTpr_Repconlng = value;
			}
		}
		[DataMember(Name="RepConType", Order=6)]
		[GxSeudo()]
		public  string gxTpr_Repcontype
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repcontype) ;
			}

			set {
				sdt.gxTpr_Repcontype = value;
			}
		}
		[DataMember(Name="RepConKey", Order=7)]
		[GxSeudo()]
		public  string gxTpr_Repconkey
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repconkey) ;
			}

			set {
				sdt.gxTpr_Repconkey = value;
			}
		}
		[DataMember(Name="RepConChaExpire", Order=8)]
		[GxSeudo()]
		public  Nullable<int> gxTpr_Repconchaexpire
		{
			get {
				return sdt.gxTpr_Repconchaexpire ;
			}

			set {
				// An incoming null is stored as 0, so null and 0 cannot be told apart after a
				// round trip.
				sdt.gxTpr_Repconchaexpire = value.HasValue ? value.Value : 0;
			}
		}
		[DataMember(Name="RepConSrvSpecify", Order=9)]
		[GxSeudo()]
		public bool gxTpr_Repconsrvspecify
		{
			get {
				return sdt.gxTpr_Repconsrvspecify ;
			}

			set {
				sdt.gxTpr_Repconsrvspecify = value;
			}
		}
		[DataMember(Name="RepConChaSrv", Order=10)]
		[GxSeudo()]
		public  string gxTpr_Repconchasrv
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repconchasrv) ;
			}

			set {
				sdt.gxTpr_Repconchasrv = value;
			}
		}
		[DataMember(Name="RepConChaDate", Order=11)]
		[GxSeudo()]
		public  string gxTpr_Repconchadate
		{
			get {
				// Date-times cross the wire as strings. Incoming text is converted back with
				// CToT2.
				return DateTimeUtil.TToC2( sdt.gxTpr_Repconchadate) ;
			}

			set {
				sdt.gxTpr_Repconchadate = DateTimeUtil.CToT2( value);
			}
		}
		[DataMember(Name="RepConCha", Order=12)]
		[GxSeudo()]
		public  string gxTpr_Repconcha
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repconcha) ;
			}

			set {
				sdt.gxTpr_Repconcha = value;
			}
		}
		[DataMember(Name="AddressList", Order=13)]
		public GxGenericCollection<SdtRepositoryConnection_Address_RESTInterface> gxTpr_Addresslist
		{
			get {
				// Each get builds a new wrapper collection over the connection's address list. The
				// setter does not replace that list; it hands it to the incoming collection's
				// LoadCollection.
				return new GxGenericCollection<SdtRepositoryConnection_Address_RESTInterface>(sdt.gxTpr_Addresslist);
			}

			set {
				value.LoadCollection(sdt.gxTpr_Addresslist);
			}
		}
		[DataMember(Name="RepConCreDate", Order=14)]
		[GxSeudo()]
		public  string gxTpr_Repconcredate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Repconcredate) ;
			}

			set {
				sdt.gxTpr_Repconcredate = DateTimeUtil.CToT2( value);
			}
		}
		[DataMember(Name="RepConCreUser", Order=15)]
		[GxSeudo()]
		public  string gxTpr_Repconcreuser
		{
			get {
				// Unlike most text members, the creation and update user values are returned
				// untrimmed.
				return sdt.gxTpr_Repconcreuser ;
			}

			set {
				sdt.gxTpr_Repconcreuser = value;
			}
		}
		[DataMember(Name="RepConUpdDate", Order=16)]
		[GxSeudo()]
		public  string gxTpr_Repconupddate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Repconupddate) ;
			}

			set {
				sdt.gxTpr_Repconupddate = DateTimeUtil.CToT2( value);
			}
		}
		[DataMember(Name="RepConUpdUser", Order=17)]
		[GxSeudo()]
		public  string gxTpr_Repconupduser
		{
			get {
				return sdt.gxTpr_Repconupduser ;
			}

			set {
				sdt.gxTpr_Repconupduser = value;
			}
		}
		#endregion

		#region Wrapper Properties


		public SdtRepositoryConnection sdt
		{
			get { 
				return (SdtRepositoryConnection)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Creates an empty connection before data-contract deserialization, because constructors
		/// are skipped and the setters dereference sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepositoryConnection() ;
			}
		}

		#endregion

		#region Rest Parameters
		[DataMember(Name="gx_md5_hash", Order=40)]
		public string Hash
		{
			// Computed once with the base getHash when md5Hash compares equal to null, then
			// reused. A value assigned through the setter, including one received during
			// deserialization, is returned as given.
			get {
				if ( StringUtil.StrCmp(md5Hash, null) == 0 )
				{
					md5Hash = getHash();
				}
				return md5Hash;
			}

			set {
				md5Hash = value ;
			}
		}
		#endregion
		#region Private
		/// <summary>
		/// Backing field for Hash. It stays null until the first get or set.
		/// </summary>
		private string md5Hash  ;
		#endregion
	}
}
