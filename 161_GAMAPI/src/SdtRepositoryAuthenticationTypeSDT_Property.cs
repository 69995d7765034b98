/*
 * Holds one Id and Value string pair, the item type of the Properties list in
 * SdtRepositoryAuthenticationTypeSDT. Both strings start empty, and ToJSON writes them under the
 * keys Id and Value whatever includeState says.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The RepositoryAuthenticationTypeSDT_Property structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="RepositoryAuthenticationTypeSDT_Property")]
	[XmlType(TypeName="RepositoryAuthenticationTypeSDT_Property", Namespace="GAM")]
	[Serializable]
	public class SdtRepositoryAuthenticationTypeSDT_Property : GxUserType
	{
		public SdtRepositoryAuthenticationTypeSDT_Property( )
		{
		}

		public SdtRepositoryAuthenticationTypeSDT_Property( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Only the two strings are written, and nothing here checks that Id is unique within the
		/// owning list, so duplicates pass through as given.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("Value", gxTpr_Value, false);
		}

		[XmlElement(ElementName="Id")]
		public string gxTpr_Id { get; set; } = "";

		[XmlElement(ElementName="Value")]
		public string gxTpr_Value { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
