/*
 * Exposes a permission record as a REST data contract by wrapping an SdtAppTypePermission and
 * converting each field to or from its wire form. Numeric ids travel as trimmed decimal strings
 * and timestamps as strings, while the boolean flag passes through unchanged. Every getter and
 * setter reads or writes the wrapped object through the sdt property, so that object must exist
 * before any property is touched. The deserialization hook ensures this, and a lazily cached hash
 * is serialized alongside the fields.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
using System.Runtime.Serialization;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The contract name and namespace set the element names clients see, independently of the C#
	/// class and property names.
	/// </summary>
	[DataContractAttribute(Name="AppTypePermission", Namespace="jalnora.security")]
	public class SdtAppTypePermission_RESTInterface : GxGenericCollectionItem<SdtAppTypePermission>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtAppTypePermission_RESTInterface() : base()
		{
		}

		public SdtAppTypePermission_RESTInterface( SdtAppTypePermission psdt ) : base(psdt)
		{

		}

		#region Rest Properties
		[DataMemberAttribute( Name = "RepId" , Order = 0 )]
		[GxSeudo()]
		public  string gxTpr_Repid
		{
			get {
				// Str formats the value to a fixed width of 9 with no decimals, and LTrim strips
				// the leading padding, so 42 serializes as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}
			set {
				 // The value is parsed with "." as the decimal separator, and the int cast
				 // discards any fractional part, so "7.9" stores 7.
				 sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMemberAttribute( Name = "AppTypeId" , Order = 1 )]
		[GxSeudo()]
		public  string gxTpr_Apptypeid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeid), 12, 0));
			}
			set {
				 sdt.gxTpr_Apptypeid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMemberAttribute( Name = "AppTypePrmGUID" , Order = 2 )]
		[GxSeudo()]
		public  string gxTpr_Apptypeprmguid
		{
			get {
				// Only trailing blanks are trimmed here, so fixed-length padding in the stored
				// text does not reach the client.
				return StringUtil.RTrim( sdt.gxTpr_Apptypeprmguid);
			}
			set {
				 sdt.gxTpr_Apptypeprmguid = (string)(value);
			}
		}

		[DataMemberAttribute( Name = "AppTypeResId" , Order = 3 )]
		[GxSeudo()]
		public  string gxTpr_Apptyperesid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptyperesid), 12, 0));
			}
			set {
				 sdt.gxTpr_Apptyperesid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMemberAttribute( Name = "AppTypeResName" , Order = 4 )]
		[GxSeudo()]
		public  string gxTpr_Apptyperesname
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Apptyperesname);
			}
			set {
				 sdt.gxTpr_Apptyperesname = (string)(value);
			}
		}

		[DataMemberAttribute( Name = "AppTypeActId" , Order = 5 )]
		[GxSeudo()]
		public  string gxTpr_Apptypeactid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeactid), 12, 0));
			}
			set {
				 sdt.gxTpr_Apptypeactid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMemberAttribute( Name = "AppTypeActName" , Order = 6 )]
		[GxSeudo()]
		public  string gxTpr_Apptypeactname
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Apptypeactname);
			}
			set {
				 sdt.gxTpr_Apptypeactname = (string)(value);
			}
		}

		[DataMemberAttribute( Name = "AppTypePrmId" , Order = 7 )]
		[GxSeudo()]
		public  string gxTpr_Apptypeprmid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeprmid), 12, 0));
			}
			set {
				 sdt.gxTpr_Apptypeprmid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMemberAttribute( Name = "AppTypePrmName" , Order = 8 )]
		[GxSeudo()]
		public  string gxTpr_Apptypeprmname
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Apptypeprmname);
			}
			set {
				 sdt.gxTpr_Apptypeprmname = (string)(value);
			}
		}

		[DataMemberAttribute( Name = "AppTypePrmIsParent" , Order = 9 )]
		[GxSeudo()]
		public  bool gxTpr_Apptypeprmisparent
		{
			get {
				// The boolean is exposed as a native JSON boolean rather than as a string.
				return sdt.gxTpr_Apptypeprmisparent;
			}
			set {
				 sdt.gxTpr_Apptypeprmisparent = value;
			}
		}

		[DataMemberAttribute( Name = "AppTypePrmCreDate" , Order = 10 )]
		[GxSeudo()]
		public  string gxTpr_Apptypeprmcredate
		{
			get {
				// The timestamp goes out as a string via TToC2, and the setter parses incoming
				// text back with the matching CToT2.
				return DateTimeUtil.TToC2( sdt.gxTpr_Apptypeprmcredate);
			}
			set {
				 sdt.gxTpr_Apptypeprmcredate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMemberAttribute( Name = "AppTypePrmCreUser" , Order = 11 )]
		[GxSeudo()]
		public  string gxTpr_Apptypeprmcreuser
		{
			get {
				// Unlike the name fields, the user fields are returned as stored, without
				// trimming.
				return sdt.gxTpr_Apptypeprmcreuser;
			}
			set {
				 sdt.gxTpr_Apptypeprmcreuser = (string)(value);
			}
		}

		[DataMemberAttribute( Name = "AppTypePrmUpdDate" , Order = 12 )]
		[GxSeudo()]
		public  string gxTpr_Apptypeprmupddate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Apptypeprmupddate);
			}
			set {
				 sdt.gxTpr_Apptypeprmupddate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMemberAttribute( Name = "AppTypePrmUpdUser" , Order = 13 )]
		[GxSeudo()]
		public  string gxTpr_Apptypeprmupduser
		{
			get {
				return sdt.gxTpr_Apptypeprmupduser;
			}
			set {
				 sdt.gxTpr_Apptypeprmupduser = (string)(value);
			}
		}

		#endregion
		/// <summary>
		/// This typed view over the base class's Sdt is where every REST property reads and writes.
		/// </summary>
		public SdtAppTypePermission sdt
		{
			get { 
				return (SdtAppTypePermission)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before the serializer assigns any member, so the setters above have an object to
		/// write into instead of a null sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAppTypePermission() ;
			}
		}

		[DataMember( Name = "gx_md5_hash", Order = 34 )]
		public string Hash
		{
			get {
				// The hash is computed only when none is cached, and the value is kept afterwards.
				// Changing fields later does not recompute it unless md5Hash is cleared, and a
				// value set by the caller replaces it.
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

		private  string md5Hash ;
	}
}
