using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Language.Parser.Resolvers;
using Jalnora.Common.Language.Parser.Validators;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Language.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Language.TypeInfo;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Types;
namespace Jalnora.Common.Language.Parser.Objects
{
	using Jalnora.Architecture.Language.Parser;
	using Jalnora.Architecture.Language.Parser.Data;
	using Jalnora.Architecture.Language.Parser.Factories;
	using Jalnora.Architecture.Language.Parser.Objects;
	using valdata = Jalnora.Architecture.Language.Parser.IParserData;
	using tkobject = Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase;

	/// <summary>
	/// Member-access expression made of Target, Punctuation and PEMExpression; each child gets this
	/// node as Parent when it is built. As IPEMInfo it passes on the member and type of its
	/// PEMExpression.
	/// </summary>
	internal class BLObjectPEM : BLObjectBase, IParserObjectPEM, IPEMInfo
	{
		#region Override Methods

		/// <summary>
		/// Null parts add nothing to the concatenation, so a missing punctuation or member gives
		/// the target text alone.
		/// </summary>
		public override string SerializeToText(valdata validationdata)
		{
			return (Target != null ? Target.SerializeToText(validationdata) : null) +
					(Punctuation != null ? Punctuation.SerializeToText(validationdata) : null) +
					(PEMExpression != null ? PEMExpression.SerializeToText(validationdata) : null);
		}

		public override void Tokenize(IParserTokenizer tokenhandler, valdata validationdata)
		{
			if (Target != null)
				Target.Tokenize(tokenhandler, validationdata);
			// A DummyImportModuleObject target writes no token, so its separator is skipped too;
			// without this a lone separator would be emitted before the member.
			if (Punctuation != null && !(Target is DummyImportModuleObject))
				Punctuation.Tokenize(tokenhandler, validationdata);
			if (PEMExpression != null)
				PEMExpression.Tokenize(tokenhandler, validationdata);
		}

		/// <summary>
		/// Runs the full validation and then rejects a result typed Procedure or Undefined when it
		/// is used inside an expression, unless that expression is conditional.
		/// </summary>
		public override bool Validate(valdata validationdata)
		{
			bool isValid = Validate(validationdata, ExpressionType.Unknown);

			if (Code == ExpressionType.Procedure || Code == ExpressionType.Undefined)
			{
				if ((validationdata.Flags & ParserDataFlags.IsExpression) != 0 && (validationdata.Flags & ParserDataFlags.IsConditional) == 0)
				{
					validationdata.WriteError("Invalid program expression");
					isValid = false;
				}
			}
			return isValid;
		}

		/// <summary>
		/// Flags a final object may be expected as; used in ValidateType to tell whether an Unknown
		/// code still counts as a match.
		/// </summary>
		private static ExpressionType VALID_TYPES = ExpressionType.Method | ExpressionType.Property | ExpressionType.Attribute;

		/// <summary>
		/// Candidate kinds tried one by one when the target is ambiguous; each kind that validates
		/// is OR-ed into the result, so the result can hold several flags.
		/// </summary>
		private static ExpressionType[] enumValues = new ExpressionType[] {
            ExpressionType.Action,
            ExpressionType.Variable,
            ExpressionType.Command,
            ExpressionType.Button,
            ExpressionType.Program,
            ExpressionType.Data,
            ExpressionType.DateTime,
			ExpressionType.Duration,
			ExpressionType.Procedure,
            ExpressionType.Grid,
            ExpressionType.Control,
			ExpressionType.Constant,
            ExpressionType.Image};

