/*
 * Holds a name and description pair as a serializable structure, with XML element names set by the
 * attributes and a JSON form built by ToJSON. The context constructor stores the context and
 * calling assembly; the empty constructor assigns nothing, which is what the XML serializer needs
 * to create instances.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The RepositoryAuthenticationType structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="RepositoryAuthenticationType")]
	[XmlType(TypeName="RepositoryAuthenticationType", Namespace="GAM")]
	[Serializable]
	public class SdtRepositoryAuthenticationType : GxUserType
	{
		public SdtRepositoryAuthenticationType( )
		{
		}

		public SdtRepositoryAuthenticationType( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// includeState is not read, so both modes give the same two keys.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Description", gxTpr_Description, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
