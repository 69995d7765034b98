using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates object p e m parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserObjectPEMFactory
	{
		ObjectPEM CreateObjectPEMData();
		IParserObjectPEM CreateObjectPEMByData(ObjectBase ob);
		IParserObjectPEM CreateObjectPEM();
		IParserObjectPEM CreateObjectPEM(ObjectPEM objectpem);
		IParserObjectPEM CreateObjectPEM(ObjectPEM objectpem, IParserObjectBase goParent);
		IParserObjectPEM CreateObjectPEM(ObjectBase target, ObjectBase punctuation, ObjectBase pemexpression);
	}
}