		/// <summary>
		/// Works out which target kind fits best, validates the member against that kind, and then
		/// sets Code from the target token and the member code.
		/// </summary>
		public override bool Validate(valdata validationdata, ExpressionType expectedtype)
		{
			bool isOK;
			ExpressionType conflictTypes;

			using (TypeInfoFactory typeinfoFactory = new TypeInfoFactory())
			{
				isOK = true;

				// Non-short-circuit OR; both operands are null checks, so the result matches a
				// plain OR here.
				if (Target == null | PEMExpression == null)
				{
					isOK = false;
				}
				else
				{
					CaldaTro.Language.Parser.ValidationData newValidationData = new CaldaTro.Language.Parser.ValidationData(validationdata);

					// Parameter to control the validation of expressions when an object type (obj.doSomething())
					// is passed to the member.	As the object type is not propagated between the BLObject recursively,
					// the TypeInfoFactory handles a cache with the objectTypes for each parser.
					// Also, the ValidateExpression flag is added because there are some expressions (SetThis, checkbox)
					// that need accept entire programs without the normal validation (isValidExpression)
					newValidationData.Flags |= ParserDataFlags.ValidateObjectType | ParserDataFlags.ValidateExpression;
					// Clears IsValidExpression on the copy so that children validated through it
					// run the full check; the caller's flags are not touched.
					newValidationData.Flags &= ~ParserDataFlags.IsValidExpression;

					bool isValidTarget = false;
					// Get the conflicting types between the target and the pem expression
					// and see which one fit the best for this PEM
					ExpressionType typeToValidate = TryValidateTarget(newValidationData, !validationdata.OnlyStandards, expectedtype, out conflictTypes, out isValidTarget);

					// If Target.PEM is not a valid target, try the first of embedded objects
					// e.g.: SDTVar.member.item(0).anotherMember (SDTVar.item(1).member.item(0).anotherMember)
					if ((typeToValidate == ExpressionType.Unknown) && (validationdata.Info.Type == ParserType.Source))
					{
						// Only tried for source parsers when the target's base type has an "item"
						// array member; the text is then parsed again with ".item(0)" added after
						// the target.
						if ((Target is IPEMInfo) && (DataTypeProvider.GetProvider(validationdata.Info.Model).FindFirstMember(((IPEMInfo)Target).Base, "item", PEMType.ArrayItem) != null))
						{
							// it's not a item(0) already
							if (!(PEMExpression is IParserFunction) || String.Compare(FunctionValidator.GetName((IParserFunction)PEMExpression), "item", true) != 0)
							{
								// Example: "A" "." "b" becomes "A.item(0).b", and the target of
								// the new PEM stands for "A.item(0)".
								string newExpression = String.Format("{0}.item(0){1}{2}", Target, Punctuation, PEMExpression);
								ParserManager expressionValidator = new ParserManager();
								if (expressionValidator.Validate(validationdata.Info, newExpression))
								{
									Target = expressionValidator.WrappedStructure;
									// Unwraps the parsed result down to the inner target so that
									// only Target is swapped and this node's member is kept.
									if (Target is IParserObjectBaseCollection)
										Target = ((IParserObjectBaseCollection)Target)[0];
									if (Target is IParserObjectPEM)
										Target = ((IParserObjectPEM)Target).Target;

									typeToValidate = Target.Code;
								}
							}
						}
					}

					// When non-standard expressions are allowed and no kind fits, a command-like
					// or unresolved target gives a warning and is validated as Command instead of
					// failing.
					if (typeToValidate == ExpressionType.Unknown && !validationdata.OnlyStandards)
					{
						string targetText = NameHelper.GetExpressionText(Target);

						// Only Command and command without parentheses (new set proj)
						// can validate in different environment, if something wrong,
						// it's a warning and needs to be implemented
						if (((conflictTypes & ExpressionType.Command) != 0) ||
							(conflictTypes == ExpressionType.Unknown))
						{
							if ((Target is IParserAttributeName) || (Target is IParserVariableName))
								validationdata.WriteWarning(Row, CharPosition,
										Messages.FormatSRC0225_NonStandardExpressionsEnabled_ValidateAsControl
										(OutputHelper.FormatStringNoLine(this), targetText));
							else
								validationdata.WriteWarning(Row, CharPosition,
										Messages.FormatSRC0224_NonStandardExpressionsEnabled(targetText));

							typeToValidate = ExpressionType.Command;
						}
					}

					// Always validates through the caller's validationdata, not the copy with
					// changed flags.
					isOK = isOK && TryValidateExpression(validationdata, typeToValidate, false);

					// Normalize words (ATTRIBUTE.METHOD()): change tokens type as needed.
					if (isOK && Target is IParserAttributeName && ((IParserAttributeName)Target).Token == (int)TokenType.ATTR)
						((IParserAttributeName)Target).Token = (int)TokenType.MBR;

					// If it's the whole expression, not part of other expression
					// check if it's a callable object and if it's allowed
					if (isOK && !(Parent is IParserObjectPEM))
					{
						// A member with the "iscallable" modifier is only allowed at the top level
						// when the caller expects a Procedure, so it is rejected in IF/WHILE
						// conditions.
						IMemberDefinition member = PEMExpression is IPEMInfo ? ((IPEMInfo)PEMExpression).Member as IMemberDefinition : null;

						// Check if it's a call using a callable object (not allowed in an IF/WHILE)
						isOK = (member == null || !member.HasModifier("iscallable") || ((expectedtype & ExpressionType.Procedure) != 0));
						if (!isOK)
							validationdata.WriteError(Row, CharPosition, Messages.SRC0270_InvalidCallableObjectExpression);
					}

					// Return expression type
					if (Target.Token == (int)TokenType.MBR)
						this.Code = (PEMExpression.Code == ExpressionType.Method) ? ExpressionType.Attribute : ExpressionType.Property;
					else
						// A@ABC, A, A[xx], Module.Program
						if ((Target.Token == (int)TokenType.PROP || Target.Code == ExpressionType.Procedure) && (PEMExpression.Code == ExpressionType.Method) ||
							Target.Code == ExpressionType.Undefined && (PEMExpression.Code == ExpressionType.Procedure || PEMExpression.Code == ExpressionType.Undefined) ||
							Target.Code == ExpressionType.Module && PEMExpression.Code == ExpressionType.Program)
							this.Code = PEMExpression.Code;
						else
							if (isOK)
							this.Code = ExpressionType.SDT;
				}

				return isOK;
			}
		}

