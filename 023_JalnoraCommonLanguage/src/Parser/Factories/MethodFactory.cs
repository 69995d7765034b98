/*
 * Makes blank Method records and BLMethod wrappers around them, with an optional parent.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class MethodFactory : IParserMethodFactory
	{
		public Method CreateMethodData()
		{
			return new Method();
		}

		/// <summary>
		/// A null or non-Method argument casts to null, so the result is null.
		/// </summary>
		public IParserMethod CreateMethodByData(ObjectBase ob)
		{
			return CreateMethod(ob as Method);
		}

		public IParserMethod CreateMethod()
		{
			return new BLMethod();
		}

		public IParserMethod CreateMethod(Method method)
		{
			if(method == null) return null;
			return new BLMethod(method);
		}

		/// <summary>
		/// A null record returns null. Otherwise goParent is assigned to Parent in the initializer.
		/// </summary>
		public IParserMethod CreateMethod(Method method, IParserObjectBase goParent)
		{
			if(method == null) return null;
			return new BLMethod(method)
			{
				Parent = goParent
			};
		}
	}
}
