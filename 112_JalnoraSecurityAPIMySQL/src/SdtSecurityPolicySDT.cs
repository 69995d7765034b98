/*
 * Holds a security policy as plain settable properties: session and token settings, password
 * rules, audit fields, and two nested lists of descriptions and properties. ToJSON writes every
 * member in declaration order and ignores includeState. The two lists are created on first read
 * with this record's context. They are marked XmlIgnore, so XML output carries only the scalar
 * fields, while JSON carries the lists too.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtSecurityPolicySDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="SecurityPolicySDT")]
	[XmlType(TypeName="SecurityPolicySDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtSecurityPolicySDT : GxUserType
	{
		public SdtSecurityPolicySDT( )
		{
		}

		public SdtSecurityPolicySDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Twenty entries are written: eighteen scalar fields followed by Descriptions and
		/// Properties. Reading the two lists here creates them if they were unset.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("AllowMultipleConcurrentWebSessions", gxTpr_Allowmultipleconcurrentwebsessions, false);
			AddObjectProperty("WebSessionTimeout", gxTpr_Websessiontimeout, false);
			AddObjectProperty("OauthTokenExpire", gxTpr_Oauthtokenexpire, false);
			AddObjectProperty("OauthTokenMaximumRenovations", gxTpr_Oauthtokenmaximumrenovations, false);
			AddObjectProperty("PeriodChangePassword", gxTpr_Periodchangepassword, false);
			AddObjectProperty("MinimumTimeToChangePasswords", gxTpr_Minimumtimetochangepasswords, false);
			AddObjectProperty("MinimumLengthPassword", gxTpr_Minimumlengthpassword, false);
			AddObjectProperty("MinimumNumericCharactersPassword", gxTpr_Minimumnumericcharacterspassword, false);
			AddObjectProperty("MinimumUpperCaseCharactersPassword", gxTpr_Minimumuppercasecharacterspassword, false);
			AddObjectProperty("MinimumSpecialCharactersPassword", gxTpr_Minimumspecialcharacterspassword, false);
			AddObjectProperty("MaximumPasswordHistoryEntries", gxTpr_Maximumpasswordhistoryentries, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("Descriptions", gxTpr_Descriptions, false);
			AddObjectProperty("Properties", gxTpr_Properties, false);
		}

		[XmlElement(ElementName="Id")]
		public int gxTpr_Id { get; set; }

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		/// <summary>
		/// This is a short rather than a bool, so the JSON holds a number here; this class places
		/// no limit on which numbers are allowed.
		/// </summary>
		[XmlElement(ElementName="AllowMultipleConcurrentWebSessions")]
		public short gxTpr_Allowmultipleconcurrentwebsessions { get; set; }

		[XmlElement(ElementName="WebSessionTimeout")]
		public short gxTpr_Websessiontimeout { get; set; }

		/// <summary>
		/// OauthTokenExpire is the only int among the policy's numeric settings. The others are
		/// shorts, which hold at most 32767.
		/// </summary>
		[XmlElement(ElementName="OauthTokenExpire")]
		public int gxTpr_Oauthtokenexpire { get; set; }

		[XmlElement(ElementName="OauthTokenMaximumRenovations")]
		public short gxTpr_Oauthtokenmaximumrenovations { get; set; }

		[XmlElement(ElementName="PeriodChangePassword")]
		public short gxTpr_Periodchangepassword { get; set; }

		[XmlElement(ElementName="MinimumTimeToChangePasswords")]
		public short gxTpr_Minimumtimetochangepasswords { get; set; }

		/// <summary>
		/// The four password minimums and MinimumLengthPassword are independent fields; this class
		/// does not enforce any relation between them.
		/// </summary>
		[XmlElement(ElementName="MinimumLengthPassword")]
		public short gxTpr_Minimumlengthpassword { get; set; }

		[XmlElement(ElementName="MinimumNumericCharactersPassword")]
		public short gxTpr_Minimumnumericcharacterspassword { get; set; }

		[XmlElement(ElementName="MinimumUpperCaseCharactersPassword")]
		public short gxTpr_Minimumuppercasecharacterspassword { get; set; }

		[XmlElement(ElementName="MinimumSpecialCharactersPassword")]
		public short gxTpr_Minimumspecialcharacterspassword { get; set; }

		[XmlElement(ElementName="MaximumPasswordHistoryEntries")]
		public short gxTpr_Maximumpasswordhistoryentries { get; set; }

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		[XmlIgnore]
		public GXBaseCollection<SdtDescriptionSDT> gxTpr_Descriptions
		{
			// Created empty on first read, so code can add descriptions without creating the list;
			// the getter never returns null.
			get { return gxTv_Descriptions ?? (gxTv_Descriptions = new GXBaseCollection<SdtDescriptionSDT>( context, "DescriptionSDT", "jalnora.security")); }
			set { gxTv_Descriptions = value; }
		}
		private GXBaseCollection<SdtDescriptionSDT> gxTv_Descriptions ;

		[XmlIgnore]
		public GXBaseCollection<SdtPropertySDT> gxTpr_Properties
		{
			// Created the same way as Descriptions but with its own field, so the two collections
			// are always separate objects.
			get { return gxTv_Properties ?? (gxTv_Properties = new GXBaseCollection<SdtPropertySDT>( context, "PropertySDT", "jalnora.security")); }
			set { gxTv_Properties = value; }
		}
		private GXBaseCollection<SdtPropertySDT> gxTv_Properties ;
	}
}
