/*
 * Holds one action as a short type code and a handler string. XML serialization maps them to
 * ActionType and ActionHandler elements in the NormeTra_Manager namespace, and ToJSON writes them
 * under the same names.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The ActionItem structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="ActionItem")]
	[XmlType(TypeName="ActionItem", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtActionItem : GxUserType
	{
		public SdtActionItem( )
		{
		}

		public SdtActionItem( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// The JSON property names match the XML element names, so both forms use the same keys.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("ActionType", gxTpr_Actiontype, false);
			AddObjectProperty("ActionHandler", gxTpr_Actionhandler, false);
		}

		[XmlElement(ElementName="ActionType")]
		public short gxTpr_Actiontype { get; set; } = 0;

		[XmlElement(ElementName="ActionHandler")]
		public string gxTpr_Actionhandler { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
