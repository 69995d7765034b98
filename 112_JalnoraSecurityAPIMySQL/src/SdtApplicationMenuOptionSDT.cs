/*
 * Describes one option of an application menu. It holds the owning application and menu, the
 * option's own id, GUID, name, description and type, the application, menu and resource it points
 * to with parameters, its order, audit fields, and two nested collections of descriptions and
 * properties. ToJSON writes all eighteen members with the collections last, while XmlIgnore keeps
 * the two collections out of XML output. Both collections are created lazily with this object's
 * context, so reading them never yields null.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtApplicationMenuOptionSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="ApplicationMenuOptionSDT")]
	[XmlType(TypeName="ApplicationMenuOptionSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtApplicationMenuOptionSDT : GxUserType
	{
		public SdtApplicationMenuOptionSDT( )
		{
		}

		public SdtApplicationMenuOptionSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is not used; the output is the same eighteen entries either way.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("ApplicationId", gxTpr_Applicationid, false);
			AddObjectProperty("MenuId", gxTpr_Menuid, false);
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			// The related application and menu ids are longs, but the related resource id is an
			// int, so a resource id beyond the int range cannot be stored here.
			AddObjectProperty("RelatedApplicationId", gxTpr_Relatedapplicationid, false);
			AddObjectProperty("RelatedMenuId", gxTpr_Relatedmenuid, false);
			AddObjectProperty("RelatedResourceId", gxTpr_Relatedresourceid, false);
			AddObjectProperty("RelatedResourceParameters", gxTpr_Relatedresourceparameters, false);
			AddObjectProperty("Order", gxTpr_Order, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			// Reading these two properties here creates any missing collection, so both always
			// appear in the JSON.
			AddObjectProperty("Descriptions", gxTpr_Descriptions, false);
			AddObjectProperty("Properties", gxTpr_Properties, false);
		}

		[XmlElement(ElementName="ApplicationId")]
		public long gxTpr_Applicationid { get; set; }

		[XmlElement(ElementName="MenuId")]
		public long gxTpr_Menuid { get; set; }

		[XmlElement(ElementName="Id")]
		public long gxTpr_Id { get; set; }

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		/// <summary>
		/// Type is free text; nothing here restricts its values.
		/// </summary>
		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";

		[XmlElement(ElementName="RelatedApplicationId")]
		public long gxTpr_Relatedapplicationid { get; set; }

		[XmlElement(ElementName="RelatedMenuId")]
		public long gxTpr_Relatedmenuid { get; set; }

		[XmlElement(ElementName="RelatedResourceId")]
		public int gxTpr_Relatedresourceid { get; set; }

		[XmlElement(ElementName="RelatedResourceParameters")]
		public string gxTpr_Relatedresourceparameters { get; set; } = "";

		/// <summary>
		/// Order is a short, so it ranges from -32768 to 32767.
		/// </summary>
		[XmlElement(ElementName="Order")]
		public short gxTpr_Order { get; set; }

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		[XmlIgnore]
		public GXBaseCollection<SdtDescriptionSDT> gxTpr_Descriptions
		{
			// Created on first read under the name DescriptionSDT with the context held at that
			// moment, then reused. A null set through the setter is replaced by a fresh empty
			// collection on the next read.
			get { return gxTv_Descriptions ?? (gxTv_Descriptions = new GXBaseCollection<SdtDescriptionSDT>( context, "DescriptionSDT", "jalnora.security")); }
			set { gxTv_Descriptions = value; }
		}
		private GXBaseCollection<SdtDescriptionSDT> gxTv_Descriptions ;

		[XmlIgnore]
		public GXBaseCollection<SdtPropertySDT> gxTpr_Properties
		{
			// Follows the same lazy pattern as Descriptions, under the name PropertySDT.
			get { return gxTv_Properties ?? (gxTv_Properties = new GXBaseCollection<SdtPropertySDT>( context, "PropertySDT", "jalnora.security")); }
			set { gxTv_Properties = value; }
		}
		private GXBaseCollection<SdtPropertySDT> gxTv_Properties ;
	}
}
