/*
 * Creates blank FunctionName records and BLFunctionName wrappers, with or without a parent. There
 * is no parts-based overload.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class FunctionNameFactory : IParserFunctionNameFactory
	{
		public FunctionName CreateFunctionNameData()
		{
			return new FunctionName();
		}

		/// <summary>
		/// Any argument that is not a FunctionName, or is null, casts to null, and the wrapping
		/// overload then returns null.
		/// </summary>
		public IParserFunctionName CreateFunctionNameByData(ObjectBase ob)
		{
			return CreateFunctionName(ob as FunctionName);
		}

		public IParserFunctionName CreateFunctionName()
		{
			return new BLFunctionName();
		}

		public IParserFunctionName CreateFunctionName(FunctionName functionname)
		{
			if(functionname == null) return null;
			return new BLFunctionName(functionname);
		}

		/// <summary>
		/// The null check comes before construction, so no wrapper is made for a missing record.
		/// Otherwise Parent is set to goParent afterwards.
		/// </summary>
		public IParserFunctionName CreateFunctionName(FunctionName functionname, IParserObjectBase goParent)
		{
			if(functionname == null) return null;
			return new BLFunctionName(functionname)
			{
				Parent = goParent
			};
		}
	}
}
