/*
 * Base parser node wrapping an ObjectBase record that holds the node's row, character position and
 * token; it adds an expression type code, a parent link and a free tag. Subclasses override
 * serialization, tokenizing and validation, whose defaults here produce null text, no tokens and
 * success.
 */
using System;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Parser.Validators;
using Jalnora.Architecture.Language.Messages;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLObjectBase : IParserObjectBase
	{
		public BLObjectBase()
		{
		}

		/// <summary>
		/// Keeps the given record itself, so position changes made through this node write through
		/// to it.
		/// </summary>
		public BLObjectBase(ObjectBase objectbase)
		{
			this.Data = objectbase;
		}

		/// <summary>
		/// Copies only row, character position and token into a new record.
		/// </summary>
		internal BLObjectBase(Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase objectbase)
		{
			Data = new Jalnora.Architecture.Language.Parser.Data.ObjectBase();
			Data.Row = objectbase.Row;
			Data.CharPosition = objectbase.CharPosition;
			Data.Token = objectbase.Token;
		}

		#region IParserObjectBase Members

		/// <summary>
		/// Row, CharPosition and Token read and write Data, so Data must be set first; the
		/// parameterless constructor leaves it null.
		/// </summary>
		public virtual int Row
		{
			get { return this.Data.Row; }
			set { this.Data.Row = value; }
		}

		public virtual int CharPosition
		{
			get { return Data.CharPosition; }
			set { Data.CharPosition = value; }
		}

		public virtual int Token
		{
			get { return Data.Token; }
			set { Data.Token = value; }
		}

		private ExpressionType m_Code;
		/// <summary>
		/// Expression type assigned to the node, matched as flags against expected types in
		/// ValidateType.
		/// </summary>
		public ExpressionType Code
		{
			get { return this.m_Code; }
			set { this.m_Code = value; }
		}

		private Jalnora.Architecture.Language.Parser.Data.ObjectBase m_Data;
		public Jalnora.Architecture.Language.Parser.Data.ObjectBase Data
		{
			get { return this.m_Data; }
			set { this.m_Data = value; }
		}

		private Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase m_Parent;
		public Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase Parent
		{
			get { return this.m_Parent; }
			set { this.m_Parent = value; }
		}

		private object m_Tag;
		public object Tag
		{
			get { return this.m_Tag; }
			set { this.m_Tag = value; }
		}

		public virtual Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase GetTipInfoObject()
		{
			return this;
		}
		#endregion

		#region IParserSerializable Members

		public virtual String SerializeToText(IParserData validationdata)
		{
			return null;
		}

		#endregion

		#region IParserTokenizable Members

		public virtual void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
		}

		#endregion

		#region IParserValidable Members

		public virtual bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.Unknown);
		}

		public virtual bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			return true;
		}

		#endregion

		#region IParserTypable Members

		/// <summary>
		/// Accepts when the expected flags and Code share a flag; for example, a Code of Numeric
		/// passes when the expectation includes Numeric.
		/// </summary>
		public virtual bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			return (typeinfo.ExpectedType & this.Code) != ExpressionType.Unknown;
		}

		#endregion

		public override string ToString()
		{
			// Falls back to an empty string when there is no record, which FormatStringNoLine then
			// treats as no text.
			if (Data != null)
				return Data.ToString();
			return String.Empty;
		}
	}
}