		/// <summary>
		/// Checks type compatibility one level at a time; ExpectedType is changed during the check
		/// and put back before returning, so callers always see their own value.
		/// </summary>
		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			bool validObject = false;
			ExpressionType originalExpected = typeinfo.ExpectedType;

			// No need to validate pem.target if it is a procedure call.
			if ((typeinfo.ExpectedType & ExpressionType.Procedure) != 0)
			{
				IMemberDefinition member = PEMExpression is IPEMInfo ? ((IPEMInfo)PEMExpression).Member as IMemberDefinition : null;

				if (member != null)
					validObject = member.HasModifier("iscallable");
				// The flag is already set, because the enclosing test requires it; this OR leaves
				// it unchanged.
				typeinfo.ExpectedType |= ExpressionType.Procedure;	// Keep the procedure type for the next validations
			}

			if (!validObject)
			{
				// Don't ask for the type id when expecting an SDT, so a string result from a method will be usable
				if ((typeinfo.ExpectedType & ExpressionType.SDT) == 0 &&
					// Try a new level
					(Target == null || !Target.ValidateType(typeinfo, currentlevel, maxlevel)) &&
					!base.ValidateType(typeinfo, currentlevel, maxlevel) &&
					// Validate final object is the right expected type
					(Code != ExpressionType.Unknown || (typeinfo.ExpectedType & VALID_TYPES) == 0))
					validObject = false;
				else
					validObject = true;
			}
			else
				validObject = true;

			typeinfo.ExpectedType = originalExpected;

			return validObject;
		}
		#endregion

		#region Implementation of IPEMInfo

