using GeneXus.Application;

namespace PelnoDor.Programs
{
	/// <summary>
	/// The collection of the workflow engine's structures (its items are the SdtWFSDT* classes of this namespace);
	/// the API's collections derive from it (GXCollection).
	/// </summary>
	public class GxObjectCollection : GeneXus.Utils.GxObjectCollection
	{
		public GxObjectCollection()
		{
		}

		public GxObjectCollection(IGxContext context, string xmlName, string xmlNamespace, string typeName, string typeNamespace)
			: base(context, xmlName, xmlNamespace, typeName, typeNamespace)
		{
		}
	}
}
