/*
 * Holds one parent-child link between permissions of an application type, with both ends as long
 * ids. The link is scoped by a repository and type id and stamped with creation and update audit
 * fields. ToJSON writes the eight values in declaration order and nothing else.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtAppTypePrmMemPrm_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="AppTypePrmMemPrm")]
	[XmlType(TypeName="AppTypePrmMemPrm", Namespace="jalnora.security")]
	[Serializable]
	public class SdtAppTypePrmMemPrm : GxSilentTrnSdt
	{
		public SdtAppTypePrmMemPrm( )
		{
		}

		public SdtAppTypePrmMemPrm( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is not consulted, so no state entries are ever added.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("AppTypeId", gxTpr_Apptypeid, false);
			AddObjectProperty("AppTypePrmMemPrmParId", gxTpr_Apptypeprmmemprmparid, false);
			AddObjectProperty("AppTypePrmMemPrmChiId", gxTpr_Apptypeprmmemprmchiid, false);
			AddObjectProperty("AppTypePrmMemPrmCreDate", gxTpr_Apptypeprmmemprmcredate, false);
			AddObjectProperty("AppTypePrmMemPrmCreUser", gxTpr_Apptypeprmmemprmcreuser, false);
			AddObjectProperty("AppTypePrmMemPrmUpdDate", gxTpr_Apptypeprmmemprmupddate, false);
			AddObjectProperty("AppTypePrmMemPrmUpdUser", gxTpr_Apptypeprmmemprmupduser, false);
		}

		/// <summary>
		/// RepId is an int while AppTypeId is a long, so the two do not cover the same range of
		/// values.
		/// </summary>
		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="AppTypeId")]
		public long gxTpr_Apptypeid { get; set; }

		/// <summary>
		/// Parent and child ids are longs, unlike the string ends in SdtAppPrmMemPrm, and both
		/// start at zero.
		/// </summary>
		[XmlElement(ElementName="AppTypePrmMemPrmParId")]
		public long gxTpr_Apptypeprmmemprmparid { get; set; }

		[XmlElement(ElementName="AppTypePrmMemPrmChiId")]
		public long gxTpr_Apptypeprmmemprmchiid { get; set; }

		/// <summary>
		/// Creation and update dates default to DateTime.MinValue, and users to empty strings.
		/// </summary>
		[XmlElement(ElementName="AppTypePrmMemPrmCreDate")]
		public DateTime gxTpr_Apptypeprmmemprmcredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppTypePrmMemPrmCreUser")]
		public string gxTpr_Apptypeprmmemprmcreuser { get; set; } = "";

		[XmlElement(ElementName="AppTypePrmMemPrmUpdDate")]
		public DateTime gxTpr_Apptypeprmmemprmupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppTypePrmMemPrmUpdUser")]
		public string gxTpr_Apptypeprmmemprmupduser { get; set; } = "";
	}
}
