/*
 * Builds parser arithmetic-operation objects: bare data records, and BLArithmeticOperation
 * wrappers around existing data, optionally linked to a parent. Null data yields null instead of a
 * wrapper.
 */
using Jalnora.Common.Language;
using Jalnora.Common.Language.Parser;

using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser; 
using Jalnora.Architecture.Language.Parser.Factories; 
using Jalnora.Architecture.Language.Parser.Data; 
using Jalnora.Architecture.Language.Parser.Objects;

using Jalnora.Common.Language.Parser.Objects; 

namespace Jalnora.Common.Language.Parser.Factories
{
	class ArithmeticOperationFactory : IParserArithmeticOperationFactory
	{
		#region IParserArithmeticOperationFactory Members

		public Architecture.Language.Parser.Data.ArithmeticOperation CreateArithmeticOperationData()
		{
			return new Architecture.Language.Parser.Data.ArithmeticOperation();
		}

		/// <summary>
		/// The as-cast turns data of any other kind into null, which the overload then returns as
		/// null.
		/// </summary>
		public Architecture.Language.Parser.Objects.IParserArithmeticOperation CreateArithmeticOperationByData(Architecture.Language.Parser.Data.ObjectBase ob)
		{
			return this.CreateArithmeticOperation(ob as Jalnora.Architecture.Language.Parser.Data.ArithmeticOperation);
		}

		public Architecture.Language.Parser.Objects.IParserArithmeticOperation CreateArithmeticOperation()
		{
			return new BLArithmeticOperation();
		}

		public Architecture.Language.Parser.Objects.IParserArithmeticOperation CreateArithmeticOperation(Architecture.Language.Parser.Data.ArithmeticOperation arithmeticoperation)
		{
			if (arithmeticoperation == null)
				return null;

			return new BLArithmeticOperation(arithmeticoperation);
		}

		/// <summary>
		/// Parent is assigned by the object initializer right after construction, as given even
		/// when null, so the wrapper is linked before it is returned.
		/// </summary>
		public Architecture.Language.Parser.Objects.IParserArithmeticOperation CreateArithmeticOperation(Architecture.Language.Parser.Data.ArithmeticOperation arithmeticoperation, Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if (arithmeticoperation == null)
				return null;
			return new BLArithmeticOperation(arithmeticoperation) 
			{ 
				Parent = goParent
			};
		}

		#endregion
	}
}
