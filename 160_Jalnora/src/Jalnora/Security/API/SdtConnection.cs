/*
 * Holds six strings for XML and JSON exchange, all starting as "": name, repository, user name,
 * password, key and type.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>A connection to a repository: its name and user, the key its password is encrypted with and its type.</summary>
	[XmlRoot(ElementName="Connection")]
	[XmlType(TypeName="Connection", Namespace="jalnora.security")]
	[Serializable]
	public class SdtConnection : GxUserType
	{
		public SdtConnection( )
		{
		}

		/// <summary>
		/// Only this constructor sets the context and records the calling assembly; objects built
		/// with the parameterless one keep neither.
		/// </summary>
		public SdtConnection( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Key and Type are written last, after the password, matching the declaration order.
		/// includeState is not used.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Repository", gxTpr_Repository, false);
			AddObjectProperty("UserName", gxTpr_Username, false);
			AddObjectProperty("UserPassword", gxTpr_Userpassword, false);
			AddObjectProperty("Key", gxTpr_Key, false);
			AddObjectProperty("Type", gxTpr_Type, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Repository")]
		public string gxTpr_Repository { get; set; } = "";

		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username { get; set; } = "";

		[XmlElement(ElementName="UserPassword")]
		public string gxTpr_Userpassword { get; set; } = "";

		[XmlElement(ElementName="Key")]
		public string gxTpr_Key { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";
	}
}
