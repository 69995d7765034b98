/*
 * An application and its environment, serialized to XML and JSON like the other genexus.security
 * types. The Environment object is created on first access, so reading it never yields null.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>An application of the repository and its current environment.</summary>
	[XmlRoot(ElementName="ApplicationSDT")]
	[XmlType(TypeName="ApplicationSDT", Namespace="genexus.security")]
	[Serializable]
	public class SdtApplicationSDT : GxUserType
	{
		public SdtApplicationSDT( )
		{
		}

		public SdtApplicationSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("Environment", gxTpr_Environment, false);
		}

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="Id")]
		public long gxTpr_Id { get; set; }

		[XmlElement(ElementName="Environment")]
		public SdtApplicationEnvironmentSDT gxTpr_Environment
		{
			// A missing environment is created with this object's context on first read. After a
			// null is assigned, the next read creates a fresh, empty environment.
			get { return gxTv_Environment ?? (gxTv_Environment = new SdtApplicationEnvironmentSDT( context)); }
			set { gxTv_Environment = value; }
		}
		private SdtApplicationEnvironmentSDT gxTv_Environment ;
	}
}
