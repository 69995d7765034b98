/*
 * Exposes a SdtRepository_Numerator to data contract serialization as "Repository.Numerator" and
 * turns its values into strings: the id as trimmed text, the last number as a plain decimal string
 * and the date as text from DateTimeUtil. Each member forwards through sdt to the wrapped object,
 * which the psdt constructor or checkSdt supplies.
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
[System.Runtime.Serialization.DataContractAttribute(Name="Repository.Numerator", Namespace="jalnora.security")]
	public class SdtRepository_Numerator_RESTInterface : GxGenericCollectionItem<SdtRepository_Numerator>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepository_Numerator_RESTInterface( ) : base(  )
		{
		}

		public SdtRepository_Numerator_RESTInterface( SdtRepository_Numerator psdt ) : base(psdt)
		{
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepNumId", Order=0)]
		[GxSeudo()] 
		public  string gxTpr_Repnumid
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repnumid) ;
			}

			set {
				sdt.gxTpr_Repnumid = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepNumLast", Order=1)]
		[GxSeudo()] 
		public  string gxTpr_Repnumlast
		{
			get {
				// Str formats the long into a 12-wide field with no decimals, and LTrim drops the
				// left padding, so 57 becomes "57".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repnumlast), 12, 0)) ;
			}

			set {
				// Val parses with "." as the decimal separator, and the cast to long drops any
				// fraction, so "57.9" stores 57. A number beyond the long range makes the decimal
				// cast throw OverflowException.
				sdt.gxTpr_Repnumlast = (long)(NumberUtil.Val( value, "."));
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepNumDate", Order=2)]
		[GxSeudo()] 
		public  string gxTpr_Repnumdate
		{
			get {
				// TToC2 and CToT2 convert in opposite directions, so the date travels as text and
				// is parsed back on input.
				return DateTimeUtil.TToC2( sdt.gxTpr_Repnumdate) ;
			}

			set {
				sdt.gxTpr_Repnumdate = DateTimeUtil.CToT2( value);
			}
		}

		public SdtRepository_Numerator sdt
		{
			get { 
				return (SdtRepository_Numerator)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before any member is deserialized. Without it, the setters above would write into a
		/// missing Sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepository_Numerator() ;
			}
		}
	}
}
