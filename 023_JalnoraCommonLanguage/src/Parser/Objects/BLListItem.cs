/*
 * Holds one entry of a list: an optional punctuation object followed by an optional content
 * object. Serialization and tokenization visit the punctuation first and the content second, in
 * source order. Validation and type checks look only at the content, so the punctuation never
 * affects validity. Both constructors create or clone each part through the shared factory and set
 * its Parent to this item, which lets ancestor walks such as BLLogicOperation's search for a
 * command list pass through it.
 */
using System.Text;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;

namespace Jalnora.Common.Language.Parser.Objects
{
	/// <summary>
	/// Descripción breve de ListItem.
	/// </summary>
	internal class BLListItem : BLObjectBase, IParserListItem
	{
		//################################################

		private IParserObjectBase m_Punctuation;
		/// <summary>
		/// The item's value; may be null, which changes how Validate and ValidateType answer.
		/// </summary>
		private IParserObjectBase m_Content;

		//################################################

		public override string SerializeToText(IParserData validationdata)
		{
			// Each present part's text is appended in order. An item with neither part serializes
			// to an empty string, not null.
			StringBuilder serializedobject = new StringBuilder();

			if (Punctuation != null)
				serializedobject.Append(Punctuation.SerializeToText(validationdata));
			if (Content != null)
				serializedobject.Append(Content.SerializeToText(validationdata));

			return serializedobject.ToString();
		}

		//################################################

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			// Punctuation is tokenized only when present, so an item built with no punctuation
			// is handled here as it is when serializing.
			if (Punctuation != null)
				Punctuation.Tokenize(tokenhandler, validationdata);
			if (Content != null)
				Content.Tokenize(tokenhandler, validationdata);
		}

		//################################################

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.UnDefined);
		}

		//################################################

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// Punctuation is never validated. A missing content counts as valid, so an empty item
			// does not fail its list, and the expected type passes through unchanged.
			return Content == null || Content.Validate(validationdata, expectedtype);
		}

		//################################################

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// Unlike Validate, a missing content yields false, because there is nothing whose type
			// could match.
			return Content != null && Content.ValidateType(typeinfo, currentlevel, maxlevel);
		}

		//################################################

		public BLListItem()
		{}

		//################################################

		public BLListItem(Jalnora.Architecture.Language.Parser.Data.ListItem listitem) : base(listitem)
		{
			// Built from the data object. Parent is linked only when the factory returned an
			// object, so a null part stays null without error.
			Punctuation = FactoryManager.Factory.CreateObject(listitem.Punctuation);
			if (Punctuation != null)
				Punctuation.Parent = this;
			Content = FactoryManager.Factory.CreateObject(listitem.Content);
			if (Content != null)
				Content.Parent = this;
		}

		//################################################

		internal BLListItem(IParserListItem listitem) : base(listitem)
		{
			// Copied from another parser item. Each clone is re-parented to this item rather than
			// keeping the source's parent.
			Punctuation = FactoryManager.Factory.Clone(listitem.Punctuation);
			if (Punctuation != null)
				Punctuation.Parent = this;
			Content = FactoryManager.Factory.Clone(listitem.Content);
			if (Content != null)
				Content.Parent = this;
		}

		//################################################

		/// <summary>
		/// Returns or sets the item punctuation.
		/// </summary>
		public IParserObjectBase Punctuation
		{
			get { return m_Punctuation; }
			set { m_Punctuation = value; }
		}

		//################################################

		/// <summary>
		/// Returns or sets the item content.
		/// </summary>
		public IParserObjectBase Content
		{
			get { return m_Content; }
			set { m_Content = value; }
		}

		//################################################
	}
}
