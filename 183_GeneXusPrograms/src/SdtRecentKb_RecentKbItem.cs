/*
 * Holds one entry of the recently opened knowledge-base list: an index, a name and when it was
 * opened. These serialize to XML elements and JSON keys of the same names. Unset fields are 0, an
 * empty string and DateTime.MinValue.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The RecentKb_RecentKbItem structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="RecentKb_RecentKbItem")]
	[XmlType(TypeName="RecentKb_RecentKbItem", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtRecentKb_RecentKbItem : GxUserType
	{
		public SdtRecentKb_RecentKbItem( )
		{
		}

		public SdtRecentKb_RecentKbItem( IGxContext context )
		{
			// Stores the calling assembly in an inherited field; the parameterless constructor
			// leaves both that and the context unset.
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Writes index, name and opening time in that order; includeState is not used.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Idx", gxTpr_Idx, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Opened", gxTpr_Opened, false);
		}

		[XmlElement(ElementName="Idx")]
		public short gxTpr_Idx { get; set; } = 0;

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		/// <summary>
		/// DateTime.MinValue stands for an entry with no opening time set.
		/// </summary>
		[XmlElement(ElementName="Opened")]
		public DateTime gxTpr_Opened { get; set; } = DateTime.MinValue;

		public void initialize( )
		{
		}
	}
}
