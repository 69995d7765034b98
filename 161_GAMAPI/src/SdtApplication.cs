/*
 * Holds one Application record, including a collection of its properties, and binds it to the
 * application_bc business component. Building it with a context records the calling assembly, then
 * runs initialize, which creates the component through ClassLoader, links it to this object and
 * sets insert mode. Load reads by repository and application id. The application refers to its
 * type through AppTypeId and to another application through AppParAppId. Each column has an _Z
 * companion, the optional ones an _N flag, and ToJSON writes these only when state is requested.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The Application structure, bound to its business component application_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="Application")]
	[XmlType(TypeName="Application", Namespace="GAM")]
	[Serializable]
	public class SdtApplication : GxSilentTrnSdt
	{
		/// <summary>
		/// XmlSerializer uses this public parameterless constructor. It creates neither a component
		/// nor a property collection.
		/// </summary>
		public SdtApplication( )
		{
		}

		/// <summary>
		/// The context goes first because both initialize and the Property getter pass it on; the
		/// assembly goes before initialize because FindInstance uses it.
		/// </summary>
		public SdtApplication( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// The key values go in GetBCKey order. For example, Load(1, 9) sends {1, 9L}, which is
		/// read as RepId 1 and AppId 9; AppTypeId is not part of the key.
		/// </summary>
		public void Load( int AVRepId, long AVAppId )
		{
			getTransaction().LoadKey(new Object[] {(int)AVRepId, (long)AVAppId});
		}

		/// <summary>
		/// The key is RepId (int) followed by AppId (long). The application type and parent
		/// application ids are plain fields, not key parts.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"RepId", typeof(int)}, new Object[] {"AppId", typeof(long)}};
		}

		/// <summary>
		/// The key fields are written first, then the GUID, type, name, version, descriptions,
		/// parent id, the Property collection and the audit fields. Reading gxTpr_Property here
		/// creates an empty collection when none exists, so Property always appears in the JSON.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("AppId", gxTpr_Appid, false);
			AddObjectProperty("AppGUID", gxTpr_Appguid, false);
			AddObjectProperty("AppTypeId", gxTpr_Apptypeid, false);
			AddObjectProperty("AppName", gxTpr_Appname, false);
			AddObjectProperty("AppVer", gxTpr_Appver, false);
			AddObjectProperty("AppDsc", gxTpr_Appdsc, false);
			AddObjectProperty("AppCmpName", gxTpr_Appcmpname, false);
			AddObjectProperty("AppParAppId", gxTpr_Appparappid, false);
			// The collection goes in as a single value among the current fields. It has no _Z or
			// _N companion in the state block below.
			AddObjectProperty("Property", gxTpr_Property, false);
			AddObjectProperty("AppCreDate", gxTpr_Appcredate, false);
			AddObjectProperty("AppCreUser", gxTpr_Appcreuser, false);
			AddObjectProperty("AppUpdDate", gxTpr_Appupddate, false);
			AddObjectProperty("AppUpdUser", gxTpr_Appupduser, false);
			AddObjectProperty("AppDscLocalized", gxTpr_Appdsclocalized, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("RepId_Z", gxTpr_Repid_Z, false);
				AddObjectProperty("AppId_Z", gxTpr_Appid_Z, false);
				AddObjectProperty("AppGUID_Z", gxTpr_Appguid_Z, false);
				AddObjectProperty("AppTypeId_Z", gxTpr_Apptypeid_Z, false);
				AddObjectProperty("AppName_Z", gxTpr_Appname_Z, false);
				AddObjectProperty("AppVer_Z", gxTpr_Appver_Z, false);
				AddObjectProperty("AppDsc_Z", gxTpr_Appdsc_Z, false);
				AddObjectProperty("AppCmpName_Z", gxTpr_Appcmpname_Z, false);
				AddObjectProperty("AppParAppId_Z", gxTpr_Appparappid_Z, false);
				AddObjectProperty("AppCreDate_Z", gxTpr_Appcredate_Z, false);
				AddObjectProperty("AppCreUser_Z", gxTpr_Appcreuser_Z, false);
				AddObjectProperty("AppUpdDate_Z", gxTpr_Appupddate_Z, false);
				AddObjectProperty("AppUpdUser_Z", gxTpr_Appupduser_Z, false);
				AddObjectProperty("AppDscLocalized_Z", gxTpr_Appdsclocalized_Z, false);
				AddObjectProperty("Appdsc_N", gxTpr_Appdsc_N, false);
				AddObjectProperty("Appcmpname_N", gxTpr_Appcmpname_N, false);
				AddObjectProperty("Appparappid_N", gxTpr_Appparappid_N, false);
				AddObjectProperty("Appcredate_N", gxTpr_Appcredate_N, false);
				AddObjectProperty("Appcreuser_N", gxTpr_Appcreuser_N, false);
				AddObjectProperty("Appupddate_N", gxTpr_Appupddate_N, false);
				AddObjectProperty("Appupduser_N", gxTpr_Appupduser_N, false);
			}
		}

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="AppId")]
		public long gxTpr_Appid { get; set; }

		[XmlElement(ElementName="AppGUID")]
		public string gxTpr_Appguid { get; set; } = "";

		[XmlElement(ElementName="AppTypeId")]
		public long gxTpr_Apptypeid { get; set; }

		[XmlElement(ElementName="AppName")]
		public string gxTpr_Appname { get; set; } = "";

		/// <summary>
		/// AppVer is a string, so versions are compared as text wherever they are compared at all.
		/// </summary>
		[XmlElement(ElementName="AppVer")]
		public string gxTpr_Appver { get; set; } = "";

		[XmlElement(ElementName="AppDsc")]
		public string gxTpr_Appdsc { get; set; } = "";

		[XmlElement(ElementName="AppCmpName")]
		public string gxTpr_Appcmpname { get; set; } = "";

		/// <summary>
		/// AppParAppId is a long that can be flagged null through Appparappid_N, so 0 alone does
		/// not tell an empty parent from a parent with id 0.
		/// </summary>
		[XmlElement(ElementName="AppParAppId")]
		public long gxTpr_Appparappid { get; set; }

		/// <summary>
		/// The getter builds the collection on the first read, and again after null is assigned, so
		/// it never returns null. It is created with the context, item type name
		/// Application_Property and namespace GAM, the same namespace as the XmlType attribute. The
		/// setter replaces the whole list.
		/// </summary>
		[XmlElement(ElementName="Property")]
		public GXBaseCollection<SdtApplication_Property> gxTpr_Property
		{
			get {
				if ( gxTv_Property == null )
				{
					gxTv_Property = new GXBaseCollection<SdtApplication_Property>( context, "Application_Property", "GAM");
				}
				return gxTv_Property ;
			}
			set {
				gxTv_Property = value;
			}
		}
		private GXBaseCollection<SdtApplication_Property> gxTv_Property ;

		[XmlElement(ElementName="AppCreDate")]
		public DateTime gxTpr_Appcredate { get; set; }

		[XmlElement(ElementName="AppCreUser")]
		public string gxTpr_Appcreuser { get; set; } = "";

		[XmlElement(ElementName="AppUpdDate")]
		public DateTime gxTpr_Appupddate { get; set; }

		[XmlElement(ElementName="AppUpdUser")]
		public string gxTpr_Appupduser { get; set; } = "";

		[XmlElement(ElementName="AppDscLocalized")]
		public string gxTpr_Appdsclocalized { get; set; } = "";

		/// <summary>
		/// This is a plain string, empty by default and separate from the INS mode that initialize
		/// sets on the component.
		/// </summary>
		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		/// <summary>
		/// The _Z companions cover every scalar column, both key parts included, but not the
		/// Property collection.
		/// </summary>
		[XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z { get; set; }

		[XmlElement(ElementName="AppId_Z")]
		public long gxTpr_Appid_Z { get; set; }

		[XmlElement(ElementName="AppGUID_Z")]
		public string gxTpr_Appguid_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypeId_Z")]
		public long gxTpr_Apptypeid_Z { get; set; }

		[XmlElement(ElementName="AppName_Z")]
		public string gxTpr_Appname_Z { get; set; } = "";

		[XmlElement(ElementName="AppVer_Z")]
		public string gxTpr_Appver_Z { get; set; } = "";

		[XmlElement(ElementName="AppDsc_Z")]
		public string gxTpr_Appdsc_Z { get; set; } = "";

		[XmlElement(ElementName="AppCmpName_Z")]
		public string gxTpr_Appcmpname_Z { get; set; } = "";

		[XmlElement(ElementName="AppParAppId_Z")]
		public long gxTpr_Appparappid_Z { get; set; }

		[XmlElement(ElementName="AppCreDate_Z")]
		public DateTime gxTpr_Appcredate_Z { get; set; }

		[XmlElement(ElementName="AppCreUser_Z")]
		public string gxTpr_Appcreuser_Z { get; set; } = "";

		[XmlElement(ElementName="AppUpdDate_Z")]
		public DateTime gxTpr_Appupddate_Z { get; set; }

		[XmlElement(ElementName="AppUpdUser_Z")]
		public string gxTpr_Appupduser_Z { get; set; } = "";

		[XmlElement(ElementName="AppDscLocalized_Z")]
		public string gxTpr_Appdsclocalized_Z { get; set; } = "";

		/// <summary>
		/// The _N flags are shorts and exist for the description, the component name, the parent
		/// application id and the four audit columns.
		/// </summary>
		[XmlElement(ElementName="Appdsc_N")]
		public short gxTpr_Appdsc_N { get; set; }

		[XmlElement(ElementName="Appcmpname_N")]
		public short gxTpr_Appcmpname_N { get; set; }

		[XmlElement(ElementName="Appparappid_N")]
		public short gxTpr_Appparappid_N { get; set; }

		[XmlElement(ElementName="Appcredate_N")]
		public short gxTpr_Appcredate_N { get; set; }

		[XmlElement(ElementName="Appcreuser_N")]
		public short gxTpr_Appcreuser_N { get; set; }

		[XmlElement(ElementName="Appupddate_N")]
		public short gxTpr_Appupddate_N { get; set; }

		[XmlElement(ElementName="Appupduser_N")]
		public short gxTpr_Appupduser_N { get; set; }

		/// <summary>
		/// FindInstance creates application_bc with the context and the recorded assembly. The
		/// component is initialized and bound to this object by SetSDT, and setTransaction keeps it
		/// as the target of Load. SetMode is called last, once the binding is complete.
		/// </summary>
		public void initialize( )
		{
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "application", "GAM.API.application_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
