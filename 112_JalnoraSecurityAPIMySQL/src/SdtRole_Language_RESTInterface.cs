/*
 * Wraps an SdtRole_Language item as the Role.Language data contract, so REST serialization reads
 * and writes its three string fields through the wrapped object. Getters strip trailing blanks and
 * setters pass values through unchanged.
 */
using System.Web;
using System.Web.SessionState;
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Http;
using GeneXus.Http.Server;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name="Role.Language", Namespace="jalnora.security")]
	public class SdtRole_Language_RESTInterface : GxGenericCollectionItem<SdtRole_Language> , IRequiresSessionState
	{
		public SdtRole_Language_RESTInterface():base()
		{
		}

		public SdtRole_Language_RESTInterface( SdtRole_Language psdt ):base(psdt)
		{
		}

		#pragma warning disable 169
		[DataMember( Name="RoleLngId", Order=0 )]
		[GxSeudo()]
		public  String gxTpr_Rolelngid
		{
			get {
				// Trimming happens only on output, so a stored "es   " is serialized as "es".
				return StringUtil.RTrim( sdt.gxTpr_Rolelngid) ;
			}
			set {
				sdt.gxTpr_Rolelngid = value;
			}
		}

		[DataMember( Name="RoleNameLng", Order=1 )]
		[GxSeudo()]
		public  String gxTpr_Rolenamelng
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Rolenamelng) ;
			}
			set {
				sdt.gxTpr_Rolenamelng = value;
			}
		}

		[DataMember( Name="RoleDscLng", Order=2 )]
		[GxSeudo()]
		public  String gxTpr_Roledsclng
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Roledsclng) ;
			}
			set {
				sdt.gxTpr_Roledsclng = value;
			}
		}

		#pragma warning restore 169

		/// <summary>
		/// Typed view of the base class's Sdt slot; every property above goes through it.
		/// </summary>
		public SdtRole_Language sdt
		{
			get {
				return (SdtRole_Language)Sdt;
			}
			set {
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// The data contract deserializer does not run constructors, so without this the
			// setters would write into a null object.
			if ( sdt == null )
			{
				sdt = new SdtRole_Language() ;
			}
		}
	}
}
