/*
 * Holds a user-role membership property as three strings (an id, a token and a value) and writes
 * them to JSON in that order, under the names the XmlElement attributes also use for XML.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>The record that SdtUserMemRole_Property_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="UserMemRole_Property")]
	[XmlType(TypeName="UserMemRole_Property", Namespace="jalnora.security")]
	[Serializable]
	public class SdtUserMemRole_Property : GxUserType
	{
		public SdtUserMemRole_Property( )
		{
		}

		public SdtUserMemRole_Property( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// All three entries are written whatever includeState is, because the flag is never read.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("UserMemRolePropId", gxTpr_Usermemrolepropid, false);
			AddObjectProperty("UserMemRolePropToken", gxTpr_Usermemroleproptoken, false);
			AddObjectProperty("UserMemRolePropValue", gxTpr_Usermemrolepropvalue, false);
		}

		/// <summary>
		/// Every member starts as an empty string, so a freshly built instance serializes three
		/// empty values rather than nulls.
		/// </summary>
		[XmlElement(ElementName="UserMemRolePropId")]
		public string gxTpr_Usermemrolepropid { get; set; } = "";

		[XmlElement(ElementName="UserMemRolePropToken")]
		public string gxTpr_Usermemroleproptoken { get; set; } = "";

		[XmlElement(ElementName="UserMemRolePropValue")]
		public string gxTpr_Usermemrolepropvalue { get; set; } = "";
	}
}
