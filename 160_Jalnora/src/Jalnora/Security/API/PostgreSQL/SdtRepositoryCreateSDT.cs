/*
 * Carries an administrator user name and a namespace for XML and JSON exchange. Both start as
 * empty strings, so an unset object serializes "" rather than null.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.PostgreSQL
{
	/// <summary>The data a repository is created with.</summary>
	[XmlRoot(ElementName="RepositoryCreateSDT")]
	[XmlType(TypeName="RepositoryCreateSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtRepositoryCreateSDT : GxUserType
	{
		public SdtRepositoryCreateSDT( )
		{
		}

		/// <summary>
		/// Only this constructor sets the context and records the calling assembly; the
		/// parameterless one leaves both as the base class has them.
		/// </summary>
		public SdtRepositoryCreateSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("AdministratorUserName", gxTpr_Administratorusername, false);
			AddObjectProperty("NameSpace", gxTpr_Namespace, false);
		}

		[XmlElement(ElementName="AdministratorUserName")]
		public string gxTpr_Administratorusername { get; set; } = "";

		[XmlElement(ElementName="NameSpace")]
		public string gxTpr_Namespace { get; set; } = "";
	}
}