		public ITypedObjectInfo Base
		{
			get
			{
				ITypedObjectInfo returnValue = null;

				if (PEMExpression is IPEMInfo && ((IPEMInfo)PEMExpression).Member != null)
				{
					returnValue = ((IPEMInfo)PEMExpression).Member.Type;
				}

				return returnValue;
			}
			// Setter is ignored; the base always comes from the member.
			set
			{
				// Cannot set base
				return;
			}
		}
		public IMemberInfo Member
		{
			get { return (PEMExpression is IPEMInfo) ? ((IPEMInfo)PEMExpression).Member : null; }
			set { return; }
		}
		#endregion

		#region Auxiliary Methods

		/// <summary>
		/// Returns the kind or kinds the target should be validated as, or Unknown. Exceptions are
		/// logged and whatever was computed so far is returned.
		/// </summary>
		protected ExpressionType TryValidateTarget(valdata valData, bool supportNonStandard, ExpressionType expectedType,
					out ExpressionType conflictTypes, out bool isValidTarget)
		{
			ExpressionType typeToValidate = expectedType;
			conflictTypes = ExpressionType.Unknown;
			isValidTarget = false;
			try
			{
				// Validate target
				isValidTarget = Target.Validate(valData, (expectedType == ExpressionType.Unknown) ? ExpressionType.Any : expectedType);

				// If it's not a source parser type, validate all the expression now,
				// as it could change the PEMExpression.Member, which need to be validated with a class base
				if (isValidTarget && valData.Info.Type != ParserType.Source)
				{
					// Outside source parsers the whole expression is validated here, because that
					// can change PEMExpression.Member and the member has to be checked against its
					// class base.
					conflictTypes = Target.Code;

					// Check if it's a valid expression, if there is no non-standards expr. or this is it.
					if (!supportNonStandard || TryValidateExpression(valData, conflictTypes, isValidTarget))
						typeToValidate = conflictTypes;
				}
				else
				{
					typeToValidate = ExpressionType.Unknown;
					conflictTypes = (Target.Code);

					// Target maybe ambiguous, it could be both an attribute and a variable, for example.
					// Try validating for each expression type which the target can be, and see which one
					// fit the best
					foreach (ExpressionType expType in enumValues)
					{
						if (conflictTypes == ExpressionType.Unknown || ((conflictTypes & expType) != ExpressionType.Unknown))
						{
							// Check if the expression it's valid. Event member vs attribute.event() for example
							if (TryValidateExpression(valData, expType, isValidTarget))
								typeToValidate |= expType;
						}
					}
				}

				// If the expression can be standard or not, then it can be substituted by a 
				// external Program, and we need to change the structure of this PEM to using a Module.
				CreateSubstituteExpression(valData, ref typeToValidate);

				// When both Program and Procedure fit, Procedure is kept only if the resolver
				// confirms an unambiguous program expression; otherwise only Program stays.
				if (typeToValidate == (ExpressionType.Program | ExpressionType.Procedure))
				{
					bool isAmbiguous = false;
					if (!ProgramResolver.IsProgramExpression(valData, Target as IParserWord, typeToValidate, out isAmbiguous) || isAmbiguous)
						typeToValidate = ExpressionType.Program;
				}
			}
			catch (Exception e)
			{
				Common.Exceptions.ExceptionManager.LogException(e);
			}
			return typeToValidate;
		}

