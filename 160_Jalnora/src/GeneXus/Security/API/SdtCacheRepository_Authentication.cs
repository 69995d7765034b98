/*
 * One authentication entry with a Name, a Type and a SAML block. The SAML block is created on
 * first read, so callers can set its values without checking for null.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>One authentication type of the cached repository.</summary>
	[XmlRoot(ElementName="CacheRepository_Authentication")]
	[XmlType(TypeName="CacheRepository_Authentication", Namespace="genexus.security")]
	[Serializable]
	public class SdtCacheRepository_Authentication : GxUserType
	{
		public SdtCacheRepository_Authentication( )
		{
		}

		public SdtCacheRepository_Authentication( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			// Writes Saml first, then Name and Type; includeState is not used.
			AddObjectProperty("Saml", gxTpr_Saml, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Type", gxTpr_Type, false);
		}

		[XmlElement(ElementName="Saml")]
		public SdtCacheRepository_Authentication_Saml gxTpr_Saml
		{
			// Created on first read with this object's context. After a null is assigned, the next
			// read creates an empty block again.
			get { return gxTv_Saml ?? (gxTv_Saml = new SdtCacheRepository_Authentication_Saml( context)); }
			set { gxTv_Saml = value; }
		}
		private SdtCacheRepository_Authentication_Saml gxTv_Saml ;

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";
	}
}
