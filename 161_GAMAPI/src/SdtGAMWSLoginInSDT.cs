/*
 * Holds GAMUsrLogin, GAMUsrPwd and a collection GAMUsrAddPar, mapped to XML as GAMWSLoginInSDT in
 * the GAM namespace and written to JSON in that order.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The GAMWSLoginInSDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="GAMWSLoginInSDT")]
	[XmlType(TypeName="GAMWSLoginInSDT", Namespace="GAM")]
	[Serializable]
	public class SdtGAMWSLoginInSDT : GxUserType
	{
		public SdtGAMWSLoginInSDT( )
		{
		}

		public SdtGAMWSLoginInSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("GAMUsrLogin", gxTpr_Gamusrlogin, false);
			AddObjectProperty("GAMUsrPwd", gxTpr_Gamusrpwd, false);
			AddObjectProperty("GAMUsrAddPar", gxTpr_Gamusraddpar, false);
		}

		[XmlElement(ElementName="GAMUsrLogin")]
		public string gxTpr_Gamusrlogin { get; set; } = "";

		[XmlElement(ElementName="GAMUsrPwd")]
		public string gxTpr_Gamusrpwd { get; set; } = "";

		/// <summary>
		/// Unlike the two strings, this property has no default value and no lazy creation. It
		/// stays null until a caller sets it, and ToJSON then passes null to AddObjectProperty.
		/// </summary>
		[XmlElement(ElementName="GAMUsrAddPar")]
		public IGxCollection gxTpr_Gamusraddpar { get; set; }

		public void initialize( )
		{
		}
	}
}
