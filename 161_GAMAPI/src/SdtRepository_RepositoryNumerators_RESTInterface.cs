/*
 * Exposes one repository numerator to REST callers as a data contract nested under Repository. Its
 * id passes through trimmed, its last value goes as a string, and its date goes as text.
 * SdtRepository_RESTInterface uses it as the item type for its Num list.
 */
using GeneXus.Utils;
using System;
using System.Runtime.Serialization;
using System.Web.Services;
using System.Web.SessionState;
using System.Xml.Serialization;

namespace GAM.API
{
	[DataContract(Name = @"Repository.RepositoryNumerators", Namespace = "GAM")]
	public class SdtRepository_RepositoryNumerators_RESTInterface : GxGenericCollectionItem<SdtRepository_RepositoryNumerators>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepository_RepositoryNumerators_RESTInterface() : base()
		{
		}

		public SdtRepository_RepositoryNumerators_RESTInterface(SdtRepository_RepositoryNumerators psdt) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name = @"RepNumId", Order = 0)]
		[GxSeudo()]
		public String gxTpr_Repnumid
		{

			get {
				return StringUtil.RTrim(sdt.gxTpr_Repnumid);
			}

			set {
				sdt.gxTpr_Repnumid = (String)(value);
			}

		}

		[DataMember(Name = @"RepNumLast", Order = 1)]
		[GxSeudo()]
		public String gxTpr_Repnumlast
		{

			get {
				// The long is sent as a string: it is formatted with width 12 and no decimals,
				// then left-trimmed.
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Repnumlast), 12, 0));
			}

			set {
				// The text is parsed with '.' as the separator and cast to long, which drops any
				// fraction.
				sdt.gxTpr_Repnumlast = (long)(NumberUtil.Val(value, "."));
			}

		}

		[DataMember(Name = @"RepNumDate", Order = 2)]
		[GxSeudo()]
		public string gxTpr_Repnumdate
		{
			get {
				// The date goes out through TToC2 and comes back through CToT2.
				return DateTimeUtil.TToC2( sdt.gxTpr_Repnumdate);
			}

			set {
				sdt.gxTpr_Repnumdate = DateTimeUtil.CToT2( value);
			}

		}

		#endregion

		public SdtRepository_RepositoryNumerators sdt
		{
			get { 
				return (SdtRepository_RepositoryNumerators)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		/// <summary>
		/// Serialization skips constructors, so this OnDeserializing callback creates the empty
		/// numerator before the setters fill it.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepository_RepositoryNumerators() ;
			}
		}
	}
}
