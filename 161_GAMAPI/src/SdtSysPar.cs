using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The SysPar structure, bound to its business component syspar_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="SysPar")]
	[XmlType(TypeName="SysPar", Namespace="GAM")]
	[Serializable]
	public class SdtSysPar : GxSilentTrnSdt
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

		public void Load( string AVSysParId )
		{
			getTransaction().LoadKey(new Object[] {(string)AVSysParId});
		}

		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"SysParId", typeof(string)}};
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("SysParId", gxTpr_Sysparid, false);
			AddObjectProperty("SysParVal", gxTpr_Sysparval, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
			}
		}

		[XmlElement(ElementName="SysParId")]
		public string gxTpr_Sysparid { get; set; } = "";

		[XmlElement(ElementName="SysParVal")]
		public string gxTpr_Sysparval { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		public void initialize( )
		{
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "syspar", "GAM.API.syspar_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
