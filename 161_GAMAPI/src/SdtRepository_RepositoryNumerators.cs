/*
 * Holds one numerator row: an id string, a last number and a date, plus two child lists, one of
 * SdtRepository_RepositoryProperties and one of this same type, so rows can nest. It derives from
 * the transaction base and is declared a grid item, yet initialize is empty and it defines no key
 * or Load, so nothing here binds a component to it. ToJSON writes the data fields and both lists,
 * and adds the state fields when includeState is true.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The Repository_RepositoryNumerators structure, a line of the business component repository_all:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="Repository_RepositoryNumerators")]
	[XmlType(TypeName="Repository_RepositoryNumerators", Namespace="GAM")]
	[Serializable]
	public class SdtRepository_RepositoryNumerators : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		public SdtRepository_RepositoryNumerators( )
		{
		}

		public SdtRepository_RepositoryNumerators( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepNumId", gxTpr_Repnumid, false);
			AddObjectProperty("RepNumLast", gxTpr_Repnumlast, false);
			AddObjectProperty("RepNumDate", gxTpr_Repnumdate, false);
			AddObjectProperty("Prop", gxTpr_Prop, false);
			AddObjectProperty("Num", gxTpr_Num, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("Modified", gxTpr_Modified, false);
				// Each _Z field matches its plain field in name and type: RepNumId_Z a string,
				// RepNumLast_Z a long, RepNumDate_Z a DateTime.
				AddObjectProperty("RepNumId_Z", gxTpr_Repnumid_Z, false);
				AddObjectProperty("RepNumLast_Z", gxTpr_Repnumlast_Z, false);
				AddObjectProperty("RepNumDate_Z", gxTpr_Repnumdate_Z, false);
			}
		}

		[XmlElement(ElementName="RepNumId")]
		public string gxTpr_Repnumid { get; set; } = "";

		/// <summary>
		/// RepNumLast is a long, so it holds up to 9223372036854775807 and starts at 0.
		/// </summary>
		[XmlElement(ElementName="RepNumLast")]
		public long gxTpr_Repnumlast { get; set; }

		[XmlElement(ElementName="RepNumDate")]
		public DateTime gxTpr_Repnumdate { get; set; }

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="Modified")]
		public short gxTpr_Modified { get; set; }

		[XmlElement(ElementName="RepNumId_Z")]
		public string gxTpr_Repnumid_Z { get; set; } = "";

		[XmlElement(ElementName="RepNumLast_Z")]
		public long gxTpr_Repnumlast_Z { get; set; }

		[XmlElement(ElementName="RepNumDate_Z")]
		public DateTime gxTpr_Repnumdate_Z { get; set; }

		[XmlElement(ElementName="Prop")]
		public GXBaseCollection<SdtRepository_RepositoryProperties> gxTpr_Prop
		{
			get {
				if ( gxTv_Prop == null )
				{
					gxTv_Prop = new GXBaseCollection<SdtRepository_RepositoryProperties>( context, "Repository_RepositoryProperties", "GAM");
				}
				return gxTv_Prop ;
			}
			set {
				gxTv_Prop = value;
			}
		}
		private GXBaseCollection<SdtRepository_RepositoryProperties> gxTv_Prop ;

		[XmlElement(ElementName="Num")]
		public GXBaseCollection<SdtRepository_RepositoryNumerators> gxTpr_Num
		{
			get {
				if ( gxTv_Num == null )
				{
					// The Num list holds items of this same type, so an item can carry its own Num
					// list; reading gxTpr_Num in ToJSON creates an empty list at each level that
					// has none.
					gxTv_Num = new GXBaseCollection<SdtRepository_RepositoryNumerators>( context, "Repository_RepositoryNumerators", "GAM");
				}
				return gxTv_Num ;
			}
			set {
				gxTv_Num = value;
			}
		}
		private GXBaseCollection<SdtRepository_RepositoryNumerators> gxTv_Num ;

		public void initialize( )
		{
		}
	}
}
