/*
 * Represents a named group element in the parser tree. It keeps BLElementSimple's name and
 * conditions and adds an opening part, a body collection and a closing part. It is built from an
 * ElementGroup record through FactoryManager.Factory.CreateObject, or copied from another
 * IParserElementGroup through Clone. Either constructor points each non-null child's Parent at the
 * new group. Tokenize emits the parts in source order, while Validate checks the name as a group
 * name and rejects any assignment or value.
 */
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;

using Jalnora.Common.Language.Resources;
using Jalnora.Common.Language.Parser.Data;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Language.Parser.Validators;
using Jalnora.Common.Language.ComponentModel;


namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLElementGroup : BLElementSimple, IParserElementGroup
	{
		private IParserObjectBase				m_OpenGroup;
		private IParserObjectBaseCollection		m_Body;
		private IParserObjectBase				m_CloseGroup;

		/// <summary>
		/// Emits this element's token, then the name, conditions, opening part, body and closing
		/// part in that order. Null parts other than Name are skipped, and Name must be set because
		/// it is used without a check.
		/// </summary>
		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			tokenhandler.SetToken(Token, Row, CharPosition);
			Name.Tokenize(tokenhandler, validationdata);
			if (Conditions != null)
			{
				Conditions.Tokenize(tokenhandler, validationdata);
			}

			if (OpenGroup != null)
			{
				OpenGroup.Tokenize(tokenhandler, validationdata);
			}

			if (Body != null)
			{
				Body.Tokenize(tokenhandler, validationdata);
			}

			if (CloseGroup != null)
			{
				CloseGroup.Tokenize(tokenhandler, validationdata);
			}
		}

		/// <summary>
		/// The name is checked against ValidGroupName rather than the caller's expected type. Each
		/// child is validated before being combined with the running result, so every child reports
		/// its errors even after an earlier failure.
		/// </summary>
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			bool bIsValid = Name.Validate(validationdata, ValidGroupName);
			// A group may not carry an assignment. An assign operator or a value writes SRC0261 at
			// the group's row and position and makes validation fail.
			if (AssignOperator != null || Value != null)
			{
				validationdata.WriteError(Row, CharPosition, Messages.SRC0261_InvalidExpressionForGroup);
				bIsValid = false;
			}

			if (Conditions != null)
			{
				bIsValid = Conditions.Validate(validationdata) && bIsValid;
			}

			if (Body != null)
			{
				bIsValid = Body.Validate(validationdata) && bIsValid;
			}

			return bIsValid;
		}

		private bool IsNestedGroup(IParserObjectBase element)
		{
			if (element == null)
				return false;

			if (element is IParserElementGroup)
				return true;

			return IsNestedGroup(element.Parent);
		}

		public BLElementGroup()
		{
		}

		public BLElementGroup(ElementGroup elementgroup) : base(elementgroup)
		{
			OpenGroup = FactoryManager.Factory.CreateObject(elementgroup.OpenGroup);
			if (OpenGroup != null)
			{
				OpenGroup.Parent = this;
			}

			Body = FactoryManager.Factory.CreateObject(elementgroup.Body);
			if (Body != null)
			{
				Body.Parent = this;
			}

			CloseGroup = FactoryManager.Factory.CreateObject(elementgroup.CloseGroup);
			if (CloseGroup != null)
			{
				CloseGroup.Parent = this;
			}
		}

		internal BLElementGroup(IParserElementGroup elementgroup) : base(elementgroup)
		{
			OpenGroup = FactoryManager.Factory.Clone(elementgroup.OpenGroup);
			if (OpenGroup != null)
			{
				OpenGroup.Parent = this;
			}

			Body = FactoryManager.Factory.Clone(elementgroup.Body) as IParserObjectBaseCollection;
			if (Body != null)
			{
				Body.Parent = this;
			}

			CloseGroup = FactoryManager.Factory.Clone(elementgroup.CloseGroup);
			if (CloseGroup != null)
			{
				CloseGroup.Parent = this;
			}
		}

		#region IParserElementGroup Members

		public IParserObjectBase OpenGroup
		{
			get
			{
				return m_OpenGroup;
			}
			set
			{
				m_OpenGroup = value;
			}
		}

		public IParserObjectBaseCollection Body
		{
			get
			{
				return m_Body;
			}
			set
			{
				m_Body = value;
			}
		}

		public IParserObjectBase CloseGroup
		{
			get
			{
				return m_CloseGroup;
			}
			set
			{
				m_CloseGroup = value;
			}
		}

		#endregion
	}
}