		/// <summary>
		/// Verify if the combination of this target with this PEMExpression is a valid expression.
		/// </summary>
		/// <param name="valData">Validation Data.</param>
		/// <param name="expectedTarget">The possible type to validate the target</param>
		/// <returns><c>true</c> if is a valid expression</returns>
		protected bool TryValidateExpression(valdata valData, ExpressionType expectedTarget, bool isValidTarget)
		{
			bool isValidExpression = true;
			try
			{
				IPEMInfo pemExpressionCaller = Target as IPEMInfo;

				// Validation to create/get Variable types
				if (Target is DummyImportModuleObject)
				{
					// Puts the module path in the context only if no outer caller set it, and
					// removes only what it added, so nested imports keep the outer path.
					bool removeImportPath = !valData.Context.ContainsKey("Context_Object_Module_Path");
					if (removeImportPath)
						valData.Context.Add("Context_Object_Module_Path", ((DummyImportModuleObject)Target).Path);
					if (!PEMExpression.Validate(valData))
						isValidExpression = false;
					if (removeImportPath)
						valData.Context.Remove("Context_Object_Module_Path");
				}
				// Validate using the information received and send information to the next object if needed.
				else if (pemExpressionCaller == null)
				{
					valData.TraceError(String.Format("BLObjectPEM.Validate() : '{0}' does nos implement IClassDefinitionInfo", Target));
					isValidExpression = false;
				}
				else
				{
					isValidExpression = isValidTarget || (Target.Validate(valData, expectedTarget) && isValidExpression);

					if (Punctuation != null)
						isValidExpression = Punctuation.Validate(valData) && isValidExpression;

					IPEMInfo pemInfoCaller = PEMExpression as IPEMInfo;
					if (PEMExpression != null)
					{
						// Target as control definition (gridlevel column.pem) need to fix tokenid
						if (pemExpressionCaller != null && pemExpressionCaller.Base is IGxControl && Punctuation is IParserWordWithId)
							((IParserWordWithId)Punctuation).Id = (int)((IGxControl)pemExpressionCaller.Base).Type + (int)TokenTypeOffsets.CNT;

						// Passes the target's base type to the member before the member is
						// validated, which is how the object type reaches the next level.
						if (pemInfoCaller != null)
							pemInfoCaller.Base = pemExpressionCaller.Base;

						isValidExpression = PEMExpression.Validate(valData) && isValidExpression;
					}
					else
						isValidExpression = false;
				}
			}
			catch (Exception e)
			{
				Common.Exceptions.ExceptionManager.LogException(e);
			}
			return isValidExpression;
		}
		private bool m_NormalizeExpression = true;

		#endregion

		#region Create Substitute Expression

