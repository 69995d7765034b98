using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The LayoutServiceData structure: the state of the main window's layout control that the page keeps in
	/// its form (hidden field vLAYOUTSERVICEDATA) between requests. No caller reads or sets a field of it.
	/// </summary>
	[XmlRoot(ElementName="LayoutServiceData")]
	[XmlType(TypeName="LayoutServiceData", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtLayoutServiceData : GxUserType
	{
		public SdtLayoutServiceData( )
		{
		}

		public SdtLayoutServiceData( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
		}

		public void initialize( )
		{
		}
	}
}
