/*
 * Wraps an SdtRole_Property item as the Role.Property data contract, so REST serialization reads
 * and writes its id, token and value through the wrapped object. Setters pass values through as
 * given.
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
	[DataContract(Name="Role.Property", Namespace="jalnora.security")]
	public class SdtRole_Property_RESTInterface : GxGenericCollectionItem<SdtRole_Property> , IRequiresSessionState
	{
		public SdtRole_Property_RESTInterface():base()
		{
		}

		public SdtRole_Property_RESTInterface( SdtRole_Property psdt ):base(psdt)
		{
		}

		#pragma warning disable 169
		[DataMember( Name="RolePropId", Order=0 )]
		[GxSeudo()]
		public  string gxTpr_Rolepropid
		{
			get {
				// Trailing blanks are stripped on output, so "p1   " serializes as "p1".
				return StringUtil.RTrim( sdt.gxTpr_Rolepropid) ;
			}
			set {
				sdt.gxTpr_Rolepropid = value;
			}
		}

		[DataMember( Name="RolePropToken", Order=1 )]
		[GxSeudo()]
		public  String gxTpr_Roleproptoken
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Roleproptoken) ;
			}
			set {
				sdt.gxTpr_Roleproptoken = value;
			}
		}

		[DataMember( Name="RolePropValue", Order=2 )]
		[GxSeudo()]
		public  String gxTpr_Rolepropvalue
		{
			get {
				// Unlike the id and token, the value is returned untrimmed, so trailing blanks in
				// it survive serialization.
				return sdt.gxTpr_Rolepropvalue ;
			}
			set {
				sdt.gxTpr_Rolepropvalue = value;
			}
		}

		#pragma warning restore 169

		/// <summary>
		/// Typed view of the base class's Sdt slot, used by every property above.
		/// </summary>
		public SdtRole_Property sdt
		{
			get {
				return (SdtRole_Property)Sdt;
			}
			set {
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// Creates the wrapped item before members are set, because deserialization skips the
			// constructors.
			if ( sdt == null )
			{
				sdt = new SdtRole_Property() ;
			}
		}
	}
}
