using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The SysPar structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="SysPar")]
	[XmlType(TypeName="SysPar", Namespace="GAM")]
	[Serializable]
	public class SdtSysPar : GxUserType
	{
		public SdtSysPar( )
		{
		}

		public SdtSysPar( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("SysParId", gxTpr_Sysparid, false);
			AddObjectProperty("SysParVal", gxTpr_Sysparval, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("Initialized", gxTpr_Initialized, false);
				AddObjectProperty("SysParId_Z", gxTpr_Sysparid_Z, false);
				AddObjectProperty("SysParVal_Z", gxTpr_Sysparval_Z, false);
			}
		}

		[XmlElement(ElementName="SysParId")]
		public string gxTpr_Sysparid { get; set; } = "";

		[XmlElement(ElementName="SysParVal")]
		public string gxTpr_Sysparval { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="Initialized")]
		public short gxTpr_Initialized { get; set; }

		[XmlElement(ElementName="SysParId_Z")]
		public string gxTpr_Sysparid_Z { get; set; } = "";

		[XmlElement(ElementName="SysParVal_Z")]
		public string gxTpr_Sysparval_Z { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
