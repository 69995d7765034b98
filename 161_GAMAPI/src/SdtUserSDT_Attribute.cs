/*
 * Carries one custom attribute of a user: a string id, flags for encrypted and multi-valued, a
 * single Value, a MultiValues list of SdtUserSDT_Attribute_MultiValue items, and creation and
 * update stamps. ToJSON writes them under their XML element names. Nothing here ties Value to
 * MultiValues or to the IsMultiValue flag, so both are kept and both are serialized whatever the
 * flags say.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The UserSDT_Attribute structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="UserSDT_Attribute")]
	[XmlType(TypeName="UserSDT_Attribute", Namespace="GAM")]
	[Serializable]
	public class SdtUserSDT_Attribute : GxUserType
	{
		public SdtUserSDT_Attribute( )
		{
		}

		/// <summary>
		/// The context stored here is the one the MultiValues getter passes to the collection it
		/// creates.
		/// </summary>
		public SdtUserSDT_Attribute( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("IsEcrypted", gxTpr_Isecrypted, false);
			AddObjectProperty("IsMultiValue", gxTpr_Ismultivalue, false);
			AddObjectProperty("Value", gxTpr_Value, false);
			AddObjectProperty("MultiValues", gxTpr_Multivalues, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
		}

		[XmlElement(ElementName="Id")]
		public string gxTpr_Id { get; set; } = "";

		[XmlElement(ElementName="IsEcrypted")]
		public bool gxTpr_Isecrypted { get; set; }

		[XmlElement(ElementName="IsMultiValue")]
		public bool gxTpr_Ismultivalue { get; set; }

		[XmlElement(ElementName="Value")]
		public string gxTpr_Value { get; set; } = "";

		/// <summary>
		/// Created empty on first read with this object's context and the
		/// UserSDT_Attribute_MultiValue type name. ToJSON therefore always passes a collection,
		/// empty when none was set, and a null assigned here is replaced on the next read.
		/// </summary>
		[XmlElement(ElementName="MultiValues")]
		public GXBaseCollection<SdtUserSDT_Attribute_MultiValue> gxTpr_Multivalues
		{
			get {
				if ( gxTv_Multivalues == null )
				{
					gxTv_Multivalues = new GXBaseCollection<SdtUserSDT_Attribute_MultiValue>( context, "UserSDT_Attribute_MultiValue", "GAM");
				}
				return gxTv_Multivalues ;
			}
			set {
				gxTv_Multivalues = value;
			}
		}
		private GXBaseCollection<SdtUserSDT_Attribute_MultiValue> gxTv_Multivalues ;

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; }

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; }

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
