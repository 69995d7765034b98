/*
 * Holds one browser record (numeric id, description and version) and binds it to the browser
 * business component, following the same pattern as SdtApplicationRole. The context constructor
 * records the context and the calling assembly before initialize, which needs both to find and
 * wire the component and then leaves it in INS mode. Unlike SdtApplicationRole, this class
 * declares no Load or GetBCKey, and its state adds an Initialized value and a null flag for every
 * field, the key included.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The Browser structure:
	/// the fields its callers use, their JSON form, bound to its business component browser_bc.
	/// </summary>
	[XmlRoot(ElementName="Browser")]
	[XmlType(TypeName="Browser", Namespace="GAM")]
	[Serializable]
	public class SdtBrowser : GxSilentTrnSdt
	{
		public SdtBrowser( )
		{
		}

		public SdtBrowser( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("BrwId", gxTpr_Brwid, false);
			AddObjectProperty("BrwDsc", gxTpr_Brwdsc, false);
			AddObjectProperty("BrwVer", gxTpr_Brwver, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				// Initialized is written only with the state block and has no counterpart in
				// SdtApplicationRole.
				AddObjectProperty("Initialized", gxTpr_Initialized, false);
				AddObjectProperty("BrwId_Z", gxTpr_Brwid_Z, false);
				AddObjectProperty("BrwDsc_Z", gxTpr_Brwdsc_Z, false);
				AddObjectProperty("BrwVer_Z", gxTpr_Brwver_Z, false);
				AddObjectProperty("BrwId_N", gxTpr_Brwid_N, false);
				AddObjectProperty("BrwDsc_N", gxTpr_Brwdsc_N, false);
				AddObjectProperty("BrwVer_N", gxTpr_Brwver_N, false);
			}
		}

		/// <summary>
		/// BrwId is a short, so ids range from -32768 to 32767.
		/// </summary>
		[XmlElement(ElementName="BrwId")]
		public short gxTpr_Brwid { get; set; }

		[XmlElement(ElementName="BrwDsc")]
		public string gxTpr_Brwdsc { get; set; } = "";

		[XmlElement(ElementName="BrwVer")]
		public string gxTpr_Brwver { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="Initialized")]
		public short gxTpr_Initialized { get; set; }

		[XmlElement(ElementName="BrwId_Z")]
		public short gxTpr_Brwid_Z { get; set; }

		[XmlElement(ElementName="BrwDsc_Z")]
		public string gxTpr_Brwdsc_Z { get; set; } = "";

		[XmlElement(ElementName="BrwVer_Z")]
		public string gxTpr_Brwver_Z { get; set; } = "";

		/// <summary>
		/// Unlike the key parts of SdtApplicationRole, the key BrwId has its own null flag.
		/// </summary>
		[XmlElement(ElementName="BrwId_N")]
		public short gxTpr_Brwid_N { get; set; }

		[XmlElement(ElementName="BrwDsc_N")]
		public short gxTpr_Brwdsc_N { get; set; }

		[XmlElement(ElementName="BrwVer_N")]
		public short gxTpr_Brwver_N { get; set; }

		public void initialize( )
		{
			// The wiring order is the same as in SdtApplicationRole.initialize: initialize the
			// component, bind this instance with SetSDT, register it with setTransaction, then set
			// the mode.
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "browser", "GAM.API.browser_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			// Because INS is set last, a newly built Browser always starts as an insert.
			obj.SetMode("INS");
		}
	}
}
