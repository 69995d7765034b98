/*
 * Represents a property setting in the parser tree, made of a name, an optional operator symbol
 * and an optional value. Constructors build the three parts from an ElementProperty record, or
 * clone them from another IParserElementProperty, and set each non-null part's Parent to the new
 * object. Validate looks the name up as a custom property of the enclosing command container
 * through CodePropertiesManager. It then checks the value against what that property allows.
 */
using System;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Common.Language.Parser.Data;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Language.Parser.Objects;
using Jalnora.Common.Language.Resources;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLElementProperty : BLObjectBase, IParserElementProperty
	{
		#region Data Members
		private IParserObjectBase		m_Name;
		private IParserObjectBase		m_OperatorSymbol;
		private IParserObjectBase		m_Value;
		#endregion

		#region Constructors
		public BLElementProperty()
		{
		}

		public BLElementProperty(ElementProperty elementproperty)
		:base(elementproperty)
		{
			Name = FactoryManager.Factory.CreateObject(elementproperty.Name);
			if (Name != null) Name.Parent = this;

			OperatorSymbol = FactoryManager.Factory.CreateObject(elementproperty.OperatorSymbol);
			if (OperatorSymbol != null) OperatorSymbol.Parent = this;

			Value = FactoryManager.Factory.CreateObject(elementproperty.Value);
			if (Value != null) Value.Parent = this;
		}

		internal BLElementProperty(IParserElementProperty elementproperty) : base(elementproperty)
		{

			Name = FactoryManager.Factory.Clone(elementproperty.Name);
			if (Name != null) Name.Parent = this;

			OperatorSymbol = FactoryManager.Factory.Clone(elementproperty.OperatorSymbol);
			if (OperatorSymbol != null) OperatorSymbol.Parent = this;

			Value = FactoryManager.Factory.Clone(elementproperty.Value);
			if (Value != null) Value.Parent = this;
		}
		#endregion

		#region IParserElementProperty Members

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

		public IParserObjectBase OperatorSymbol
		{
			get
			{
				return m_OperatorSymbol;
			}
			set
			{
				m_OperatorSymbol = value;
			}
		}

		public IParserObjectBase Value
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
		#endregion

		
		/// <summary>
		/// Emits the property token, then the name, operator and value. Name is used without a null
		/// check.
		/// </summary>
		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			tokenhandler.SetToken(Token, Row, CharPosition);
			Name.Tokenize(tokenhandler, validationdata);
			if (OperatorSymbol != null) OperatorSymbol.Tokenize(tokenhandler, validationdata);
			if (Value != null) Value.Tokenize(tokenhandler, validationdata);
		}

		public override bool Validate(IParserData validationdata)
		{
			// Zero is passed as the expected type, so no ExpressionType bits are requested.
			return Validate(validationdata, 0);
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			IParserObjectBase ob = CommandManager.GetCommandContainer(this);
			// When a container exists and its token is 190, the property is looked up under
			// "OutputGroup". Otherwise, including when there is no container, it is looked up
			// under "OutputLine".
			string container = ob != null && ob.Token == 190 ? "OutputGroup" : "OutputLine";
			// Name is cast to IParserElementPropertyName to read its text, so a name of any other
			// type throws InvalidCastException.
			ComponentModel.CodePropertiesManager.CodeProperty customproperty = ComponentModel.CodePropertiesManager.Single.LookForProperty(container, ((IParserElementPropertyName)Name).Text);
			// Through the short-circuit, the name itself is validated only when the property is
			// known. An unknown name writes SRC0216 and yields false.
			bool bIsValid = customproperty != null && Name.Validate(validationdata, expectedtype);
			if (customproperty == null)
			{
				validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0216_InvalidProperty(Name));
			}

			if (Value != null)
			{
				// When a value is present, a known property without parameter support writes
				// SRC0237 and fails. For a known property with a definition, bIsValid is replaced
				// by the parameter check against its first definition. Otherwise the value is
				// validated alone and its result is combined.
				if (customproperty != null && !customproperty.SupportsParameters)
				{
					validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0237_NotSupportValue(Name));
					bIsValid = false;
				}
				else if (customproperty != null && customproperty.Definition != null) 
				{
					bIsValid = Validators.FunctionParametersValidator.ValidateParameters(null, Row, CharPosition, Value, customproperty.Definition.GetDefinition(0), validationdata);
				}
				else
				{
					bIsValid = Value.Validate(validationdata) && bIsValid;
				}
			}
			return bIsValid;
		}
	}
}
