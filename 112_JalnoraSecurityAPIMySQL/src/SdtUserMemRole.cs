/*
 * Holds one role membership of a user, keyed by RepId, UserGUID and UserMemRoleRoleId, together
 * with role details, audit fields and a property collection. The context constructor looks up the
 * usermemrole_bc class by name, binds it to this record and sets it as the record's transaction,
 * so Load goes through that object. GetBCKey describes the same three key members, in the order
 * Load passes them. ToJSON writes the members in its own order, which differs from the key order.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtUserMemRole_RESTInterface exposes, with the members it reads and writes; loaded and saved
	/// through its business component, usermemrole_bc.</summary>
	[XmlRoot(ElementName="UserMemRole")]
	[XmlType(TypeName="UserMemRole", Namespace="jalnora.security")]
	[Serializable]
	public class SdtUserMemRole : GxSilentTrnSdt
	{
		/// <summary>
		/// Attaches no transaction object, unlike the context constructor, so Load then relies on a
		/// transaction attached some other way.
		/// </summary>
		public SdtUserMemRole( )
		{
		}

		public SdtUserMemRole( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			// FindInstance resolves the class from its name and the assembly captured above,
			// passing the context as the only constructor argument. A found object that is not an
			// IGxSilentTrn makes the cast throw InvalidCastException.
			IGxSilentTrn obj = (IGxSilentTrn)GeneXus.Metadata.ClassLoader.FindInstance( "usermemrole", "Jalnora.Security.API.MySQL.usermemrole_bc", new Object[] {context}, constructorCallingAssembly);
			// initialize runs before SetSDT and setTransaction, so the object is set up before
			// this record is bound to it and it is put into INS mode.
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction( obj) ;
			obj.SetMode("INS");
		}

		public void Load( int AV1RepId ,
		                  string AV286UserGUID ,
		                  long AV2UserMemRoleRoleId )
		{
			// The key array order (RepId, UserGUID, UserMemRoleRoleId) must match GetBCKey. For
			// example, Load(1, userGuid, 7) passes {1, userGuid, 7}.
			getTransaction().LoadKey(new Object[] {AV1RepId, AV286UserGUID, AV2UserMemRoleRoleId});
		}

		public override Object[][] GetBCKey( )
		{
			// Each entry pairs a key member name with its type (int, string and long), matching
			// the parameter types and order of Load.
			return new Object[][]{new Object[]{"RepId", typeof(int)}, new Object[]{"UserGUID", typeof(string)}, new Object[]{"UserMemRoleRoleId", typeof(long)}};
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("UserGUID", gxTpr_Userguid, false);
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("UserMemRoleRoleId", gxTpr_Usermemroleroleid, false);
			AddObjectProperty("UserMemRoleRoleGUID", gxTpr_Usermemroleroleguid, false);
			AddObjectProperty("UserMemRoleRoleDsc", gxTpr_Usermemroleroledsc, false);
			AddObjectProperty("UserMemRoleRoleExtId", gxTpr_Usermemroleroleextid, false);
			AddObjectProperty("UserMemRoleRoleName", gxTpr_Usermemrolerolename, false);
			AddObjectProperty("UserMemRoleRoleSecPolId", gxTpr_Usermemrolerolesecpolid, false);
			AddObjectProperty("UserMemRoleCreDate", gxTpr_Usermemrolecredate, false);
			AddObjectProperty("UserMemRoleCreUser", gxTpr_Usermemrolecreuser, false);
			AddObjectProperty("UserMemRoleUpdDate", gxTpr_Usermemroleupddate, false);
			AddObjectProperty("UserMemRoleUpdUser", gxTpr_Usermemroleupduser, false);
			AddObjectProperty("Prop", gxTpr_Prop, false);
		}

		[XmlElement(ElementName="UserGUID")]
		public string gxTpr_Userguid { get; set; } = "";

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="UserMemRoleRoleId")]
		public long gxTpr_Usermemroleroleid { get; set; }

		[XmlElement(ElementName="UserMemRoleRoleGUID")]
		public string gxTpr_Usermemroleroleguid { get; set; } = "";

		[XmlElement(ElementName="UserMemRoleRoleDsc")]
		public string gxTpr_Usermemroleroledsc { get; set; } = "";

		[XmlElement(ElementName="UserMemRoleRoleExtId")]
		public string gxTpr_Usermemroleroleextid { get; set; } = "";

		[XmlElement(ElementName="UserMemRoleRoleName")]
		public string gxTpr_Usermemrolerolename { get; set; } = "";

		[XmlElement(ElementName="UserMemRoleRoleSecPolId")]
		public int gxTpr_Usermemrolerolesecpolid { get; set; }

		[XmlElement(ElementName="UserMemRoleCreDate")]
		public DateTime gxTpr_Usermemrolecredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserMemRoleCreUser")]
		public string gxTpr_Usermemrolecreuser { get; set; } = "";

		[XmlElement(ElementName="UserMemRoleUpdDate")]
		public DateTime gxTpr_Usermemroleupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserMemRoleUpdUser")]
		public string gxTpr_Usermemroleupduser { get; set; } = "";

		[XmlIgnore]
		public GXBaseCollection<SdtUserMemRole_Property> gxTpr_Prop
		{
			get { return gxTv_Prop ?? (gxTv_Prop = new GXBaseCollection<SdtUserMemRole_Property>( context, "UserMemRole_Property", "jalnora.security")); }
			set { gxTv_Prop = value; }
		}
		private GXBaseCollection<SdtUserMemRole_Property> gxTv_Prop ;
	}
}
