/*
 * Represents a list expression whose entries are all held in one collection, with every operation
 * forwarded to that collection. The collection may be missing: serializing then yields null,
 * validating writes a trace message and fails, and the type check fails. Tokenizing calls the
 * collection directly, so Items must be set before Tokenize is called.
 */
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Common.Language.Resources;

namespace Jalnora.Common.Language.Parser.Objects
{
	/// <summary>
	/// Descripción breve de ListObject.
	/// </summary>
	internal class BLListObject : BLObjectBase, IParserListObject
	{
		//################################################

		private IParserObjectBaseCollection m_Items;

		//################################################

		public override string SerializeToText(IParserData validationdata)
		{
			// Returns null, not an empty string, when there is no collection.
			return Items == null ? null : Items.SerializeToText(validationdata);
		}

		//################################################

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			// No null check here: Items is required to be non-null at this point.
			Items.Tokenize(tokenhandler, validationdata);
		}

		//################################################

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.UnDefined);
		}

		//################################################

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// A missing collection is only traced for diagnostics, not reported as a source error
			// at a row and position; the method still returns false.
			if (Items == null)
				validationdata.TraceError("Jalnora.Common.Language.Parser.Objects.BLListObject.Validate() failed");
			// The collection is validated without the expected type passed to this method.
			return (Items != null && Items.Validate(validationdata));
		}

		//################################################

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			return (Items != null && Items.ValidateType(typeinfo, currentlevel, maxlevel));
		}

		//################################################

		public BLListObject()
		{}

		//################################################

		public BLListObject(Jalnora.Architecture.Language.Parser.Data.ListObject listobject) : base(listobject)
		{
			// Parent is linked only when the factory produced a collection.
			Items = FactoryManager.Factory.CreateObject(listobject.Items);
			if (Items != null)
				Items.Parent = this;
		}

		//################################################

		internal BLListObject(IParserListObject listobject) : base(listobject)
		{ 
			// Clone returns a general parser object. The as-cast leaves Items null if the clone is
			// not a collection, and the null check below then skips linking the parent.
			Items = FactoryManager.Factory.Clone(listobject.Items) as IParserObjectBaseCollection;
			if (Items != null)
				Items.Parent = this;
		}

		//################################################

		/// <summary>
		/// Returns or sets the items.
		/// </summary>
		public IParserObjectBaseCollection Items
		{
			get { return m_Items; }
			set { m_Items = value; }
		}

		//################################################
	}
}
