/*
 * Exposes a user-membership-role property record as a REST data contract with three ordered string
 * members, each reading and writing the wrapped object. Id and token come back with trailing
 * spaces trimmed; the value is returned unchanged.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
using System.Web.SessionState;

namespace Jalnora.Security.API.MySQL
{
	[DataContractAttribute(Name = @"UserMemRole.Property", Namespace = "jalnora.security")]
	public class SdtUserMemRole_Property_RESTInterface : GxGenericCollectionItem<SdtUserMemRole_Property>, IRequiresSessionState
	{
		public SdtUserMemRole_Property_RESTInterface(): base()
		{
		}

		public SdtUserMemRole_Property_RESTInterface(SdtUserMemRole_Property psdt): base(psdt)
		{
		}

		[DataMember(Name = @"UserMemRolePropId", Order = 0)]
		[GxSeudo()]
		public string gxTpr_Usermemrolepropid
		{
			get {
				// For example, "ab  " is returned as "ab".
				return StringUtil.RTrim( sdt.gxTpr_Usermemrolepropid);
			}

			set {
				sdt.gxTpr_Usermemrolepropid = (string)(value);
			}
		}

		[DataMember(Name = "UserMemRolePropToken", Order = 1)]
		[GxSeudo()]
		public string gxTpr_Usermemroleproptoken
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Usermemroleproptoken);
			}

			set {
				sdt.gxTpr_Usermemroleproptoken = (string)(value);
			}
		}

		[DataMember(Name = "UserMemRolePropValue", Order = 2)]
		[GxSeudo()]
		public string gxTpr_Usermemrolepropvalue
		{
			get {
				return sdt.gxTpr_Usermemrolepropvalue;
			}

			set {
				sdt.gxTpr_Usermemrolepropvalue = (string)(value);
			}
		}

		public SdtUserMemRole_Property sdt
		{
			get {
				// Casts the item held by the base class, so reads and writes here and through Sdt
				// share one object.
				return (SdtUserMemRole_Property)Sdt;
			}

			set {
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// Data contract deserialization skips constructors, so the member setters would
			// otherwise write into a null object.
			if ( sdt == null )
			{
				sdt = new SdtUserMemRole_Property() ;
			}
		}
	}
}
