/*
 * Holds Literal, LanguageId, LiteralLocalized and four creation and update values, and binds
 * itself to its business component when constructed. With a context, the constructor records the
 * calling assembly and calls initialize. That method loads the component by class name, hands it
 * this object, registers it with setTransaction and sets insert mode. ToJSON writes the seven data
 * fields, so Mode appears only in the XML form.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The LiteralLocalization structure:
	/// the fields its callers use, their JSON form, bound to its business component literallocalization_bc.
	/// </summary>
	[XmlRoot(ElementName="LiteralLocalization")]
	[XmlType(TypeName="LiteralLocalization", Namespace="GAM")]
	[Serializable]
	public class SdtLiteralLocalization : GxSilentTrnSdt
	{
		public SdtLiteralLocalization( )
		{
		}

		public SdtLiteralLocalization( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Literal", gxTpr_Literal, false);
			AddObjectProperty("LanguageId", gxTpr_Languageid, false);
			AddObjectProperty("LiteralLocalized", gxTpr_Literallocalized, false);
			AddObjectProperty("LiteralLocalizationCreDate", gxTpr_Literallocalizationcredate, false);
			AddObjectProperty("LiteralLocalizationCreUser", gxTpr_Literallocalizationcreuser, false);
			AddObjectProperty("LiteralLocalizationUpdDate", gxTpr_Literallocalizationupddate, false);
			AddObjectProperty("LiteralLocalizationUpdUser", gxTpr_Literallocalizationupduser, false);
		}

		[XmlElement(ElementName="Literal")]
		public string gxTpr_Literal { get; set; } = "";

		[XmlElement(ElementName="LanguageId")]
		public string gxTpr_Languageid { get; set; } = "";

		[XmlElement(ElementName="LiteralLocalized")]
		public string gxTpr_Literallocalized { get; set; } = "";

		[XmlElement(ElementName="LiteralLocalizationCreDate")]
		public DateTime gxTpr_Literallocalizationcredate { get; set; }

		[XmlElement(ElementName="LiteralLocalizationCreUser")]
		public string gxTpr_Literallocalizationcreuser { get; set; } = "";

		[XmlElement(ElementName="LiteralLocalizationUpdDate")]
		public DateTime gxTpr_Literallocalizationupddate { get; set; }

		[XmlElement(ElementName="LiteralLocalizationUpdUser")]
		public string gxTpr_Literallocalizationupduser { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		public void initialize( )
		{
			// FindInstance receives the calling assembly recorded in the constructor, so that
			// assembly must be set before this runs. A null result makes obj.initialize() throw
			// NullReferenceException. A wrong type makes the cast throw InvalidCastException.
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "literallocalization", "GAM.API.literallocalization_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			// Insert mode is set last, once the component already holds this object and is
			// registered.
			obj.SetMode("INS");
		}
	}
}
