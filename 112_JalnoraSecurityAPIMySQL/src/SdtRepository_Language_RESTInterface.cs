/*
 * Wraps a SdtRepository_Language so a data contract serializer can read and write it as
 * "Repository.Language" in the jalnora.security namespace, with three string members. The base
 * class holds the wrapped object as Sdt, and the typed sdt property casts it back. Every member
 * reads and writes through sdt, so the object must exist before any member is touched; the psdt
 * constructor or checkSdt supplies it.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Security;
using System.Web.Services;
using System.Web.Services.Protocols;
using GeneXus.Security;
namespace Jalnora.Security.API.MySQL {
[System.Runtime.Serialization.DataContractAttribute(Name="Repository.Language", Namespace="jalnora.security")]
	public class SdtRepository_Language_RESTInterface : GxGenericCollectionItem<SdtRepository_Language>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepository_Language_RESTInterface( ) : base(  )
		{
		}

		public SdtRepository_Language_RESTInterface( SdtRepository_Language psdt ) : base(psdt)
		{
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepLngId", Order=0)]
		[GxSeudo()] 
		public  string gxTpr_Replngid
		{
			get {
				// Trailing blanks are trimmed only on output, and the setter stores the value as
				// received, so "es  " is stored as sent and read back as "es".
				return StringUtil.RTrim( sdt.gxTpr_Replngid) ;
			}

			set {
				sdt.gxTpr_Replngid = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepNameLng", Order=1)]
		[GxSeudo()] 
		public  string gxTpr_Repnamelng
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repnamelng) ;
			}

			set {
				sdt.gxTpr_Repnamelng = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepDscLng", Order=2)]
		[GxSeudo()] 
		public  string gxTpr_Repdsclng
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repdsclng) ;
			}

			set {
				sdt.gxTpr_Repdsclng = (string)(value);
			}
		}

		public SdtRepository_Language sdt
		{
			get { 
				return (SdtRepository_Language)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Data contract deserialization creates the object without running a constructor, so Sdt
		/// could be empty. This hook runs before any member is assigned and creates a fresh
		/// SdtRepository_Language for the setters to write into, keeping one that is already
		/// present.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepository_Language() ;
			}
		}
	}
}
