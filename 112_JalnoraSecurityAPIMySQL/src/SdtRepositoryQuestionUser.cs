/*
 * Holds one user-defined question of a repository: the repository id, a numeric question id, GUID,
 * name, description, a list of per-language entries and audit fields. ToJSON writes all members
 * including the language list, which XML serialization skips. The list is created on first read
 * with the record's context.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtRepositoryQuestionUser_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="RepositoryQuestionUser")]
	[XmlType(TypeName="RepositoryQuestionUser", Namespace="jalnora.security")]
	[Serializable]
	public class SdtRepositoryQuestionUser : GxSilentTrnSdt
	{
		public SdtRepositoryQuestionUser( )
		{
		}

		/// <summary>
		/// Stores the context that the language list is built with; the parameterless constructor
		/// leaves it unassigned.
		/// </summary>
		public SdtRepositoryQuestionUser( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is ignored; the language list sits between the description and the audit
		/// fields in the output.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("QstUserId", gxTpr_Qstuserid, false);
			AddObjectProperty("QstUserGUID", gxTpr_Qstuserguid, false);
			AddObjectProperty("QstUserName", gxTpr_Qstusername, false);
			AddObjectProperty("QstUserDsc", gxTpr_Qstuserdsc, false);
			AddObjectProperty("Lng", gxTpr_Lng, false);
			AddObjectProperty("QstUserCreDate", gxTpr_Qstusercredate, false);
			AddObjectProperty("QstUserCreUser", gxTpr_Qstusercreuser, false);
			AddObjectProperty("QstUserUpdDate", gxTpr_Qstuserupddate, false);
			AddObjectProperty("QstUserUpdUser", gxTpr_Qstuserupduser, false);
		}

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		/// <summary>
		/// Both ids are ints defaulting to 0.
		/// </summary>
		[XmlElement(ElementName="QstUserId")]
		public int gxTpr_Qstuserid { get; set; }

		[XmlElement(ElementName="QstUserGUID")]
		public string gxTpr_Qstuserguid { get; set; } = "";

		[XmlElement(ElementName="QstUserName")]
		public string gxTpr_Qstusername { get; set; } = "";

		[XmlElement(ElementName="QstUserDsc")]
		public string gxTpr_Qstuserdsc { get; set; } = "";

		/// <summary>
		/// The list uses the item type name RepositoryQuestionUser_Language; a null assigned here
		/// becomes a new empty list on the next read.
		/// </summary>
		[XmlIgnore]
		public GXBaseCollection<SdtRepositoryQuestionUser_Language> gxTpr_Lng
		{
			get { return gxTv_Lng ?? (gxTv_Lng = new GXBaseCollection<SdtRepositoryQuestionUser_Language>( context, "RepositoryQuestionUser_Language", "jalnora.security")); }
			set { gxTv_Lng = value; }
		}
		private GXBaseCollection<SdtRepositoryQuestionUser_Language> gxTv_Lng ;

		[XmlElement(ElementName="QstUserCreDate")]
		public DateTime gxTpr_Qstusercredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="QstUserCreUser")]
		public string gxTpr_Qstusercreuser { get; set; } = "";

		[XmlElement(ElementName="QstUserUpdDate")]
		public DateTime gxTpr_Qstuserupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="QstUserUpdUser")]
		public string gxTpr_Qstuserupduser { get; set; } = "";
	}
}
