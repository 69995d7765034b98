/*
 * Holds one named connection of a repository: its user, password, language, type, key, challenge
 * settings, a list of addresses and audit fields. When built with a context, it binds itself to
 * the repositoryconnection_bc business component and then uses that component to load a row by its
 * two-part key. Load and GetBCKey share the key order RepId then RepConName, and that order must
 * stay the same in both. ToJSON writes every member, the address list included.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtRepositoryConnection_RESTInterface exposes, with the members it reads and writes; loaded and saved
	/// through its business component, repositoryconnection_bc.</summary>
	[XmlRoot(ElementName="RepositoryConnection")]
	[XmlType(TypeName="RepositoryConnection", Namespace="jalnora.security")]
	[Serializable]
	public class SdtRepositoryConnection : GxSilentTrnSdt
	{
		public SdtRepositoryConnection( )
		{
		}

		/// <summary>
		/// The parameterless constructor attaches no business component, so Load relies on an
		/// instance built here.
		/// </summary>
		public SdtRepositoryConnection( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			// The component is looked up by class name at run time and given the same context; the
			// cast assumes the found object implements IGxSilentTrn.
			IGxSilentTrn obj = (IGxSilentTrn)GeneXus.Metadata.ClassLoader.FindInstance( "repositoryconnection", "Jalnora.Security.API.MySQL.repositoryconnection_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			// Hands this record to the component, then registers the component as this record's
			// transaction.
			obj.SetSDT(this, 1);
			setTransaction( obj) ;
			// The component starts in mode INS.
			obj.SetMode("INS");
		}

		/// <summary>
		/// Passes both key parts to the component in the order GetBCKey declares: RepId first, then
		/// RepConName.
		/// </summary>
		public void Load( int AV1RepId ,
		                  string AV261RepConName )
		{
			getTransaction().LoadKey(new Object[] {AV1RepId, AV261RepConName});
		}

		/// <summary>
		/// Each inner array pairs a key member's name with its type, in key order.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return new Object[][]{new Object[]{"RepId", typeof(int)}, new Object[]{"RepConName", typeof(string)}};
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("RepGUID", gxTpr_Repguid, false);
			AddObjectProperty("RepConName", gxTpr_Repconname, false);
			AddObjectProperty("RepConUser", gxTpr_Repconuser, false);
			AddObjectProperty("RepConPwd", gxTpr_Repconpwd, false);
			AddObjectProperty("RepConLng", gxTpr_Repconlng, false);
			AddObjectProperty("RepConType", gxTpr_Repcontype, false);
			AddObjectProperty("RepConKey", gxTpr_Repconkey, false);
			AddObjectProperty("RepConChaExpire", gxTpr_Repconchaexpire, false);
			AddObjectProperty("RepConSrvSpecify", gxTpr_Repconsrvspecify, false);
			AddObjectProperty("RepConChaSrv", gxTpr_Repconchasrv, false);
			AddObjectProperty("RepConChaDate", gxTpr_Repconchadate, false);
			AddObjectProperty("RepConCha", gxTpr_Repconcha, false);
			AddObjectProperty("AddressList", gxTpr_Addresslist, false);
			AddObjectProperty("RepConCreDate", gxTpr_Repconcredate, false);
			AddObjectProperty("RepConCreUser", gxTpr_Repconcreuser, false);
			AddObjectProperty("RepConUpdDate", gxTpr_Repconupddate, false);
			AddObjectProperty("RepConUpdUser", gxTpr_Repconupduser, false);
		}

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="RepGUID")]
		public string gxTpr_Repguid { get; set; } = "";

		[XmlElement(ElementName="RepConName")]
		public string gxTpr_Repconname { get; set; } = "";

		[XmlElement(ElementName="RepConUser")]
		public string gxTpr_Repconuser { get; set; } = "";

		[XmlElement(ElementName="RepConPwd")]
		public string gxTpr_Repconpwd { get; set; } = "";

		[XmlElement(ElementName="RepConLng")]
		public string gxTpr_Repconlng { get; set; } = "";

		[XmlElement(ElementName="RepConType")]
		public string gxTpr_Repcontype { get; set; } = "";

		[XmlElement(ElementName="RepConKey")]
		public string gxTpr_Repconkey { get; set; } = "";

		[XmlElement(ElementName="RepConChaExpire")]
		public int gxTpr_Repconchaexpire { get; set; }

		[XmlElement(ElementName="RepConSrvSpecify")]
		public bool gxTpr_Repconsrvspecify { get; set; }

		[XmlElement(ElementName="RepConChaSrv")]
		public string gxTpr_Repconchasrv { get; set; } = "";

		[XmlElement(ElementName="RepConChaDate")]
		public DateTime gxTpr_Repconchadate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RepConCha")]
		public string gxTpr_Repconcha { get; set; } = "";

		/// <summary>
		/// XML serialization skips the address list, while ToJSON writes it; a null assigned here
		/// becomes a new empty list on the next read.
		/// </summary>
		[XmlIgnore]
		public GXBaseCollection<SdtRepositoryConnection_Address> gxTpr_Addresslist
		{
			get { return gxTv_Addresslist ?? (gxTv_Addresslist = new GXBaseCollection<SdtRepositoryConnection_Address>( context, "RepositoryConnection_Address", "jalnora.security")); }
			set { gxTv_Addresslist = value; }
		}
		private GXBaseCollection<SdtRepositoryConnection_Address> gxTv_Addresslist ;

		[XmlElement(ElementName="RepConCreDate")]
		public DateTime gxTpr_Repconcredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RepConCreUser")]
		public string gxTpr_Repconcreuser { get; set; } = "";

		[XmlElement(ElementName="RepConUpdDate")]
		public DateTime gxTpr_Repconupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RepConUpdUser")]
		public string gxTpr_Repconupduser { get; set; } = "";
	}
}
