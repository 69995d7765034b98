/*
 * Lets SdtUserFilterSDT travel through DataContract serialization by wrapping one instance and
 * forwarding each of its twenty-one members, in a fixed Order, to the wrapped object. Most text
 * members are right-trimmed on output. The two id members travel as strings, and the bools and the
 * Roles collection pass through unchanged. Start and Limit accept null. checkSdt supplies the
 * wrapped object before deserialization fills the members.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL {
	[DataContract(Name = "UserFilterSDT", Namespace = "jalnora.security")]
	public class SdtUserFilterSDT_RESTInterface : GeneXus.Utils.GxGenericCollectionItem<SdtUserFilterSDT>, System.Web.SessionState.IRequiresSessionState {
		public SdtUserFilterSDT_RESTInterface() : base() { }

		public SdtUserFilterSDT_RESTInterface(SdtUserFilterSDT psdt) : base(psdt) { }

		[DataMember(Name = "GUID", Order = 0)]
		public string gxTpr_Guid {
			get {
				return StringUtil.RTrim(sdt.gxTpr_Guid);
			}
			set {
				sdt.gxTpr_Guid = value;
			}
		}

		[DataMember(Name = "NameSpace", Order = 1)]
		public string gxTpr_Namespace {
			get {
				return StringUtil.RTrim(sdt.gxTpr_Namespace);
			}
			set {
				sdt.gxTpr_Namespace = value;
			}
		}

		[DataMember(Name = "AuthenticationTypeName", Order = 2)]
		public string gxTpr_Authenticationtypename {
			get {
				return StringUtil.RTrim(sdt.gxTpr_Authenticationtypename);
			}
			set {
				sdt.gxTpr_Authenticationtypename = value;
			}
		}

		/// <summary>
		/// Name, EMail and ExternalId are returned as stored, without the trailing-space trim the
		/// other text members get.
		/// </summary>
		[DataMember(Name = "Name", Order = 3)]
		public string gxTpr_Name {
			get {
				return sdt.gxTpr_Name;
			}
			set {
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember(Name = "EMail", Order = 4)]
		public string gxTpr_Email {
			get {
				return sdt.gxTpr_Email;
			}
			set {
				sdt.gxTpr_Email = value;
			}
		}

		[DataMember(Name = "Names", Order = 5)]
		public string gxTpr_Names {
			get {
				return StringUtil.RTrim(sdt.gxTpr_Names);
			}
			set {
				sdt.gxTpr_Names = value;
			}
		}

		[DataMember(Name = "ExternalId", Order = 6)]
		public string gxTpr_Externalid {
			get {
				return sdt.gxTpr_Externalid;
			}
			set {
				sdt.gxTpr_Externalid = value;
			}
		}

		/// <summary>
		/// Sent as the int formatted in width 9 with leading spaces removed. Incoming text is
		/// parsed with "." as the decimal separator and cast, so "15.4" stores 15.
		/// </summary>
		[DataMember(Name = "SecurityPolicyId", Order = 7)]
		public string gxTpr_Securitypolicyid {
			get {
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Securitypolicyid), 9, 0));
			}
			set {
				sdt.gxTpr_Securitypolicyid = (int)(NumberUtil.Val(value, "."));
			}
		}

		[DataMember(Name = "Gender", Order = 8)]
		public string gxTpr_Gender {
			get {
				return StringUtil.RTrim(sdt.gxTpr_Gender);
			}
			set {
				sdt.gxTpr_Gender = value;
			}
		}

		[DataMember(Name = "IsBlocked", Order = 9)]
		public string gxTpr_Isblocked {
			get {
				return StringUtil.RTrim(sdt.gxTpr_Isblocked);
			}
			set {
				sdt.gxTpr_Isblocked = value;
			}
		}

		[DataMember(Name = "IsActive", Order = 10)]
		public string gxTpr_Isactive {
			get {
				return StringUtil.RTrim(sdt.gxTpr_Isactive);
			}
			set {
				sdt.gxTpr_Isactive = value;
			}
		}

		[DataMember(Name = "IsDeleted", Order = 11)]
		public string gxTpr_Isdeleted {
			get {
				return StringUtil.RTrim(sdt.gxTpr_Isdeleted);
			}
			set {
				sdt.gxTpr_Isdeleted = value;
			}
		}

		[DataMember(Name = "IsEnabledInRepository", Order = 12)]
		public string gxTpr_Isenabledinrepository {
			get {
				return StringUtil.RTrim(sdt.gxTpr_Isenabledinrepository);
			}
			set {
				sdt.gxTpr_Isenabledinrepository = value;
			}
		}

		[DataMember(Name = "LoadCustomAttributes", Order = 13)]
		public bool gxTpr_Loadcustomattributes {
			get {
				return sdt.gxTpr_Loadcustomattributes;
			}
			set {
				sdt.gxTpr_Loadcustomattributes = value;
			}
		}

		/// <summary>
		/// Works like SecurityPolicyId but formats the long value in width 12.
		/// </summary>
		[DataMember(Name = "RoleId", Order = 14)]
		public string gxTpr_Roleid {
			get {
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Roleid), 12, 0));
			}
			set {
				sdt.gxTpr_Roleid = (long)(NumberUtil.Val(value, "."));
			}
		}

		[DataMember(Name = "SearchRolesInherited", Order = 15)]
		public bool gxTpr_Searchrolesinherited {
			get {
				return sdt.gxTpr_Searchrolesinherited;
			}
			set {
				sdt.gxTpr_Searchrolesinherited = value;
			}
		}

		[DataMember(Name = "Searchable", Order = 16)]
		public string gxTpr_Searchable {
			get {
				return StringUtil.RTrim(sdt.gxTpr_Searchable);
			}
			set {
				sdt.gxTpr_Searchable = value;
			}
		}

		[DataMember(Name = "ReturnAnonymousUser", Order = 17)]
		public bool gxTpr_Returnanonymoususer {
			get {
				return sdt.gxTpr_Returnanonymoususer;
			}
			set {
				sdt.gxTpr_Returnanonymoususer = value;
			}
		}

		/// <summary>
		/// Reading always yields a value. Writing null stores 0, so an absent Start and an explicit
		/// 0 end up the same.
		/// </summary>
		[DataMember(Name = "Start", Order = 18)]
		public Nullable<int> gxTpr_Start {
			get {
				return (int?)(sdt.gxTpr_Start);
			}
			set {
				sdt.gxTpr_Start = value.HasValue ? value.Value : 0;
			}
		}

		/// <summary>
		/// Same null-to-0 rule as Start.
		/// </summary>
		[DataMember(Name = "Limit", Order = 19)]
		public Nullable<int> gxTpr_Limit {
			get {
				return (int?)(sdt.gxTpr_Limit);
			}
			set {
				sdt.gxTpr_Limit = value.HasValue ? value.Value : 0;
			}
		}

		/// <summary>
		/// The getter casts whatever the wrapped object holds to GxSimpleCollection.
		/// </summary>
		[DataMember(Name = "Roles", Order = 20)]
		public GxSimpleCollection gxTpr_Roles {
			get {
				return (GxSimpleCollection)(sdt.gxTpr_Roles);
			}
			set {
				sdt.gxTpr_Roles = value;
			}
		}

		/// <summary>
		/// Typed view of the base class's Sdt; the cast expects an SdtUserFilterSDT.
		/// </summary>
		public SdtUserFilterSDT sdt {
			get {
				return (SdtUserFilterSDT)Sdt;
			}
			set {
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContract deserialization runs no constructor, so the wrapped object is created here
		/// before any member setter needs it.
		/// </summary>
		[OnDeserializing]
		void checkSdt(StreamingContext ctx) {
			if (sdt == null) {
				sdt = new SdtUserFilterSDT();
			}
		}
	}
}
