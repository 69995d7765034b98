/*
 * Models a call expression in the parse tree: a name, optional parentheses and a parameter
 * collection. The call can resolve either to a function or method, or to a program (object call).
 * Validate chooses between those readings from the expected type, the parent PEM context and
 * ProgramResolver. It then replaces Name with the resolved program name, looks up overload
 * definitions, picks an overload that matches the parameters and validates the parameters with
 * flags and context changed only for that step. Tokenize and SerializeToText walk the four child
 * parts in source order. The only state shared between calls is m_ObjectClass (ProgramClass): a
 * non-empty Guid marks a resolved program and changes what GetValueToCompare returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Datatypes;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Language.Datatypes;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Language.Parser.Objects.LeftExpressions;
using Jalnora.Common.Language.Parser.Resolvers;
using Jalnora.Common.Language.Parser.Validators;
using Jalnora.Common.Language.Properties;
using Jalnora.Common.Language.Resources;
using Jalnora.Common.Language.TypeInfo;
using CaldaTro.Common.Types;
using Jalnora.Udm.Framework;

namespace Jalnora.Common.Language.Parser.Objects
{
	/// <hidden/>
	internal class BLFunction : BLObjectBase, IParserFunction, IValueRangeValue
	{
		#region IValueRangeValue Members

		/// <summary>
		/// Value-range comparisons see the program's class Guid once the call has resolved to a
		/// program, and the function name text otherwise.
		/// </summary>
		public virtual object GetValueToCompare()
		{
			if (IsProgram)
			{
				return ProgramClass;
			}

			return FunctionName;
		}

		#endregion

		#region Private methods
		/// <summary>
		/// Looks up function definitions only; returns null once a program class is recorded or
		/// when Name is missing, so program calls never match a function here.
		/// </summary>
		protected virtual IOverloadMethodInfo GetDefinition(IParserData validationdata)
		{
			IOverloadMethodInfo result = null;

			if (!IsProgram && Name!=null)
				result = GetDefinition(this.Base, FunctionName, validationdata);
			return result;
		}

		/// <summary>
		/// Missing parts are skipped, so a bare "f" with no parentheses serializes to the name
		/// alone.
		/// </summary>
		public override string SerializeToText(IParserData validationdata)
		{
			StringBuilder buff = new StringBuilder();
			if (Name != null)
				buff.Append(Name.SerializeToText(validationdata));
			if (this.OpenParenthesis != null)
				buff.Append(this.OpenParenthesis.SerializeToText(validationdata));
			if (this.Parameters != null)
				buff.Append(this.Parameters.SerializeToText(validationdata));
			if (this.CloseParenthesis != null)
				buff.Append(this.CloseParenthesis.SerializeToText(validationdata));

			return buff.ToString();
		}

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			string modulePath = null;
			// modulePath stays null when the object has no module, which disables the module-path
			// context below.
			ModuleHelper.GetModulePath(this, out modulePath);

			//In the case of a case function, don't normalize it.
			validationdata.Context["TOKENIZE_NO_NORMALIZATION"] = this.Parent is BLObjectPEM && !((BLObjectPEM)this.Parent).NormalizeExpression;

			// The module path is pushed only for program-coded names and removed as soon as Name
			// is tokenized, so parameters and later siblings never see it.
			bool addModulePath = modulePath != null && this.Name.Code == ExpressionType.Program;
			if (addModulePath)
			{
				validationdata.Context.Add("Context_Object_Module_Path", modulePath);
			}
			Name.Tokenize(tokenhandler, validationdata);
			if (addModulePath)
			{
				validationdata.Context.Remove("Context_Object_Module_Path");
			}
			// Clearing the flag before the parentheses and parameters limits the no-normalization
			// rule to the name token.
			validationdata.Context.Remove("TOKENIZE_NO_NORMALIZATION");
			if (OpenParenthesis != null)
				OpenParenthesis.Tokenize(tokenhandler, validationdata);
			if (Parameters != null)
				Parameters.Tokenize(tokenhandler, validationdata);
			if (CloseParenthesis != null)
				CloseParenthesis.Tokenize(tokenhandler, validationdata);
		}
		/// <summary>
		/// With ExpressionType.None the final expected-type check at the end of the overload below
		/// is skipped.
		/// </summary>
		public override bool Validate(IParserData validationdata)
		{
			return this.Validate(validationdata, ExpressionType.None);
		}
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			bool valid = true;
			// The function definition is looked up first; whether it exists feeds both the program
			// decision and the ambiguity warning. The call is treated as a program when the
			// expected type allows Program but not Function. It is also a program when it isn't
			// its PEM parent's expression (or Base has a module) and ProgramResolver accepts the
			// name or, while importing standards only, no function definition exists.
			IOverloadMethodInfo mthInfo = GetDefinition(validationdata);
			//decide if we should treat this as a program
			bool isProgram = 
				((expectedtype & ExpressionType.Program) != 0 
				  && (expectedtype & ExpressionType.Function) == 0) 
				|| ((!(Parent is IParserObjectPEM) 
					|| ((IParserObjectPEM)Parent).PEMExpression != this
					|| (Base is IModuleProvider 
					    && ((IModuleProvider)Base).HasModule)) 
				&& (ProgramResolver.IsValidProgram(validationdata, this, GetName()) 
				    || (mthInfo==null 
					    && validationdata.IsImporting 
					    && validationdata.OnlyStandards)));
			
			// When the expected type doesn't single out Program, an existing function definition
			// on a non-module base wins. That case is reported as warning SRC0227, and the name's
			// earlier resolution in Tag is dropped.
			if (isProgram)
			{
				if (((expectedtype & ExpressionType.Program) == 0) 
				    || ((expectedtype & ExpressionType.Function) != 0))
				{
					if (mthInfo != null && !(Base is IModuleProvider))
					{
						validationdata.WriteWarning(Row, CharPosition,
                            Messages.FormatSRC0227_AmbiguityResolvedAsFunction(FunctionName));
						Name.Tag = null; //forget about the previous resolution
						isProgram = false;
					}
				}
			}
			if (isProgram)
			{
                IParserObjectBase newName = null;
                string newNameStr;
                // On failure the method still continues with whatever newName came back, so later
                // checks run and may add more messages.
                if(!TryValidateProgram(validationdata, ref newName, out newNameStr))
                {
                    valid = false;
                }
				// For prefixed names the resolved name goes into prefix parameter 0, which GetName
				// reads back later.
				if (Name is IParserPrefix)
				{
					((IParserPrefix)Name).Parameters[0] = newName;
				}
				else
				{
					Name = newName;
				}
				// The definition is looked up with the resolver's name string, not the original
				// text.
				mthInfo = GetProgramDefinition(validationdata, newNameStr);
				Code = ExpressionType.Program;
				
				// Name.Tag carries the resolver outcome. A KBObject records its type in
				// ProgramClass, which makes IsProgram true. A ResolveResult means several objects
				// matched, and the error lists their full names joined by the message separator.
				KBObject resolveResult = Name.Tag as KBObject;
				if (resolveResult != null)
				{
					this.ProgramClass = resolveResult.Type;
				}
				else if (valid && Name.Tag is ResolveResult)
				{
					string matchesStr = Messages.FormatConflictingObjectsListAdditionalInfo(
						String.Join(Messages.ListItemSeparator,
						            ((ResolveResult)Name.Tag).Matches.Select(x => x.GetFullName()).ToArray()));
					validationdata.WriteError(
						Row, CharPosition, 
                        Messages.FormatSRC0226_AmbiguityBetweenObjects(FunctionName, matchesStr));
					valid = false;
				}

                // A data selector without a definition gets its default program definition through
                // a fresh ValidationData built on the same model and parser type. A data selector
                // is allowed only as the operand of an EXISTS logic operation or inside a FOR or
                // SEEK command line. A null Parent or any other placement gives error SRC0221.
                if (resolveResult is CaldaTro.Common.Objects.DataSelector)
                {
                    if (mthInfo == null)
                    {
                        CaldaTro.Language.Parser.ValidationData newValidationData = new CaldaTro.Language.Parser.ValidationData(System.Guid.Empty);
                        newValidationData.Info = new ParserInfo(validationdata.Info.Model, validationdata.Info.Type);
                        mthInfo = GetProgramDefinition(newValidationData);
                    }

                    if (this.Parent == null 
                        || (!(this.Parent is IParserLogicOperation) || this.Parent.Token != BLToken.EXISTSTATEMENT)
                            && (!(this.Parent.Parent is IParserCommandLine) || (this.Parent.Parent.Token != BLToken.FOR && this.Parent.Parent.Token != BLToken.SEEK)))
                    {
                        validationdata.WriteError(this.Row, this.CharPosition, Messages.FormatSRC0221_ExpressionIsDataselector((resolveResult as CaldaTro.Common.Objects.DataSelector).Name));

                        valid = false;
                    }

                }
			}
			// Member is cleared before overload selection, and Row/CharPosition are taken from the
			// (possibly replaced) Name so every later message points at the name.
			Member = null;
			this.Row = Name.Row;
			this.CharPosition = Name.CharPosition;

			// On the function path the name token is forced to NAME, which overrides any program
			// tokenization.
			if (!isProgram)
			{
				Code = ExpressionType.Function;
				Name.Token = BLToken.NAME;
			}
			// A missing function definition is an error under OnlyStandards or for rules (SRC0295
			// for rules, SRC0294 otherwise), unless Base is a DummyClassDefinition.
			if (!isProgram && mthInfo == null
                && (validationdata.OnlyStandards || this is IParserRule)
                && !(Base is DummyClassDefinition))
			{
                if (this is IParserRule)
                {
                    validationdata.WriteError(
                        Row,
                        CharPosition,
                        Messages.FormatSRC0295_InvalidRule(FunctionName));
                }
                else
                {
				    validationdata.WriteError(Row, CharPosition,
                        Messages.FormatSRC0294_InvalidFunction(FunctionName));
                }
				valid=false;
			}
			else if (isProgram && mthInfo == null)
			{
				// A program call with no definition is always an error.
				validationdata.WriteError(
                    Row, CharPosition, 
                    Messages.FormatSRC0247_InvalidCallToObject(FunctionName));
				valid=false;
			}
			else
			{
				// In the remaining cases a missing function definition is only a warning, and
				// parameter validation still runs below with a null method.
				if (!isProgram && mthInfo == null && !(Base is DummyClassDefinition))
				{
                    validationdata.WriteWarning(Row, CharPosition,
                        Messages.FormatSRC0294_InvalidFunction(FunctionName));
				}

				IMethodInfo mth=null;

				if (mthInfo != null)
				{
					// Overload selection runs on a copy of the validation data, so flag changes
					// stay local. The first overload that passes both the type check and the
					// command check is taken. If the copy ignores mandatory parameters, the
					// candidate is rechecked strictly; a strict pass stops the search, otherwise
					// later lenient matches replace it. Example: overloads B(x,y) then A(x) for
					// f(1) with the flag set: B passes leniently but fails strictly, so the search
					// continues and stops at A.
					if (mthInfo.OverloadCount > 1)
					{
						IParserData fnData = new CaldaTro.Language.Parser.ValidationData(validationdata);
						fnData.Flags |= ParserDataFlags.NoDataProvidersLocalisation;
                        if (isProgram)
                        {
                            //we can not get information about the parameters of programs so only the amount of parameters is checked.
                            fnData.Flags |= ParserDataFlags.DoNotCheckParametersType;
                        }

						for (int i = 0; i < mthInfo.OverloadCount; i++)
						{
							IMethodInfo fnCheckType = mthInfo.GetDefinition(i);
							if (FunctionParametersValidator.ValidateParametersType(FunctionName, Row, 
                                CharPosition, Parameters, fnCheckType, fnData) && IsValidCommand(fnCheckType, fnData))
							{
								mth = fnCheckType;
								if ((fnData.Flags & ParserDataFlags.IgnoreMandatoryParms) == 0)
								{
									break;
								}
								else
								{
									// The flag is restored on both branches, so every later
									// overload is again checked leniently first.
									fnData.Flags &= ~ParserDataFlags.IgnoreMandatoryParms;
									if (!FunctionParametersValidator.ValidateParametersType(FunctionName, Row, CharPosition, Parameters, fnCheckType, fnData))
									{
										fnData.Flags |= ParserDataFlags.IgnoreMandatoryParms;
									}
									else
									{
										fnData.Flags |= ParserDataFlags.IgnoreMandatoryParms;
										break;
									}
								}
							}
						}
					}
					// With a single overload, or when none matched, the first definition is used,
					// and full parameter validation below reports the mismatch.
					if (mth == null)
					{
						mth = mthInfo.GetDefinition(0);
					}
					Member = mth;
				}

				if (mth != null)
				{
					if (mth.Status == MemberStatus.Deprecated)
					{
						validationdata.WriteWarning(Row, CharPosition,
                            Messages.FormatSRC0222_DeprecatedFunction(FunctionName));
					}
					// Command members used in a non-command position give SRC0220. Only when that
					// passes is the return_last_parameter placement checked.
					if (!IsValidCommand(mth, validationdata))
					{
						valid = false;
						validationdata.WriteError(Row, CharPosition, 
                            Messages.FormatSRC0220_ExpressionIsCommand(FunctionName));
					}
					else if (!IsValidLeftExpression(mth, validationdata))
					{
						// WriteConversionErrorOrWarning decides the severity; valid drops only if
						// it returns false.
						valid = OutputHelper.WriteConversionErrorOrWarning(validationdata, Row, CharPosition, Messages.FormatSRC0203_CanOnlyBeAssign(FunctionName, OutputHelper.FormatStringNoLine(Parent))) && valid;
					}
				}

				// Flags are saved here and restored at the end, so the changes below affect only
				// this call's parameter validation.
				if ((validationdata.Flags & ParserDataFlags.NoParamValidation) == 0)
				{
					ParserDataFlags prevFlags = validationdata.Flags;

					//-----------
					// - Perfect Substr
					bool removeCtx=false;
					// Only the outermost function call adds this key, so nested calls inherit its
					// value. The value is true when IgnoreFunctionParameterValidation was not set,
					// and that flag is then cleared so the parameters themselves are validated.
					if (!validationdata.Context.ContainsKey("Context_Function_Validation_Returns_Last_Parameter"))
					{
						removeCtx=true;
						validationdata.Context.Add("Context_Function_Validation_Returns_Last_Parameter", ((prevFlags & ParserDataFlags.IgnoreFunctionParameterValidation)==0));
					}
					if ((prevFlags & ParserDataFlags.IgnoreFunctionParameterValidation) != 0)
					{
						validationdata.Flags &= ~ParserDataFlags.IgnoreFunctionParameterValidation;
					}
					// -----------------
                    if (isProgram)
                    {
                        // Program parameters have no type information, so only their count is
                        // checked.
                        validationdata.Flags |= ParserDataFlags.DoNotCheckParametersType;
                    }
                    // mth can be null here when a function has no definition and validation
                    // continued with a warning.
                    valid = FunctionParametersValidator.ValidateParameters(FunctionName, Row, CharPosition, Parameters, mth, validationdata) && valid;
					// - Perfect Substr
					if (removeCtx)
					{
						validationdata.Context.Remove("Context_Function_Validation_Returns_Last_Parameter");
					}
					validationdata.Flags = prevFlags;
					// -----------------
				}
			}
			if (expectedtype != ExpressionType.None)
			{
				ParserTypeInfo typeinfo = new ParserTypeInfo(expectedtype);
				// Level 0 with max -1 means the type check may look through all nested parameter
				// levels.
				valid = IsValidType(typeinfo, 0, -1) && valid;
			}
			return valid;
		}

		/// <summary>
		/// A member with the "iscommand" modifier is valid only as a PEM target. That target must
		/// be the direct content of a punctuated sentence or an element group insert, or the left
		/// side of an assignment with both the IgnoreLeftHandOperator and HasOperatorAtLeft flags
		/// set. A bare call without a PEM parent is rejected.
		/// </summary>
		private bool IsValidCommand(IMethodInfo mth, IParserData validationdata)
		{
			if (mth is Jalnora.Architecture.Language.Datatypes.External.IMemberDefinition && 
				((Jalnora.Architecture.Language.Datatypes.External.IMemberDefinition)mth).HasModifier("iscommand"))
			{
				if (Parent is IParserObjectPEM)
				{
					if (!((Parent.Parent is IParserAssignment 
                        && (validationdata.Flags & ParserDataFlags.IgnoreLeftHandOperator) != 0
                        && (validationdata.Flags & ParserDataFlags.HasOperatorAtLeft) != 0)
						|| (Parent.Parent is IParserPunctuatedSentence) || (Parent.Parent is IParserElementGroupInsert)))
						return false;
				}
				else
				{
					return false;
				}
			}

			return true;
		}

		private bool IsValidLeftExpression(IMethodInfo mth, IParserData validationdata)
		{
			//PEM Expression && return_last_parameter should have Assignment or HasOperatorAtLeft ... or not be return value of the sentence
			if (mth is Jalnora.Architecture.Language.Datatypes.External.IMemberDefinition &&
				((Jalnora.Architecture.Language.Datatypes.External.IMemberDefinition)mth).HasModifier("return_last_parameter"))
			{
				if (Parent is IParserObjectPEM)
				{
					if (((validationdata.Info.Type == ParserType.WebObjectSource || validationdata.Info.Type == ParserType.WebObjectHTML
						|| validationdata.Info.Type == ParserType.ExternalObjectDefintion || validationdata.Info.Type == ParserType.ExternalObjectPython
						|| validationdata.Info.Type == ParserType.WebObjectWorkWith)
						&& (Parent.Parent is IParserAssignment && (validationdata.Flags & ParserDataFlags.IgnoreLeftHandOperator)!=0 && (validationdata.Flags & ParserDataFlags.HasOperatorAtLeft)!=0))
						|| ((validationdata.Info.Type == ParserType.ExternalObjectPython || validationdata.Info.Type == ParserType.WebObjectWorkWith) && (Parent.Parent is IParserPunctuatedSentence))
					)
						return false;					
				}
				else
				{
					// Without a PEM parent, a return_last_parameter member is always rejected.
					return false;
				}
			}
			return true;
		}

        /// <summary>
        /// SRC0287 is written only when resolution fails but still returned a name string; with an
        /// empty string nothing is written here.
        /// </summary>
        private bool TryValidateProgram(IParserData validationdata, ref IParserObjectBase newName, out string newNameStr)
        {
            bool valid = ProgramResolver.TryValidateProgram(validationdata, this, GetName(), ref newName, out newNameStr);
            if (!valid && !String.IsNullOrEmpty(newNameStr))
            {
                validationdata.WriteError(Row, CharPosition,
                    Messages.FormatSRC0287_InvalidCallableObject(FunctionName));
            }

            return valid;
        }

        /// <summary>
        /// Returns the word to resolve. For a prefixed name this is the first prefix parameter, and
        /// it is null when there are no parameters or the object isn't a word with blanks.
        /// </summary>
        private IParserWordWithBlanks GetName()
        {		
			if (Name is IParserPrefix)
			{
				if (((IParserPrefix)Name).Parameters != null && ((IParserPrefix)Name).Parameters.Count > 0)
					return ((IParserPrefix)Name).Parameters[0] as IParserWordWithBlanks;
				else
					return null;
			}
			return Name as IParserWordWithBlanks;
		}

		/// <summary>
		/// If the call itself doesn't match, the parameters are checked one level deeper. Max
		/// levels -1 and -2 mean no limit. Example: currentlevel 0 and maxlevel 0 becomes level 1,
		/// which exceeds 0, so the parameters are skipped.
		/// </summary>
		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			bool valid = IsValidType(typeinfo, currentlevel, maxlevel);
			currentlevel ++;
			if (!valid && Parameters != null)
			{
				if ((maxlevel == -1) || (maxlevel == -2) || currentlevel <= maxlevel)
				{
					valid = Parameters.ValidateType(typeinfo, currentlevel, maxlevel);
				}
			}
			return valid;
		}

        /// <summary>
        /// With a base class, every Method or Event member of that name, at any visibility, is
        /// gathered into one overload set. Without a base class, the language manager is asked in
        /// order: expression formulas, the current object's type, the part type, then the global
        /// scope.
        /// </summary>
        private IOverloadMethodInfo GetDefinition(ITypedObjectInfo baseClass, string name, IParserData validationdata)
		{
			try
			{
				if (baseClass != null)
				{
					// Without a model no member search is possible, so the result is treated like
					// a missing definition.
					if (validationdata.Info.Model == null)
					{
						return null;
					}
					PEMModifier modifier = PEMModifier.None;
					// Calls whose PEM target is an event parameter search custom events instead of
					// ordinary members.
					if (Parent is IParserObjectPEM && ((IParserObjectPEM)Parent).Target.Code == ExpressionType.EventParameter)
					{
						modifier = PEMModifier.CustomEvent;
					}
					
					OverloadMethodInfo overload = null;
                    foreach (IMemberInfo memberInfo in DataTypeProvider.GetProvider(validationdata.Info.Model).FindMember(baseClass, name, PEMType.None, modifier, (PEMFlags.PublicFilter | PEMFlags.ProtectedFilter | PEMFlags.PrivateFilter)))
					{
						IMethodInfo mthInfo = memberInfo as IMethodInfo;
						if (mthInfo != null)
						{
							if (mthInfo.PEMType == PEMType.Method || mthInfo.PEMType == PEMType.Event)
							{
								// With both left-operator flags set and a PEM parent that isn't
								// inside another PEM, the method is wrapped so it is treated as
								// returning nothing.
								if ((validationdata.Flags & ParserDataFlags.HasOperatorAtLeft) != 0
									&& (validationdata.Flags & ParserDataFlags.IgnoreLeftHandOperator) != 0)
								{
									if (Parent != null && Parent is IParserObjectPEM && !(Parent.Parent is IParserObjectPEM))
									{
										mthInfo = new NoReturnMethodWrapper(validationdata.Info.Model, mthInfo);
									}
								}
								// The first match creates the overload set and later matches are
								// appended; no match returns null.
								if (overload == null)
								{
									overload = new OverloadMethodInfo(validationdata.Info.Model, mthInfo);
								}
								else
								{
									overload.AddDefinition(mthInfo);
								}
							}
						}
					}
					return overload;
				}
				else if (validationdata.Info.Type == ParserType.Expression)
				{
					return DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.GetFunction(Guid.Empty, FormulaTypes.ExpressionFormula, name);
				}
				else if (validationdata.Info.CurrentObject != null)
				{
					// Here the part type comes from validationdata.PartType, while the next branch
					// uses Info.PartType.
					return DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.GetFunction(validationdata.Info.CurrentObject.Type, validationdata.PartType, name);
				}
				else if (validationdata.Info.PartType != Guid.Empty)
				{
					return DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.GetFunction(Guid.Empty, validationdata.Info.PartType, name);
				}

				return DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.GetFunction(Guid.Empty, Guid.Empty, name);
			}
			catch(Exception e)
			{
				// Any lookup exception is logged and swallowed, so callers see null just as if no
				// definition existed.
				ExceptionManager.LogException(e);
			}
			return null;			
		}

        protected IOverloadMethodInfo GetProgramDefinition(IParserData validationdata)
        {
            return GetProgramDefinition(validationdata, FunctionName);
        }

        /// <summary>
        /// A base with a module resolves the call as a member named itemName; any other base falls
        /// back to the default program definition.
        /// </summary>
        protected virtual IOverloadMethodInfo GetProgramDefinition(IParserData validationdata, string itemName)
		{
            ITypedObjectInfo baseClass = Base;

            // If native dll has module, return module function; if not, return default program info.
            if (baseClass is IModuleProvider && ((IModuleProvider)baseClass).HasModule)
            {
                return GetDefinition(baseClass, itemName, validationdata);
            }
            else
            {
                return GetDefaultProgramDefinition(baseClass, validationdata);
            }
		}

        /// <summary>
        /// Without a module, any program call is checked against the "udp" member of the base
        /// class; a call by the program's name alone has the class its name resolved to.
        /// </summary>
        protected virtual IOverloadMethodInfo GetDefaultProgramDefinition(ITypedObjectInfo baseClass, IParserData validationdata)
        {
            // When Base is null, the base of an IPEMInfo name is used; if that is null too, "udp"
            // is looked up through the language manager's global, part or object scopes.
            return GetDefinition(baseClass ?? (GetName() as IPEMInfo)?.Base, "udp", validationdata);
        }

		#endregion
		#region Protected methods/properties
		
		protected bool IsProgram
		{
			// Validate sets this only when the program name resolved to a KBObject, so an
			// ambiguous or unresolved program stays false.
			get { return this.ProgramClass != Guid.Empty; }
		}

		protected Guid ProgramClass
		{
			get{ return this.m_ObjectClass; }
			set{ this.m_ObjectClass = value; }
		}

		protected bool IsValidType(IParserTypeInfo typeInfo, int currentlevel, int maxlevel)
		{
			// Code is still None before Validate runs, so an unvalidated call is accepted wherever
			// a program or function may appear.
			return ((typeInfo.ExpectedType & ExpressionType.CodeExpression) != 0)
				|| base.ValidateType(typeInfo, currentlevel, maxlevel)
				|| ((Code == ExpressionType.None)
				    && !((typeInfo.ExpectedType & VALID_TYPES) == ExpressionType.None));
		}

        protected string FunctionName
        {
            // The name text comes from FunctionValidator rather than Name directly, which also
            // covers prefixed names.
            get { return FunctionValidator.GetName(this); }
        }
		#endregion

		#region IParserFunction Members

		/// <summary>
		/// The class whose members are searched; null switches lookups to the language manager
		/// scopes.
		/// </summary>
		public ITypedObjectInfo Base { get; set; }

		/// <summary>
		/// Set by Validate to the chosen overload, or left null when no definition was found.
		/// </summary>
		public IMemberInfo Member { get; set; }

		#endregion

        #region Fields
		private Guid m_ObjectClass = Guid.Empty;
		/// <summary>
		/// Both kinds of expression this call can take on once validated.
		/// </summary>
		private static ExpressionType VALID_TYPES = ExpressionType.Program | ExpressionType.Function;
        #endregion

		public BLFunction()
		{
		}

		/// <summary>
		/// Each child is built by the factory and given a back-reference to this call. Validate and
		/// the validity checks rely on walking Parent links from the children.
		/// </summary>
		public BLFunction(Architecture.Language.Parser.Data.Function function)
			:base(function)
		{
			this.Name = FactoryManager.Factory.CreateObject(function.Name);
			if (Name != null)
			{
				this.Name.Parent = this;
			}
			this.OpenParenthesis = FactoryManager.Factory.CreateObject(function.OpenParenthesis);
			if (OpenParenthesis != null)
			{
				OpenParenthesis.Parent = this;
			}
			this.Parameters = FactoryManager.Factory.CreateObject(function.Parameters);
			if (Parameters != null)
			{
				this.Parameters.Parent = this;
			}
			this.CloseParenthesis = FactoryManager.Factory.CreateObject(function.CloseParenthesis);
			if (this.CloseParenthesis != null)
			{
				this.CloseParenthesis.Parent = this;
			}
		}

		internal BLFunction(IParserFunction function)
			: base(function)
		{
			this.Name = FactoryManager.Factory.Clone(function.Name);
			if (Name != null)
			{
				this.Name.Parent = this;
			}
			this.OpenParenthesis = FactoryManager.Factory.Clone(function.OpenParenthesis);
			if (OpenParenthesis != null)
			{
				OpenParenthesis.Parent = this;
			}
			// A clone that isn't a collection leaves Parameters null, and then the parameters are
			// skipped everywhere.
			this.Parameters = FactoryManager.Factory.Clone(function.Parameters) as IParserObjectBaseCollection;
			if (Parameters != null)
			{
				this.Parameters.Parent = this;
			}
			this.CloseParenthesis = FactoryManager.Factory.Clone(function.CloseParenthesis);
			if (this.CloseParenthesis != null)
			{
				this.CloseParenthesis.Parent = this;
			}
		}
		#region IParserFunction Members

		/// <summary>
		/// May be a prefix wrapper whose first parameter holds the actual word to resolve.
		/// </summary>
		public IParserObjectBase Name { get; set; }

		public IParserObjectBase OpenParenthesis { get; set; }

		public IParserObjectBaseCollection Parameters { get; set; }

		public IParserObjectBase CloseParenthesis { get; set; }

		#endregion
	}
}
