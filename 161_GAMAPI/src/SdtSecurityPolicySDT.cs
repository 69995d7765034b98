/*
 * Plain data for a security policy: an int id, GUID, name and description, five short policy
 * values, create and update fields, and the Descriptions and Properties collections. It binds no
 * business component and has no key or Load; initialize is empty. ToJSON writes all fields under
 * their XmlElement names, ignores includeState, and creates either collection empty if it was
 * never set.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The SecurityPolicySDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="SecurityPolicySDT")]
	[XmlType(TypeName="SecurityPolicySDT", Namespace="GAM")]
	[Serializable]
	public class SdtSecurityPolicySDT : GxUserType
	{
		public SdtSecurityPolicySDT( )
		{
		}

		/// <summary>
		/// The context must be set first, because the collection getters pass it to each new
		/// collection.
		/// </summary>
		public SdtSecurityPolicySDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// The field names differ from those of SdtSecurityPolicy, such as SessionTimeout against
		/// SecPolSesTimeOut, and this type does no mapping between the two.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("SessionTimeout", gxTpr_Sessiontimeout, false);
			AddObjectProperty("PeriodChangePassword", gxTpr_Periodchangepassword, false);
			AddObjectProperty("MinimumLengthPassword", gxTpr_Minimumlengthpassword, false);
			AddObjectProperty("AmountCharacterNumericalPassword", gxTpr_Amountcharacternumericalpassword, false);
			AddObjectProperty("AmountHistoricalPasswords", gxTpr_Amounthistoricalpasswords, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("Descriptions", gxTpr_Descriptions, false);
			AddObjectProperty("Properties", gxTpr_Properties, false);
		}

		/// <summary>
		/// Id is an int here but a long in SdtRoleSDT.
		/// </summary>
		[XmlElement(ElementName="Id")]
		public int gxTpr_Id { get; set; }

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		/// <summary>
		/// The policy values are shorts, limited to -32768 through 32767, like the SecPol fields of
		/// SdtSecurityPolicy.
		/// </summary>
		[XmlElement(ElementName="SessionTimeout")]
		public short gxTpr_Sessiontimeout { get; set; }

		[XmlElement(ElementName="PeriodChangePassword")]
		public short gxTpr_Periodchangepassword { get; set; }

		[XmlElement(ElementName="MinimumLengthPassword")]
		public short gxTpr_Minimumlengthpassword { get; set; }

		[XmlElement(ElementName="AmountCharacterNumericalPassword")]
		public short gxTpr_Amountcharacternumericalpassword { get; set; }

		[XmlElement(ElementName="AmountHistoricalPasswords")]
		public short gxTpr_Amounthistoricalpasswords { get; set; }

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; }

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; }

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		[XmlElement(ElementName="Descriptions")]
		public GXBaseCollection<SdtDescriptionSDT> gxTpr_Descriptions
		{
			// Never returns null: a null field is replaced by a new, empty DescriptionSDT
			// collection in namespace GAM.
			get {
				if ( gxTv_Descriptions == null )
				{
					gxTv_Descriptions = new GXBaseCollection<SdtDescriptionSDT>( context, "DescriptionSDT", "GAM");
				}
				return gxTv_Descriptions ;
			}
			set {
				gxTv_Descriptions = value;
			}
		}
		private GXBaseCollection<SdtDescriptionSDT> gxTv_Descriptions ;

		[XmlElement(ElementName="Properties")]
		public GXBaseCollection<SdtPropertySDT> gxTpr_Properties
		{
			// Uses the same pattern for PropertySDT, independent of the Descriptions collection.
			get {
				if ( gxTv_Properties == null )
				{
					gxTv_Properties = new GXBaseCollection<SdtPropertySDT>( context, "PropertySDT", "GAM");
				}
				return gxTv_Properties ;
			}
			set {
				gxTv_Properties = value;
			}
		}
		private GXBaseCollection<SdtPropertySDT> gxTv_Properties ;

		/// <summary>
		/// Empty, so creating this type looks nothing up.
		/// </summary>
		public void initialize( )
		{
		}
	}
}
