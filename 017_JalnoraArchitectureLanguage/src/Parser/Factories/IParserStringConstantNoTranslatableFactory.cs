using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates string constant no translatable parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserStringConstantNoTranslatableFactory
	{
		StringConstantNoTranslatable CreateStringConstantNoTranslatableData();
		IParserStringConstantNoTranslatable CreateStringConstantNoTranslatableByData(ObjectBase ob);
		IParserStringConstantNoTranslatable CreateStringConstantNoTranslatable();
		IParserStringConstantNoTranslatable CreateStringConstantNoTranslatable(StringConstantNoTranslatable stringconstantnotranslatable);
		IParserStringConstantNoTranslatable CreateStringConstantNoTranslatable(StringConstantNoTranslatable stringconstantnotranslatable, IParserObjectBase goParent);
	}
}
