using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates object base collection parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserObjectBaseCollectionFactory
	{
		ObjectBaseCollection CreateObjectBaseCollectionData();
		IParserObjectBaseCollection CreateObjectBaseCollectionByData(ObjectBaseCollection ob);
		IParserObjectBaseCollection CreateObjectBaseCollection();
		IParserObjectBaseCollection CreateObjectBaseCollection(int row, int charposition, int token, ExpressionType code, ObjectBase data, ObjectBase parent, object tag);
	}
}
