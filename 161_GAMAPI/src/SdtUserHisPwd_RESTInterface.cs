/*
 * Exposes a user's past-password record as a data contract with all-text members: the getters
 * format the wrapped object's numeric id, date and password as strings, and the setters parse them
 * back into it, while a hash is computed on first read and cached.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;

namespace GAM.API
{
	[DataContractAttribute(Name="UserHisPwd", Namespace="GAM")]
	public class SdtUserHisPwd_RESTInterface : GxGenericCollectionItem<SdtUserHisPwd>, System.Web.SessionState.IRequiresSessionState
	{
		private string md5Hash;

		public SdtUserHisPwd_RESTInterface() : base()
		{
		}

		public SdtUserHisPwd_RESTInterface( SdtUserHisPwd psdt ) : base(psdt)
		{
		}

		[GxSeudo()]
		[DataMember(Name="UserId", Order=0)]
		public  string gxTpr_Userid
		{
			get {
				// Formats the id into a 12-wide field with no decimals, then left-trims the
				// padding.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Userid), 12, 0));
			}
			set {
				// Parses with "." as the decimal separator, and the cast to long drops any
				// fraction.
				sdt.gxTpr_Userid =  (long)(NumberUtil.Val( value, "."));
			}

		}

		[GxSeudo()]
		[DataMember(Name="UserHisPwdDate", Order=1)]
		public  string gxTpr_Userhispwddate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Userhispwddate);
			}
			set {
				sdt.gxTpr_Userhispwddate = DateTimeUtil.CToT2( value);
			}

		}

		[GxSeudo()]
		[DataMember(Name="UserHisPwdPwd", Order=2)]
		public  string gxTpr_Userhispwdpwd
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Userhispwdpwd);
			}
			set {
				sdt.gxTpr_Userhispwdpwd = (string)(value);
			}

		}

		public  SdtUserHisPwd sdt
		{
			get {
				return (SdtUserHisPwd)Sdt;
			}
			set {
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// Creates the wrapped object before members are deserialized, so the setters above
			// never write through a null object.
			if ( sdt == null )
			{
				sdt = new SdtUserHisPwd() ;
			}
		}

		[DataMember(Name="gx_md5_hash", Order=8)]
		public string Hash
		{
			get {
				// Computes the hash once and caches it; a value assigned through the setter is
				// returned instead.
				if (StringUtil.StrCmp(md5Hash, null) == 0)
				{
					md5Hash = (string)(getHash());
				}
				return md5Hash ;
			}

			set {
				md5Hash = (string)(value);
			}

		}

	}
}