		private class DummyImportModuleObject : IParserObjectBase
		{
			public string Path;
			public DummyImportModuleObject(IParserObjectBase parent, string modulePath)
			{
				this.Parent = parent;
				this.Path = modulePath;
			}
			#region IParserObjectBase Members
			public int Row { get { return Parent.Row; } set { } }
			public int CharPosition { get { return Parent.CharPosition; } set { } }
			public int Token { get { return -1; } set { } }
			public ExpressionType Code { get { return ExpressionType.Unknown; } set { } }
			public Jalnora.Architecture.Language.Parser.Data.ObjectBase Data { get { return null; } set { } }
			public IParserObjectBase Parent { get; set; }
			public object Tag { get; set; }
			public string SerializeToText(valdata validationdata) { return string.Empty; }
			public void Tokenize(IParserTokenizer tokenhandler, valdata validationdata) { }
			public bool Validate(valdata validationdata) { return true; }
			public bool Validate(valdata validationdata, ExpressionType expectedtype) { return true; }
			public bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel) { return true; }
			public IParserObjectBase GetTipInfoObject() { return null; }
			#endregion
		}

		/// <summary>
		/// Checks in the parent object if the expression is a external object (or a substitute expression)
		/// It must use the module to substitute the object call.
		/// </summary>
		private bool CreateSubstituteExpression(valdata validationData, ref ExpressionType targetType)
		{
			string modulePath;

			// Change structure of Object.Method() to Module.Object.Method()

			// Only if the expression validated ok, we need to fix it (change); Validate for importing
			if (validationData.IsImporting && !(Parent is IParserObjectPEM)
				// Validate no keyword expressions
				&& targetType == ExpressionType.Unknown
				// Get module name using the path
				&& ModuleHelper.GetModulePath(PEMExpression, out modulePath))
			{
				ResolveResult objectModulePath = ProgramResolver.GetAccessibleObjectByName(
					validationData, modulePath + "." + NameHelper.GetName(PEMExpression));

				if (objectModulePath.IsMatch)
				{
					Target = new DummyImportModuleObject(this, objectModulePath.Match.Module.QualifiedName.ToString());
					// Convert property to external object
					if (PEMExpression is IParserProperty)
					{
						Jalnora.Architecture.Language.Parser.Data.AttributeName attName = new Jalnora.Architecture.Language.Parser.Data.AttributeName()
						{
							Text = ((IParserProperty)PEMExpression).Text,
							Row = PEMExpression.Row,
							CharPosition = PEMExpression.CharPosition
						};

						// A property member is turned into an attribute name with the same text
						// and position, so it is resolved as a member of the external object.
						PEMExpression = new BLAttributeName(attName);
					}
				}
				else if (objectModulePath.Matches.Count == 0)
				{
					objectModulePath = ProgramResolver.GetAccessibleObjectByName(validationData, modulePath);
					if (objectModulePath.IsMatch && Target is IParserObjectPEM)
					{
						// Convert property to external object
						Jalnora.Architecture.Language.Parser.Data.AttributeName attName = new Jalnora.Architecture.Language.Parser.Data.AttributeName()
						{
							Text = ((IParserProperty)((IParserObjectPEM)Target).PEMExpression).Text,
							Row = ((IParserObjectPEM)Target).PEMExpression.Row,
							CharPosition = ((IParserObjectPEM)Target).PEMExpression.CharPosition
						};
						((IParserObjectPEM)Target).Target = new DummyImportModuleObject(this, objectModulePath.Match.Module.QualifiedName.ToString());
						((IParserObjectPEM)Target).PEMExpression = new BLAttributeName(attName);
					}
				}
			}
			return true;
		}
		#endregion

		#region Properties

		public tkobject Target
		{
			get { return m_Target; }
			set { m_Target = value; }
		}
		private tkobject m_Target;

		public tkobject Punctuation
		{
			get { return m_Punctuation; }
			set { m_Punctuation = value; }
		}
		private tkobject m_Punctuation;

		public tkobject PEMExpression
		{
			get { return m_PEMExpression; }
			set { m_PEMExpression = value; }
		}
		private tkobject m_PEMExpression;
		#endregion
		private tkobject SubstituteExpression { get; set; }
		/// <summary>
		/// Setting the flag also sets it on every enclosing BLObjectPEM, so a whole chain shares
		/// one value.
		/// </summary>
		internal bool NormalizeExpression { get { return m_NormalizeExpression; } set { m_NormalizeExpression = value; if (this.Parent is BLObjectPEM) { ((BLObjectPEM)this.Parent).NormalizeExpression = m_NormalizeExpression; } } }

		#region Construction/Destruction

		public BLObjectPEM() { }

		public BLObjectPEM(ObjectPEM objectpem)
			: base(objectpem)
		{
			//This part is a generic solution for all clases
			Target = FactoryManager.Factory.CreateObject(objectpem.Target);
			if (Target != null) Target.Parent = this;

			Punctuation = FactoryManager.Factory.CreateObject(objectpem.Punctuation);
			if (Punctuation != null) Punctuation.Parent = this;

			PEMExpression = FactoryManager.Factory.CreateObject(objectpem.PEMExpression);
			if (PEMExpression != null) PEMExpression.Parent = this;
		}

		internal BLObjectPEM(IParserObjectPEM objectpem)
			: base(objectpem)
		{
			//This part is a generic solution for all clases
			Target = FactoryManager.Factory.Clone(objectpem.Target);
			if (Target != null) Target.Parent = this;

			Punctuation = FactoryManager.Factory.Clone(objectpem.Punctuation);
			if (Punctuation != null) Punctuation.Parent = this;

			PEMExpression = FactoryManager.Factory.Clone(objectpem.PEMExpression);
			if (PEMExpression != null) PEMExpression.Parent = this;
		}
		#endregion
	}
}
