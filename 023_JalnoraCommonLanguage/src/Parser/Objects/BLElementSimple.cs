/*
 * Base parser object for an element made of a name, an optional assign operator, an optional value
 * collection and an optional condition collection. BLElementGroup and BLElementGroupInsert derive
 * from it. Its parts are built from an ElementSimple record through
 * FactoryManager.Factory.CreateObject, or cloned from another IParserElementSimple, and each
 * non-null part gets this object as Parent. Tokenize walks the parts in source order. Validate
 * checks the name against ValidPropertyName, then the value and conditions, and folds everything
 * into one result.
 */
using Jalnora.Common.Language.Parser.Data;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;

using System;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLElementSimple : BLObjectBase, IParserElementSimple
	{
		private IParserObjectBase				m_Name;
		private IParserObjectBaseCollection		m_Value;
		private IParserObjectBase				m_AssignOperator;
		private IParserObjectBaseCollection		m_Conditions;

		/// <summary>
		/// What the name of an element may be: the bits BLElementName keeps, a variable or a dynamic
		/// name given as a string.
		/// </summary>
		protected const ExpressionType ValidPropertyName = ExpressionType.FreeStyle | ExpressionType.Variable | ExpressionType.Character;
		/// <summary>
		/// What the name of a group may be: the bits BLElementName keeps.
		/// </summary>
		protected const ExpressionType ValidGroupName = ExpressionType.FreeStyle;

		/// <summary>
		/// Returns null, so this element yields no text of its own when serialized.
		/// </summary>
		public override string SerializeToText(IParserData validationdata)
		{
			return null;
		}

		/// <summary>
		/// Emits this element's token, then the name, assign operator, value and conditions. Name
		/// must be set because it is used without a null check.
		/// </summary>
		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			tokenhandler.SetToken(Token, Row, CharPosition);
			Name.Tokenize(tokenhandler, validationdata);
			if (AssignOperator != null)
			{
				AssignOperator.Tokenize(tokenhandler, validationdata);
			}

			if (Value != null)
			{
				Value.Tokenize(tokenhandler, validationdata);
			}

			if (Conditions != null)
			{
				Conditions.Tokenize(tokenhandler, validationdata);
			}
		}

		public override bool Validate(IParserData validationdata)
		{
			// Zero stands for no expected-type bits. The overload below ignores expectedtype
			// anyway and validates the name against ValidPropertyName.
			return Validate(validationdata, 0);
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			bool bIsValid = Name.Validate(validationdata, ValidPropertyName);

			if (Value != null)
			{
				// FirstOperandInComparison is added only while the value is validated, and the
				// saved flags are restored afterwards. As a result, the conditions see the
				// caller's original flags. Value.Validate runs before the && so its errors are
				// always reported.
				ParserDataFlags flags = validationdata.Flags;
				validationdata.Flags = validationdata.Flags | ParserDataFlags.FirstOperandInComparison;
				bIsValid = Value.Validate(validationdata) && bIsValid;
				validationdata.Flags = flags;
			}

			if (Conditions != null)
			{
				bIsValid = Conditions.Validate(validationdata) && bIsValid;
			}

			return bIsValid;
		}

		public override IParserObjectBase GetTipInfoObject()
		{
			// The element has no tip object of its own, so the name's tip object is returned.
			return Name.GetTipInfoObject();
		}

		public BLElementSimple()
		{
		}

		/// <summary>
		/// Builds each part from its data record. A part the factory returns as null stays null and
		/// is skipped by Tokenize and Validate.
		/// </summary>
		public BLElementSimple(ElementSimple elementsimple)
			: base(elementsimple)
		{
			Name = FactoryManager.Factory.CreateObject(elementsimple.Name);
			if (Name != null)
			{
				Name.Parent = this;
			}

			AssignOperator = FactoryManager.Factory.CreateObject(elementsimple.AssignOperator);
			if (AssignOperator != null)
			{
				AssignOperator.Parent = this;
			}

			Value = FactoryManager.Factory.CreateObject(elementsimple.Value);
			if (Value != null)
			{
				Value.Parent = this;
			}

			Conditions = FactoryManager.Factory.CreateObject(elementsimple.Conditions);
			if (Conditions != null)
			{
				Conditions.Parent = this;
			}
		}

		/// <summary>
		/// Copies another element by cloning its parts. The value and condition clones are cast to
		/// IParserObjectBaseCollection, so a clone of any other type leaves that part null.
		/// </summary>
		internal BLElementSimple(IParserElementSimple elementsimple) : base(elementsimple)
		{
			Name = FactoryManager.Factory.Clone(elementsimple.Name);
			if (Name != null)
			{
				Name.Parent = this;
			}

			AssignOperator = FactoryManager.Factory.Clone(elementsimple.AssignOperator);
			if (AssignOperator != null)
			{
				AssignOperator.Parent = this;
			}

			Value = FactoryManager.Factory.Clone(elementsimple.Value) as IParserObjectBaseCollection;
			if (Value != null)
			{
				Value.Parent = this;
			}

			Conditions = FactoryManager.Factory.Clone(elementsimple.Conditions) as IParserObjectBaseCollection;
			if (Conditions != null)
			{
				Conditions.Parent = this;
			}
		}

		#region IParserElementSimple Members

		public IParserObjectBase Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		public IParserObjectBase AssignOperator
		{
			get
			{
				return m_AssignOperator;
			}
			set
			{
				m_AssignOperator = value;
			}
		}

		public IParserObjectBaseCollection Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}

		public IParserObjectBaseCollection Conditions
		{
			get
			{
				return m_Conditions;
			}
			set
			{
				m_Conditions = value;
			}
		}

		#endregion
	}	
}
